/*
 * Collects the institution's details and the first user's name and password, checks them, and
 * stores both through a single Kurulum.Add call. The constructor builds a two-column table, and
 * Satir places each label and box on the next free row. Kaydet rejects an empty institution name,
 * user name or password, and also rejects passwords that do not match. It then builds a Tanim and
 * a Kullanici whose password and permission fields are encrypted with Sifreleyici. The form closes
 * with OK only when Add does not return a negative value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.Entities;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// The first setup: the institution (Tanim) and the admin user, stored together as a Kurulum.
    /// </summary>
    public class IlkKurulum : Form
    {
        internal readonly TextBox TxtKurum = new TextBox();
        internal readonly TextBox TxtSorumlu = new TextBox();
        internal readonly TextBox TxtIlIlce = new TextBox();
        internal readonly TextBox TxtTelefon = new TextBox();
        internal readonly TextBox TxtEposta = new TextBox();
        /// <summary>
        /// Prefilled as the suggested admin name; the user can change it.
        /// </summary>
        internal readonly TextBox TxtKullaniciAdi = new TextBox { Text = "Yönetici" };
        internal readonly TextBox TxtSifre = new TextBox { UseSystemPasswordChar = true };
        internal readonly TextBox TxtSifreTekrar = new TextBox { UseSystemPasswordChar = true };
        internal readonly Button BtnKaydet = new Button { Text = "Kaydet", AutoSize = true };

        public IlkKurulum()
        {
            Sabit.DiyalogHazirla(this, Sabit.ProgramBasligi + " İlk Kurulum");

            var tablo = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            tablo.Controls.Add(new Label { Text = "Programı kullanmaya başlamak için kurumunuzu ve yönetici kullanıcıyı girin.", AutoSize = true, MaximumSize = new Size(420, 0) }, 0, 0);
            // The intro label spans both columns so it is not squeezed into the label column.
            tablo.SetColumnSpan(tablo.Controls[0], 2);
            Satir(tablo, "Kurum Adı:", TxtKurum);
            Satir(tablo, "Sorumlu Adı:", TxtSorumlu);
            Satir(tablo, "İl / İlçe:", TxtIlIlce);
            Satir(tablo, "Telefon:", TxtTelefon);
            Satir(tablo, "E-posta:", TxtEposta);
            Satir(tablo, "Kullanıcı Adı:", TxtKullaniciAdi);
            Satir(tablo, "Şifre:", TxtSifre);
            Satir(tablo, "Şifre (Tekrar):", TxtSifreTekrar);
            // The row comes from the control count: the intro plus eight label/box pairs make 17
            // controls, so (17 + 1) / 2 = 9 puts the button on the row after the last pair, in the
            // box column.
            tablo.Controls.Add(BtnKaydet, 1, (tablo.Controls.Count + 1) / 2);
            Controls.Add(tablo);
            AcceptButton = BtnKaydet;
            BtnKaydet.Click += (s, e) => Kaydet();
        }

        private static void Satir(TableLayoutPanel tablo, string baslik, TextBox kutu)
        {
            // Row 0 holds one spanning label and every later row holds two controls, so (count +
            // 1) / 2 is the next free row: the first call sees 1 control and gets row 1, the
            // second sees 3 and gets row 2.
            int satir = (tablo.Controls.Count + 1) / 2;
            kutu.Width = 260;
            tablo.Controls.Add(new Label { Text = baslik, AutoSize = true, Anchor = AnchorStyles.Left }, 0, satir);
            tablo.Controls.Add(kutu, 1, satir);
        }

        internal void Kaydet()
        {
            // The institution and user names are checked after trimming but the password as typed,
            // so a password made only of spaces is accepted.
            if (TxtKurum.Text.Trim().Length == 0 || TxtKullaniciAdi.Text.Trim().Length == 0 || TxtSifre.Text.Length == 0)
            {
                Sabit.MesajGoster("Kurum adı, kullanıcı adı ve şifre boş bırakılamaz.", Sabit.MesajTipi.Uyari);
                return;
            }
            // Compared exactly, without trimming.
            if (TxtSifre.Text != TxtSifreTekrar.Text)
            {
                Sabit.MesajGoster("Girdiğiniz şifreler aynı değil.", Sabit.MesajTipi.Uyari);
                return;
            }

            // Both Sifre and Kontrol are encrypted with Utils.Pw in the form "value;GUID", so
            // equal values give different stored text; Kontrol's value part is empty, the same
            // form YetkisizlikleriSakla produces for an empty list.
            var kurulum = new Kurulum
            {
                Tanim = new Tanim
                {
                    KurumAdi = TxtKurum.Text.Trim(),
                    SorumluAdi = TxtSorumlu.Text.Trim(),
                    IlIlce = TxtIlIlce.Text.Trim(),
                    Telefon = TxtTelefon.Text.Trim(),
                    Email = TxtEposta.Text.Trim(),
                    Kayit = "0"
                },
                Admin = new Kullanici
                {
                    Ad = TxtKullaniciAdi.Text.Trim(),
                    Sifre = Sifreleyici.Encrypt(TxtSifre.Text + ";" + Guid.NewGuid().ToString("N"), Utils.Pw),
                    KayitTarihi = DateTime.Now,
                    // No permission is withheld from the admin.
                    Kontrol = Sifreleyici.Encrypt(";" + Guid.NewGuid().ToString("N"), Utils.Pw)
                }
            };
            // A negative result is treated as failure, and the form stays open so the user can try
            // again.
            if (kurulum.Add() < 0)
            {
                Sabit.MesajGoster("Kurulum kaydedilemedi. Lütfen tekrar deneyin.", Sabit.MesajTipi.Hata);
                return;
            }
            Logger.Info("İlk kurulum tamamlandı");
            // The caller sees OK only after a successful save; closing the window any other way
            // leaves the default result.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
