/*
 * Manages user accounts, with a list on the left and an edit panel on the right holding the name,
 * the password and a checklist of permissions. On load, the form checks that the active user has
 * the KullaniciIslemleri permission and hides every control if not; otherwise it fills the list
 * sorted by name. Selecting a user or pressing Yeni runs KullaniciGoster, which records the user
 * being edited in duzenlenen and ticks every permission not in that user's Yetkisizlikler. Saving
 * stores the unticked permissions as the user's forbidden list, adds or updates the record, and
 * reloads the list with the saved user selected. Deleting refuses the signed-in user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.Entities;

namespace Kutuphane.Formlar
{
    /// <summary>
    /// Kullanıcıları listeler, ekler, günceller ve siler. Şifre ve yetkisizlikler girişin ve
    /// Kullanici.YetkisiVarMi'nin okuduğu gibi saklanır: Sifreleyici ile "değer;..." biçiminde.
    /// </summary>
    public class KullaniciIslemleri : Form
    {
        /// <summary>
        /// DisplayMember Ad shows each Kullanici by its name while the items stay whole objects, so
        /// SelectedItem can be cast back to Kullanici.
        /// </summary>
        private readonly ListBox lstKullanicilar = new ListBox { Dock = DockStyle.Left, Width = 170, DisplayMember = "Ad", Font = new Font("Segoe UI", 9F) };
        private readonly TextBox txtAd = new TextBox { Location = new Point(290, 15), Size = new Size(200, 23) };
        private readonly TextBox txtSifre = new TextBox { Location = new Point(290, 45), Size = new Size(200, 23), UseSystemPasswordChar = true };
        /// <summary>
        /// Items are Yetki objects shown through their Value property; a ticked item means the
        /// permission is allowed.
        /// </summary>
        private readonly CheckedListBox clbYetkiler = new CheckedListBox { Location = new Point(185, 100), Size = new Size(305, 260), CheckOnClick = true, DisplayMember = "Value" };
        private readonly Button btnYeni = new Button { Location = new Point(185, 370), Size = new Size(95, 25), Text = "&Yeni" };
        private readonly Button btnKaydet = new Button { Location = new Point(290, 370), Size = new Size(95, 25), Text = "&Kaydet" };
        private readonly Button btnSil = new Button { Location = new Point(395, 370), Size = new Size(95, 25), Text = "&Sil" };
        // Düzenlenen kullanıcı (yeni kullanıcıda null). Mono'da ClearSelected SelectedItem'ı her zaman boşaltmaz.
        private Kullanici duzenlenen;

        public KullaniciIslemleri()
        {
            Icon = Sabit._Icon;
            Text = "Kullanıcı İşlemleri";
            ClientSize = new Size(505, 405);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            Controls.Add(Etiket("kullanıcı adı", 18));
            Controls.Add(Etiket("şifre", 48));
            Controls.Add(Etiket("yetkiler (işaretli olanlara izin verilir)", 78));
            Controls.AddRange(new Control[] { txtAd, txtSifre, clbYetkiler, btnYeni, btnKaydet, btnSil, lstKullanicilar });

            // All permissions start ticked, which matches the new-user state.
            foreach (var yetki in TumYetkiler())
                clbYetkiler.Items.Add(yetki, true);

            lstKullanicilar.SelectedIndexChanged += (s, e) => KullaniciGoster(lstKullanicilar.SelectedItem as Kullanici);
            // KullaniciGoster(null) is called directly rather than relying on SelectedIndexChanged
            // after the selection is cleared.
            btnYeni.Click += (s, e) => { lstKullanicilar.ClearSelected(); KullaniciGoster(null); };
            btnKaydet.Click += btnKaydet_Click;
            btnSil.Click += btnSil_Click;
            // Data is loaded on Load rather than in the constructor, so the permission check and
            // its message come when the form is shown.
            Load += KullaniciIslemleri_Load;
        }

        private static Label Etiket(string metin, int y)
        {
            return new Label { AutoSize = true, Font = new Font("Segoe UI", 9F, FontStyle.Bold), ForeColor = Color.FromArgb(160, 160, 160), Location = new Point(185, y), Text = metin };
        }

        /// <summary>Yetki sınıfının bütün yetkileri, tanımlandıkları sırayla.</summary>
        public static IEnumerable<Yetki> TumYetkiler()
        {
            // Reads every public static property of Yetki through reflection; each such property
            // must hold a Yetki, or the cast throws.
            return typeof(Yetki).GetProperties(BindingFlags.Public | BindingFlags.Static).Select(x => (Yetki)x.GetValue(null));
        }

        /// <summary>Girişin okuduğu şifre: Sifreleyici.Decrypt(...).Split(';')[0].</summary>
        public static string SifreSakla(string sifre)
        {
            // A fresh GUID follows the semicolon, so the same password gives different stored text
            // on each save.
            return Sifreleyici.Encrypt(sifre + ";" + Guid.NewGuid(), Utils.Pw);
        }

        /// <summary>Kullanici.Yetkisizlikler'in okuduğu, virgülle ayrılmış yasaklı yetki değerleri.</summary>
        public static string YetkisizlikleriSakla(IEnumerable<Yetki> yetkisizlikler)
        {
            // Example: forbidding two permissions whose Values are "A" and "B" stores the
            // encryption of "A,B;" followed by a GUID; an empty list stores ";" followed by a
            // GUID.
            return Sifreleyici.Encrypt(string.Join(",", yetkisizlikler.Select(x => x.Value)) + ";" + Guid.NewGuid(), Utils.Pw);
        }

        private void KullaniciIslemleri_Load(object sender, EventArgs e)
        {
            // Without the permission, every control is hidden, leaving an empty window that the
            // user can only close.
            if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KullaniciIslemleri))
            {
                Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);
                foreach (Control control in Controls)
                    control.Visible = false;
                return;
            }
            KullanicilariGetir(null);
        }

        /// <summary>
        /// Rebinds the list to fresh data and selects the user with seciliId; with null, the
        /// selection is cleared so the form returns to the new-user state.
        /// </summary>
        private void KullanicilariGetir(int? seciliId)
        {
            var kullanicilar = new Kullanici().Get().OrderBy(x => x.Ad).ToList();
            // Assigning DataSource normally selects the first row, which runs KullaniciGoster for
            // it; the next lines replace that selection.
            lstKullanicilar.DataSource = kullanicilar;
            // When no loaded user has that Id, SelectedItem is set to null.
            lstKullanicilar.SelectedItem = kullanicilar.FirstOrDefault(x => x.Id == seciliId);
            if (seciliId == null)
                lstKullanicilar.ClearSelected();
        }

        private void KullaniciGoster(Kullanici kullanici)
        {
            duzenlenen = kullanici;
            // Seçim yokken form yeni kullanıcı içindir: alanlar boş, bütün yetkiler verilmiş.
            txtAd.Text = kullanici?.Ad ?? string.Empty;
            txtSifre.Text = string.Empty;
            // For a new user this list is empty, so every permission ends up ticked.
            var yetkisizlikler = kullanici?.Yetkisizlikler().Select(x => x.Value).ToList() ?? new List<string>();
            for (int i = 0; i < clbYetkiler.Items.Count; i++)
                clbYetkiler.SetItemChecked(i, !yetkisizlikler.Contains(((Yetki)clbYetkiler.Items[i]).Value));
            btnSil.Enabled = kullanici != null;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Copied first so the whole save works on the user who was selected when the button
            // was pressed.
            var seciliKullanici = duzenlenen;
            string ad = txtAd.Text.Trim();
            if (ad.Length == 0)
            {
                Sabit.MesajGoster("Kullanıcı adı boş olamaz.", Sabit.MesajTipi.Uyari);
                return;
            }
            // Names are compared exactly, case included, against the loaded list. The user being
            // edited is excluded, so saving without renaming does not clash. For a new user the
            // compared Id is null, which no loaded Id equals, so every existing name counts.
            if (((List<Kullanici>)lstKullanicilar.DataSource).Any(x => x.Ad == ad && x.Id != seciliKullanici?.Id))
            {
                Sabit.MesajGoster("Bu adla bir kullanıcı zaten var.", Sabit.MesajTipi.Uyari);
                return;
            }

            var kullanici = seciliKullanici ?? new Kullanici { KayitTarihi = DateTime.Now };
            kullanici.Ad = ad;
            // Var olan kullanıcıda şifre kutusu boş bırakılırsa şifre değişmez.
            if (seciliKullanici == null || txtSifre.Text.Length > 0)
                kullanici.Sifre = SifreSakla(txtSifre.Text);
            // The unticked items become the forbidden list; the index i given to Where matches the
            // checklist index because Items is enumerated in order.
            kullanici.Kontrol = YetkisizlikleriSakla(clbYetkiler.Items.Cast<Yetki>().Where((x, i) => !clbYetkiler.GetItemChecked(i)));

            if (seciliKullanici == null)
                kullanici.Add();
            else
                kullanici.Update();

            // Reloads the list and reselects the saved user by its Id.
            KullanicilariGetir(kullanici.Id);
            Sabit.MesajGoster("Kullanıcı kaydedildi.", Sabit.MesajTipi.Basarili);
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (!(duzenlenen is Kullanici kullanici))
                return;
            // Deleting the account that is currently in use is refused.
            if (kullanici.Id == Kullanici.AktifKullanici.Id)
            {
                Sabit.MesajGoster("Giriş yapmış olan kullanıcı silinemez.", Sabit.MesajTipi.Uyari);
                return;
            }
            kullanici.Delete();
            // After deletion, the selection clears and the form returns to the new-user state.
            KullanicilariGetir(null);
        }
    }
}
