/*
 * Collects a subject, a message and a contact address and writes them as one row of the
 * geribildirim table through InternetDatabase, with optional attachments. Each checked option
 * appends one line to the attachment text: the program version and code, the first institution
 * record, the active user's name, and the operating system version. The parameterless constructor
 * opens with no subject and every option checked. The other constructor lets a caller preset the
 * subject and the options.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Sends the user's feedback to the vendor's service (table geribildirim). The four options
    /// choose what is attached to the message; the user can change them.
    /// </summary>
    public class GeriBildirim : Form
    {
        internal readonly TextBox TxtKonu = new TextBox { Width = 440 };
        internal readonly TextBox TxtMesaj = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(440, 120) };
        internal readonly TextBox TxtEposta = new TextBox { Width = 440 };
        internal readonly CheckBox ChkProgramBilgisi = new CheckBox { Text = "Program sürümünü ve program kodunu ekle", AutoSize = true };
        internal readonly CheckBox ChkKurumBilgisi = new CheckBox { Text = "Kurum bilgilerini ekle", AutoSize = true };
        internal readonly CheckBox ChkKullaniciBilgisi = new CheckBox { Text = "Kullanıcı adını ekle", AutoSize = true };
        internal readonly CheckBox ChkSistemBilgisi = new CheckBox { Text = "İşletim sistemi bilgisini ekle", AutoSize = true };
        internal readonly Button BtnGonder = new Button { Text = "Gönder", AutoSize = true };

        /// <summary>
        /// Blank subject, with all four attachments chosen.
        /// </summary>
        public GeriBildirim() : this(string.Empty, true, true, true, true)
        {
        }

        public GeriBildirim(string konu, bool programBilgisi, bool kurumBilgisi, bool kullaniciBilgisi, bool sistemBilgisi)
        {
            Sabit.DiyalogHazirla(this, Sabit.ProgramBasligi + " Geri Bildirim");

            TxtKonu.Text = konu;
            ChkProgramBilgisi.Checked = programBilgisi;
            ChkKurumBilgisi.Checked = kurumBilgisi;
            ChkKullaniciBilgisi.Checked = kullaniciBilgisi;
            ChkSistemBilgisi.Checked = sistemBilgisi;

            var akis = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            akis.Controls.AddRange(new Control[]
            {
                new Label { Text = "Konu:", AutoSize = true }, TxtKonu,
                new Label { Text = "Mesajınız:", AutoSize = true }, TxtMesaj,
                new Label { Text = "Size ulaşabileceğimiz e-posta adresi:", AutoSize = true }, TxtEposta,
                ChkProgramBilgisi, ChkKurumBilgisi, ChkKullaniciBilgisi, ChkSistemBilgisi, BtnGonder
            });
            Controls.Add(akis);
            AcceptButton = BtnGonder;
            BtnGonder.Click += (s, e) => Gonder();
        }

        private void Gonder()
        {
            // Only the message is required; a message made only of spaces counts as empty, and
            // nothing is sent.
            if (TxtMesaj.Text.Trim().Length == 0)
            {
                Sabit.MesajGoster("Lütfen mesajınızı yazın.", Sabit.MesajTipi.Uyari);
                return;
            }

            // Each attachment is one line ending in a newline, in the fixed order of the four
            // options; with none checked, the text stays empty.
            string ekler = string.Empty;
            if (ChkProgramBilgisi.Checked) ekler += "Sürüm: " + Program.Surum + ", Program kodu: " + Utils.GetProgramKodu() + "\n";
            if (ChkKurumBilgisi.Checked)
            {
                // Only the first record returned is attached; when there is none, this option adds
                // nothing.
                Tanim tanim = new Tanim().Get().FirstOrDefault();
                if (tanim != null) ekler += "Kurum: " + tanim.KurumAdi + ", " + tanim.SorumluAdi + ", " + tanim.IlIlce + ", " + tanim.Telefon + ", " + tanim.Email + "\n";
            }
            // Skipped when no user is signed in, even if the option is checked.
            if (ChkKullaniciBilgisi.Checked && Kullanici.AktifKullanici != null) ekler += "Kullanıcı: " + Kullanici.AktifKullanici.Ad + "\n";
            if (ChkSistemBilgisi.Checked) ekler += "Sistem: " + Environment.OSVersion + "\n";

            // Every field goes through Utils.TirnakYoket before it is placed between quotes in the
            // statement.
            InternetDatabase.Write("INSERT INTO geribildirim (konu,mesaj,eposta,ekler) VALUES ('" + Utils.TirnakYoket(TxtKonu.Text) + "','" + Utils.TirnakYoket(TxtMesaj.Text) + "','" + Utils.TirnakYoket(TxtEposta.Text) + "','" + Utils.TirnakYoket(ekler) + "')");
            Logger.Info("Geri bildirim gönderildi");
            Sabit.MesajGoster("Geri bildiriminiz gönderildi. Teşekkür ederiz.", Sabit.MesajTipi.Basarili);
            // Setting DialogResult lets a caller using ShowDialog see that the feedback was sent.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
