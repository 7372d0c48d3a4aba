/*
 * Builds the book form's details panel entirely in code: Satir and Etiket place each caption and
 * text box in rows down the panel, followed by the cabinet, shelf and order controls. The cabinet
 * list is loaded in the constructor and every cabinet change reloads the shelf list for that
 * cabinet; RafiSec walks the same chain from a shelf id back to its cabinet. Autocomplete lists
 * are read from the database when the control loads. HataVar validates three boxes with two error
 * providers, one showing a wrong icon and one a correct icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Kutuphane.Properties;
using WebApi.DAL;

namespace Kutuphane
{
    /// <summary>
    /// Kitap formunun Ayrıntılar sekmesi: kitabın bilgileri, türleri ve rafı.
    /// </summary>
    public class UiKitapEkleAyrintilar : UserControl
    {
        /// <summary>
        /// Cue text that Denetle treats as a deliberate blank: an empty box showing it passes every
        /// check.
        /// </summary>
        private const string Degistirilmedi = "değiştirilmedi";

        public CueMetinKutusu Barkod { get; } = new CueMetinKutusu { Name = "txtBarkod" };
        public CueMetinKutusu Isbn { get; } = new CueMetinKutusu { Name = "txtIsbn" };
        public CueMetinKutusu Kitap { get; } = new CueMetinKutusu { Name = "txtKitap" };
        public CueMetinKutusu Yazar { get; } = new CueMetinKutusu { Name = "txtYazar" };
        public CueMetinKutusu Yayinevi { get; } = new CueMetinKutusu { Name = "txtYayinevi" };
        public CueMetinKutusu BasimYili { get; } = new CueMetinKutusu { Name = "txtBasimYili", MaxLength = 4 };
        public CueMetinKutusu SayfaSayisi { get; } = new CueMetinKutusu { Name = "txtSayfaSayisi", MaxLength = 6 };
        public CueMetinKutusu Gruplama { get; } = new CueMetinKutusu { Name = "txtGruplama" };
        public CueMetinKutusu TurGiris { get; } = new CueMetinKutusu { Name = "txtTurGiris", CueText = "türleri virgülle ayırarak yazın" };
        /// <summary>
        /// Hidden by default; when shown, its check state enables or disables both the cabinet and
        /// shelf lists.
        /// </summary>
        public CheckBox KonumGuncelle { get; } = new CheckBox { Text = "konumu güncelle", AutoSize = true, Visible = false };
        public ComboBox CmbDolap { get; } = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox CmbRaf { get; } = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public Button BtnBarkodAra { get; } = new Button { Text = "Ara", Size = new Size(50, 25) };

        /// <summary>
        /// Minimum stays at the default 0, so Sira is held between 0 and 100000.
        /// </summary>
        private readonly NumericUpDown numSira = new NumericUpDown { Maximum = 100000, Width = 70 };
        private readonly Label lblSira = new Label();
        private readonly CheckBox chkInternet = new CheckBox { Text = "internetten getir", AutoSize = true };
        /// <summary>
        /// Both providers are made with components so Dispose releases them; Denetle keeps at most
        /// one of the two icons set on a box.
        /// </summary>
        private readonly ErrorProvider errHataYakalayici;
        private readonly ErrorProvider errDogruYakalayici;
        private readonly ToolTip bilgiKutusu = new ToolTip();
        private readonly IContainer components = new Container();

        public UiKitapEkleAyrintilar()
        {
            errHataYakalayici = new ErrorProvider(components) { BlinkStyle = ErrorBlinkStyle.NeverBlink, ContainerControl = this, Icon = Resources.yanlis };
            errDogruYakalayici = new ErrorProvider(components) { BlinkStyle = ErrorBlinkStyle.NeverBlink, ContainerControl = this, Icon = Resources.dogru };
            SuspendLayout();
            // Panel forma eklenmeden önce de dolap ve raf seçilebilsin diye kendi bağlamı var.
            BindingContext = new BindingContext();
            AutoScroll = true;
            BackColor = Color.White;
            Font = new Font("Segoe UI", 10F);
            Size = new Size(804, 433);

            // Each Satir moves y down 32: barkod at 8, isbn at 40, kitap adı at 72 and so on to
            // gruplama at 264, leaving y at 296 for the location check box.
            int y = 8;
            Satir("barkod", Barkod, ref y, 200);
            // Placed after Satir because Barkod.Right depends on the location and width Satir
            // gives the box.
            BtnBarkodAra.Location = new Point(Barkod.Right + 4, Barkod.Top - 1);
            BtnBarkodAra.Font = new Font("Segoe UI", 8F);
            bilgiKutusu.SetToolTip(BtnBarkodAra, "Barkod veya ISBN ile sunucularımızda kitap arar");
            Controls.Add(BtnBarkodAra);
            Satir("isbn", Isbn, ref y, 200);
            Satir("kitap adı", Kitap, ref y, 450);
            chkInternet.Location = new Point(Kitap.Right + 6, Kitap.Top + 2);
            // Starts from the saved setting; InternetAramasi reads the box's state later.
            chkInternet.Checked = Settings.Default.SunucudanKitapCek;
            chkInternet.Font = new Font("Segoe UI", 8F);
            bilgiKutusu.SetToolTip(chkInternet, "Kitap adından çıkınca bilgileri sunucularımızdan getirir");
            Controls.Add(chkInternet);
            Satir("yazar", Yazar, ref y, 450);
            Satir("yayınevi", Yayinevi, ref y, 450);
            Satir("basım yılı", BasimYili, ref y, 80);
            Satir("sayfa sayısı", SayfaSayisi, ref y, 80);
            Satir("türler", TurGiris, ref y, 450);
            Satir("gruplama", Gruplama, ref y, 450);

            KonumGuncelle.Location = new Point(210, y);
            KonumGuncelle.CheckedChanged += (s, e) => CmbDolap.Enabled = CmbRaf.Enabled = KonumGuncelle.Checked;
            Controls.Add(KonumGuncelle);
            // The cabinet and shelf row sits 28 below the check box, at 324 with the rows above.
            y += 28;
            Etiket("dolap", y);
            CmbDolap.Location = new Point(210, y);
            CmbDolap.Width = 170;
            Controls.Add(CmbDolap);
            var lblRaf = new Label { Text = "raf", AutoSize = true, Font = new Font("Segoe UI", 9F, FontStyle.Bold), ForeColor = Color.FromArgb(160, 160, 160), Location = new Point(390, y + 4) };
            Controls.Add(lblRaf);
            CmbRaf.Location = new Point(420, y);
            CmbRaf.Width = 150;
            Controls.Add(CmbRaf);
            lblSira.Text = "sıra";
            lblSira.AutoSize = true;
            lblSira.Font = lblRaf.Font;
            lblSira.ForeColor = lblRaf.ForeColor;
            lblSira.Location = new Point(580, y + 4);
            Controls.Add(lblSira);
            numSira.Location = new Point(615, y);
            Controls.Add(numSira);

            // Wired before DolaplariDoldur, so binding the cabinet list, which selects a cabinet,
            // also refreshes the shelves.
            CmbDolap.SelectedIndexChanged += (s, e) => RaflariDoldur();
            Load += UiKitapEkleAyrintilar_Load;
            ResumeLayout(false);
            // Runs a database query while the control is being built, so the cabinet list is
            // filled before the panel is placed on a form.
            DolaplariDoldur();
        }

        private void Satir(string baslik, CueMetinKutusu kutu, ref int y, int genislik)
        {
            Etiket(baslik, y);
            kutu.Location = new Point(210, y);
            kutu.Width = genislik;
            errHataYakalayici.SetIconPadding(kutu, 7);
            errDogruYakalayici.SetIconPadding(kutu, 7);
            Controls.Add(kutu);
            y += 32;
        }

        private void Etiket(string baslik, int y)
        {
            Controls.Add(new Label
            {
                Text = baslik,
                AutoSize = false,
                Size = new Size(195, 20),
                Location = new Point(8, y + 3),
                TextAlign = ContentAlignment.MiddleRight,
                Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                ForeColor = Color.FromArgb(160, 160, 160)
            });
        }

        private void UiKitapEkleAyrintilar_Load(object sender, EventArgs e)
        {
            // Each list holds the first column of every row as text; a DBNull value becomes an
            // empty entry through ToString.
            Yazar.AutoCompleteCustomSource = OtomatikDoldurmaKaynagi("SELECT ad FROM yazarlar");
            Yayinevi.AutoCompleteCustomSource = OtomatikDoldurmaKaynagi("SELECT ad FROM yayinevleri");
            Kitap.AutoCompleteCustomSource = OtomatikDoldurmaKaynagi("SELECT ad FROM hazirkitap");
            Gruplama.AutoCompleteCustomSource = OtomatikDoldurmaKaynagi("SELECT DISTINCT ozelAlan FROM kitaplar");
            foreach (var kutu in new[] { Yazar, Yayinevi, Kitap, Gruplama })
            {
                kutu.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                kutu.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }
        }

        private static AutoCompleteStringCollection OtomatikDoldurmaKaynagi(string sorgu)
        {
            var kaynak = new AutoCompleteStringCollection();
            foreach (DataRow satir in Database.DtVeriCek(sorgu).Rows)
                kaynak.Add(satir[0].ToString());
            return kaynak;
        }

        private void DolaplariDoldur()
        {
            CmbDolap.DisplayMember = "ad";
            CmbDolap.ValueMember = "id";
            CmbDolap.DataSource = Database.DtVeriCek("SELECT id, ad FROM dolaplar ORDER BY ad");
            RaflariDoldur();
        }

        private void RaflariDoldur()
        {
            CmbRaf.DisplayMember = "ad";
            CmbRaf.ValueMember = "id";
            // With no cabinet selected the value is not IConvertible and -1 is used, so only
            // shelves whose dolapid is -1 would be listed.
            int dolapId = CmbDolap.SelectedValue is IConvertible ? Convert.ToInt32(CmbDolap.SelectedValue) : -1;
            CmbRaf.DataSource = Database.DtVeriCek("SELECT id, ad FROM raflar WHERE dolapid=@dolapid ORDER BY ad", new List<SQLiteParameter> { new SQLiteParameter("@dolapid", dolapId) });
        }

        /// <summary>
        /// Türler kutusundaki türler. Virgül veya noktalı virgülle ayrılır, boşluklar atılır.
        /// </summary>
        public string[] Turler
        {
            // Example: "Roman; Tarih,, Bilim " gives Roman, Tarih and Bilim, and assigning that
            // array writes "Roman, Tarih, Bilim"; a null array clears the box.
            get => TurleriAyir(TurGiris.Text);
            set => TurGiris.Text = string.Join(", ", TurleriAyir(value == null ? string.Empty : string.Join(",", value)));
        }

        internal static string[] TurleriAyir(string metin)
        {
            // Empty pieces between separators are dropped after trimming, so repeated or trailing
            // separators add nothing.
            return (metin ?? string.Empty).Split(new[] { ',', ';' }).Select(t => t.Trim()).Where(t => t.Length > 0).ToArray();
        }

        public bool SiraVisible
        {
            get => numSira.Visible;
            // Hides or shows the caption together with the box.
            set => numSira.Visible = lblSira.Visible = value;
        }

        public int Sira
        {
            get => (int)numSira.Value;
            // Out-of-range values are clamped, e.g. 150000 becomes 100000 and -5 becomes 0.
            set => numSira.Value = Math.Max(numSira.Minimum, Math.Min(numSira.Maximum, value));
        }

        /// <summary>
        /// Seçili rafın id'si; raf seçilmemişse -1.
        /// </summary>
        public int RafId => CmbRaf.SelectedValue is IConvertible ? Convert.ToInt32(CmbRaf.SelectedValue) : -1;

        /// <summary>
        /// Rafın dolabını ve rafı seçer, sırayı yazar.
        /// </summary>
        public void RafiSec(int rafId, int sira)
        {
            // If the shelf is not found or has no cabinet, both lists stay as they were and only
            // the order is written.
            var dt = Database.DtVeriCek("SELECT dolapid FROM raflar WHERE id=@id", new List<SQLiteParameter> { new SQLiteParameter("@id", rafId) });
            if (dt.Rows.Count == 1 && !(dt.Rows[0][0] is DBNull))
            {
                // Listelerdeki id'ler veritabanından geldiği gibi long'dur.
                CmbDolap.SelectedValue = Convert.ToInt64(dt.Rows[0][0]);
                // Called directly so the shelf list belongs to this cabinet before the shelf is
                // selected, even when that cabinet was already selected.
                RaflariDoldur();
                // An int would not match the boxed long values in the list, so the id is widened
                // first.
                CmbRaf.SelectedValue = (long)rafId;
            }
            Sira = sira;
        }

        /// <summary>
        /// Kitap adı çıkışında bilgilerin internetten getirilip getirilmeyeceği.
        /// </summary>
        public bool InternetAramasi => chkInternet.Checked;

        /// <summary>
        /// 13 haneli ISBN'i (978 ile başlayan) 10 haneli ISBN'e çevirir: ilk 3 hane atılır, son
        /// hane 11'e göre yeniden hesaplanır (10 ise X).
        /// </summary>
        public string ConvertTo10(string isbn13)
        {
            // Needs at least 12 characters or Substring throws. Example: 9780306406157 gives body
            // 030640615; weights 10 down to 2 sum to 130, 130 % 11 is 9, 11 - 9 is 2, giving
            // 0306406152.
            string govde = isbn13.Substring(3, 9);
            int toplam = 0;
            for (int i = 0; i < 9; i++)
                toplam += (10 - i) * (govde[i] - '0');
            int kontrol = (11 - toplam % 11) % 11;
            return govde + (kontrol == 10 ? "X" : kontrol.ToString());
        }

        /// <summary>
        /// Kayıttan önce alanları denetler: kitap adı boş olamaz, basım yılı ve sayfa sayısı sayı
        /// olmalıdır. "değiştirilmedi" yazan boş kutular geçerlidir.
        /// </summary>
        public bool HataVar()
        {
            // All three checks run before the result is read, so every box gets its icon in one
            // call; the result comes back from the error provider rather than from the checks.
            Denetle(Kitap, k => k.Text.Trim().Length > 0, "Bu değer boş bırakılamaz");
            // An empty box fails int.TryParse, so year and page count are required unless the box
            // shows the cue that Denetle accepts.
            Denetle(BasimYili, k => int.TryParse(k.Text, out _), "Bu alana sadece sayı girilebilir");
            Denetle(SayfaSayisi, k => int.TryParse(k.Text, out _), "Bu alana sadece sayı girilebilir");
            return new[] { Kitap, BasimYili, SayfaSayisi }.Any(k => errHataYakalayici.GetError(k).Length > 0);
        }

        private void Denetle(CueMetinKutusu kutu, Func<CueMetinKutusu, bool> gecerli, string hata)
        {
            // Only the error icon is cleared here; the correct icon provider is left as it was.
            if (kutu.Text.Length == 0 && kutu.CueText == Degistirilmedi)
            {
                errHataYakalayici.SetError(kutu, string.Empty);
                return;
            }
            if (!gecerli(kutu))
            {
                errHataYakalayici.SetError(kutu, hata);
                errDogruYakalayici.SetError(kutu, string.Empty);
                return;
            }
            errHataYakalayici.SetError(kutu, string.Empty);
            errDogruYakalayici.SetError(kutu, "Başarılı!");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components releases both ErrorProviders created with it.
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
