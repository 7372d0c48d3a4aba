/*
 * Lets the user set the server port, whether the catalogue is shared automatically, and which book
 * columns the catalogue shows and in what order. The constructor fills the controls from the
 * application settings and from OpacSutunlari. OpacSutunlari reads opac.json or, when the file
 * does not exist, builds the default list from KitapSutunlari with only the VarsayilanSutunlar
 * names checked. Tasi reorders the checked list in place. Kaydet writes the port and the flag to
 * the settings and writes the list, in its on-screen order, back to opac.json, so each column's
 * place in the list becomes its Order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using Newtonsoft.Json;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Network sharing: the server's port, whether the catalogue (OPAC) is shared when the main
    /// window opens, and which book columns (v_kitaplar) the catalogue shows, in which order.
    /// </summary>
    public class AgPaylasimiAyarlari : Form
    {
        /// <summary>
        /// The book columns the catalogue can share, in their default order.
        /// </summary>
        private static readonly string[] KitapSutunlari = { "Barkod", "ISBN", "Adı", "Yazar", "Yayınevi", "Basım Yılı", "Sayfa Sayısı", "Türü", "Gruplandırma", "Özet", "Durum", "Kayıt Tarihi", "Ekleyen", "Dolap", "Raf", "Raf Sıra" };
        /// <summary>
        /// The subset checked by default when no opac.json exists; every name here also appears in
        /// KitapSutunlari.
        /// </summary>
        private static readonly string[] VarsayilanSutunlar = { "Barkod", "Adı", "Yazar", "Yayınevi", "Türü", "Durum", "Dolap", "Raf" };

        /// <summary>
        /// Path of the saved column list, read by OpacSutunlari and written by Kaydet.
        /// </summary>
        internal static string OpacDosyasi => Path.Combine(Sabit.AppDataKonum, "opac.json");

        internal readonly NumericUpDown NmPort = new NumericUpDown { Minimum = 1, Maximum = 65535, Width = 100 };
        internal readonly CheckBox CboxOtomatik = new CheckBox { Text = "Ana pencere açılınca kitap kataloğunu ağda paylaş", AutoSize = true };
        internal readonly CheckedListBox LstSutunlar = new CheckedListBox { CheckOnClick = true, Size = new Size(260, 280) };
        internal readonly Button BtnKaydet = new Button { Text = "Kaydet", AutoSize = true };

        /// <summary>
        /// The catalogue's columns as saved (all of them, ordered by Order; Checked = shared), or
        /// the defaults when nothing has been saved.
        /// </summary>
        public static List<OpacColumn> OpacSutunlari()
        {
            if (File.Exists(OpacDosyasi))
                return JsonConvert.DeserializeObject<List<OpacColumn>>(File.ReadAllText(OpacDosyasi)).OrderBy(c => c.Order).ToList();
            // Example: "Barkod" gets Order 0 and Checked true, while "ISBN" gets Order 1 and
            // Checked false, because only VarsayilanSutunlar names are checked.
            return KitapSutunlari.Select((ad, i) => new OpacColumn { ColumnName = ad, Order = i, Checked = VarsayilanSutunlar.Contains(ad) }).ToList();
        }

        public AgPaylasimiAyarlari()
        {
            Sabit.DiyalogHazirla(this, Sabit.ProgramBasligi + " Ağ Paylaşımı Ayarları");

            var btnYukari = new Button { Text = "Yukarı", AutoSize = true };
            var btnAsagi = new Button { Text = "Aşağı", AutoSize = true };
            var akis = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            akis.Controls.AddRange(new Control[]
            {
                new Label { Text = "Sunucu portu:", AutoSize = true }, NmPort, CboxOtomatik,
                new Label { Text = "Katalogda paylaşılacak kitap bilgileri:", AutoSize = true }, LstSutunlar,
                btnYukari, btnAsagi, BtnKaydet
            });
            Controls.Add(akis);

            // ServerPortu must lie within NmPort's 1–65535 range, or setting Value throws.
            NmPort.Value = Settings.Default.ServerPortu;
            CboxOtomatik.Checked = Settings.Default.OtomatikAgPaylasimi;
            // Items are added in Order, so an item's index in the list is its saved position.
            foreach (OpacColumn sutun in OpacSutunlari())
                LstSutunlar.Items.Add(sutun.ColumnName, sutun.Checked);

            btnYukari.Click += (s, e) => Tasi(-1);
            btnAsagi.Click += (s, e) => Tasi(1);
            BtnKaydet.Click += (s, e) => Kaydet();
        }

        /// <summary>
        /// Moves the selected column one place up (yon -1) or down (yon 1); it returns without
        /// change when nothing is selected or the move would pass either end, e.g. index 0 with yon
        /// -1.
        /// </summary>
        private void Tasi(int yon)
        {
            int i = LstSutunlar.SelectedIndex;
            if (i < 0 || i + yon < 0 || i + yon >= LstSutunlar.Items.Count) return;
            object sutun = LstSutunlar.Items[i];
            // The checked state is read before removal because the reinserted item starts
            // unchecked; SetItemChecked restores the state at the new index.
            bool secili = LstSutunlar.GetItemChecked(i);
            LstSutunlar.Items.RemoveAt(i);
            LstSutunlar.Items.Insert(i + yon, sutun);
            LstSutunlar.SetItemChecked(i + yon, secili);
            // Keeps the moved item selected so that repeated clicks keep moving the same column.
            LstSutunlar.SelectedIndex = i + yon;
        }

        private void Kaydet()
        {
            // Compared before the setting is overwritten, so the message asks for a restart only
            // when the port actually changed.
            bool portDegisti = Settings.Default.ServerPortu != (int)NmPort.Value;
            Settings.Default.ServerPortu = (int)NmPort.Value;
            Settings.Default.OtomatikAgPaylasimi = CboxOtomatik.Checked;
            Settings.Default.Save();

            // Each column's Order is its current list index, e.g. a column moved to the top gets
            // Order 0; every column is saved, checked or not.
            List<OpacColumn> sutunlar = LstSutunlar.Items.Cast<string>()
                .Select((ad, i) => new OpacColumn { ColumnName = ad, Order = i, Checked = LstSutunlar.GetItemChecked(i) }).ToList();
            // Creates the data folder if it is absent so that WriteAllText does not fail on a
            // first save.
            Directory.CreateDirectory(Sabit.AppDataKonum);
            File.WriteAllText(OpacDosyasi, JsonConvert.SerializeObject(sutunlar, Formatting.Indented));

            Sabit.MesajGoster(portDegisti
                ? "Ayarlar kaydedildi. Yeni portun geçerli olması için programı yeniden başlatın."
                : "Ayarlar kaydedildi.", Sabit.MesajTipi.Basarili);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
