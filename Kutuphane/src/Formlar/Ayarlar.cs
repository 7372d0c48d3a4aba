/*
 * Builds the settings dialog: a left column of panel buttons swaps one of seven per-section
 * settings controls into the right pane, and a program-code box copies that code to the clipboard.
 * On load the form checks the user's permission, wires the program-code and panel-button events,
 * fills every section control from `Settings.Default` and the stored institution record, then
 * selects the requested entry page. Pressing the OK button writes every section back and calls
 * `Settings.Default.Save()` once at the end. Besides user settings, saving also touches the
 * current user's Windows Run key, can copy the per-user data folder to a shared one, and sends the
 * institution details to a remote database.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.Entities;
using System.IO;
using System.Globalization;
using System.Linq;

namespace Kutuphane.Formlar
{
    public partial class Ayarlar : Form
    {
        // The program code's right-click menu last shown (disposed when the next is made) and its copy tip.
        private ContextMenuStrip _sagTikMenusu;
        /// <summary>
        /// Balloon tip shown after a copy; created on the first copy and reused after that.
        /// </summary>
        private ToolTip _kopyalandiIpucu;
        /// <summary>
        /// One instance per section, created with the form and reused on every page switch, so
        /// edits made on one page remain when the user moves to another and back.
        /// </summary>
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiGenel _uiGenel = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiGenel();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiIslem _uiIslem = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiIslem();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiKitap _uiKitap = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiKitap();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiUye _uiUye = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiUye();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiVeritabani _uiVeritabani = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiVeritabani();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiKurum _uiKurum = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiKurum();
        private readonly Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiBarkod _uiBarkod = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiBarkod();
        /// <summary>
        /// Page to select after loading, taken from the constructor argument.
        /// </summary>
        private Sayfa girisSayfasi;
        /// <summary>
        /// Button currently highlighted; `Dugme_Sec` compares the clicked button against it and
        /// restores its colors when another button is chosen.
        /// </summary>
        UiPanelDugmesi _seciliDugme;

        /// <summary>
        /// The optional `sayfa` argument picks the first page shown; the icon and title set in the
        /// designer are overwritten here with the shared values from `Sabit`.
        /// </summary>
        public Ayarlar(Sayfa sayfa = Sayfa.Genel)
        {
            InitializeComponent();
            Icon = Sabit._Icon;
            Text = Sabit.ProgramBasligi + " Ayarları";
            girisSayfasi = sayfa;
        }

        private void Ayarlar_Load(object sender, EventArgs e)
        {
            // Without the settings permission the form shows an error, hides every top-level
            // control and returns before any event is wired or setting loaded, leaving an empty
            // window.
            if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.AyarlariDegistir))
            {
                Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);
                foreach (Control control in Controls)
                    control.Visible = false;
                return;
            }

            ProgramKoduEventleriniBagla();
            PanelDugmeleriniAyarla();
            AyarlariGetir();

            // Maps the requested page to its button; unknown values fall back to the general page.
            // When the entry page is the general page, this call returns at once because
            // `PanelDugmeleriniAyarla` has already selected that button.
            UiPanelDugmesi dugme;
            switch (girisSayfasi)
            {
                case Sayfa.Genel:
                    dugme = btnGenel;
                    break;
                case Sayfa.Islem:
                    dugme = btnIslem;
                    break;
                case Sayfa.Kitap:
                    dugme = btnKitap;
                    break;
                case Sayfa.Uye:
                    dugme = btnUye;
                    break;
                case Sayfa.Veritabani:
                    dugme = btnVeritabani;
                    break;
                case Sayfa.Kurum:
                    dugme = btnKurum;
                    break;
                case Sayfa.Barkod:
                    dugme = btnBarkod;
                    break;
                default:
                    dugme = btnGenel;
                    break;
            }
            Dugme_Sec(dugme, EventArgs.Empty);
        }

        private void btnTamam_Click(object sender, EventArgs e)
        {
            AyarlariKaydet();
        }

        /// <summary>
        /// Each section writer changes only the in-memory settings, except for the registry, folder
        /// and database side effects; nothing is persisted until `Save()` at the end. A section
        /// that returns early does not stop the sections after it.
        /// </summary>
        private void AyarlariKaydet()
        {
            if (Settings.Default == null) return;
            GenelAyarlariKaydet();
            IslemAyarlariniKaydet();
            KitapAyarlariniKaydet();
            UyeAyarlariniKaydet();
            VeritabaniAyarlariniKaydet();
            KurumAyarlariniKaydet();
            BarkodAyarlariniKaydet();
            Settings.Default.Save();
        }

        private void BarkodAyarlariniKaydet()
        {
            // Mirror of `BarkodAyarlariniGetir`; any field added there needs a matching line here,
            // or it will load but never save.
            Settings.Default.BarkodAramasi = _uiBarkod.CboxBarkodArama.Checked;
            Settings.Default.BarkodMiliSaniye = _uiBarkod.NmMiliSaniye.Value;
            Settings.Default.BarkodMinimumKarakter = _uiBarkod.NmMinimumKarakter.Value;
            Settings.Default.BarkodIptalMetinSecili = _uiBarkod.CboxBarkodIptalMetinSecili.Checked;
            Settings.Default.BarkodBasinaSifirEkle = _uiBarkod.CboxBarkodBasinaSifirEkle.Checked;
            Settings.Default.AramaEnterOlmadan = _uiBarkod.CmbAramaEnterOlmadan.Checked;
            Settings.Default.AramaMetniSec = _uiBarkod.CmbAramaMetinSec.Checked;
            Settings.Default.TabloFiltreli = _uiBarkod.CboxFiltreliTablo.Checked;
        }

        private void VeritabaniAyarlariniKaydet()
        {
            Settings.Default.OtomatikYedekle = _uiVeritabani.CboxOtomatikYedekle.Checked;
        }

        private void GenelAyarlariKaydet()
        {
            if (_uiGenel == null) return;
            Settings.Default.OtomatikBaslat = _uiGenel.CboxBaslangictaCalistir.Checked;

            // Adds or removes a value in the current user's Run key to match the checkbox. The
            // path is wrapped in quotes so an install path that contains spaces stays one command.
            // `DeleteValue(..., false)` does nothing if the value is absent, and a missing key
            // skips both branches.
            if (_uiGenel.CboxBaslangictaCalistir.Checked)
            {
                using (var reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                {
                    if (reg != null)
                        reg.SetValue("TKT", "\"" + Application.ExecutablePath + "\"");
                }
            }
            else
            {
                using (var reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                {
                    if (reg != null)
                        reg.DeleteValue("TKT", false);
                }
            }

            Settings.Default.TamamenKapat = _uiGenel.CboxBilgisayariKapat.Checked;
            Settings.Default.Duyuru = _uiGenel.CboxDuyuru.Checked;
            Settings.Default.TamEkran = _uiGenel.CboxTamEkran.Checked;
            Settings.Default.Guncelleme = _uiGenel.CboxGuncellemeKontrolu.Checked;
            Settings.Default.OtomatikAgPaylasimi = _uiGenel.CboxAg.Checked;
            // The numeric control holds a decimal; `Convert.ToInt32` rounds it to the nearest
            // integer, so 8080 stays 8080.
            Settings.Default.ServerPortu = Convert.ToInt32(_uiGenel.NmAgPort.Value);
            // With shared data requested but the module absent, the method warns and returns here,
            // so `OrtakAppData` keeps its earlier value and no folder is copied. Settings assigned
            // above are still kept.
            if (_uiGenel.ChkOrtakAppData.Checked && !Sabit.ModulVarMi("CokluKullanici"))
            {
                Sabit.MesajGoster("Çoklu Kullanıcı Modülü bulunmadığı için bu ayar yapılandırılamadı. Lütfen aktifleştirmek için modülü jalribex.com adresinden satın alın.", Sabit.MesajTipi.Uyari);
                return;
            }
            Settings.Default.OrtakAppData = _uiGenel.ChkOrtakAppData.Checked;
            var konum = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Welmefen Kütüphane Takip\";
            var ortakKonum = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Welmefen Kütüphane Takip\";
            // Copies data only the first time: once the shared folder contains a `Veri` subfolder,
            // checking the box again copies nothing. Any partial shared folder without `Veri` is
            // deleted first so the copy starts into an empty target.
            if (_uiGenel.ChkOrtakAppData.Checked && !Directory.Exists(ortakKonum + @"Veri"))
            {
                Sabit.MesajGoster("Birazdan verileriniz ortak klasöre kopyalanacak lütfen bu aşamada biraz bekleyin. Tamamlandığında programı kapatıp tekrar açın.", Sabit.MesajTipi.Uyari);
                if (Directory.Exists(ortakKonum))
                    Directory.Delete(ortakKonum, true);
                DirectoryCopy(konum, ortakKonum, true);
            }
        }

        /// <summary>
        /// Recursive copy from `sourceDirName` into `destDirName`, creating the target as needed.
        /// It throws `DirectoryNotFoundException` when the source is missing, and `CopyTo` with
        /// overwrite false throws if a target file already exists. With `copySubDirs` false only
        /// the top-level files are copied.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);

            // Subfolders are listed before the target is created and files are copied, then each
            // one is copied recursively into a subfolder with the same name.
            var dirs = dir.GetDirectories();
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            var files = dir.GetFiles();
            foreach (var file in files)
            {
                var temppath = Path.Combine(destDirName, file.Name);
                file.CopyTo(temppath, false);
            }

            if (copySubDirs)
            {
                foreach (var subdir in dirs)
                {
                    var temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        private void IslemAyarlariniKaydet()
        {
            if (_uiIslem == null) return;
            // Values are copied straight from the controls; ranges are whatever the numeric
            // controls allow.
            Settings.Default.GunlukGecikmeOlsun = _uiIslem.CboxGecikmeBedeliOlsun.Checked;
            Settings.Default.GunlukGecikmeBedeli = _uiIslem.NmGecikmeBedeli.Value;
            Settings.Default.HemenUyeSecimAcilsin = _uiIslem.CboxHemenUyeSecimAc.Checked;
            Settings.Default.VarsayilanGeriGetirmeli = _uiIslem.NmGeriGelmeli.Value;
            Settings.Default.IslemlerRenkKoyuluk = _uiIslem.RenkKoyulugu.Value;
        }

        private void KitapAyarlariniKaydet()
        {
            if (_uiKitap == null) return;
            Settings.Default.OncedenGirilenBarkodGetir = _uiKitap.CboxEskiGirilenlerdeAra.Checked;
            Settings.Default.HazirKitaplariKullan = _uiKitap.CboxHazirKitaplar.Checked;
            Settings.Default.BarkodveISBNAyni = _uiKitap.CboxIsbnAyni.Checked;
            Settings.Default.SunucudanKitapCek = _uiKitap.CboxSunucudaAra.Checked;
            Settings.Default.KitapEkleninceKapat = _uiKitap.CboxKitapEkleninceKapat.Checked;
        }

        private void UyeAyarlariniKaydet()
        {
            if (_uiUye == null) return;
            Settings.Default.UyeEkleninceKapat = _uiUye.CboxUyeEkleninceKapat.Checked;
        }

        private void KurumAyarlariniKaydet()
        {
            if (_uiKurum == null) return;

            // `result` records whether the remote write finished without an exception: 1 on
            // success, 0 on any failure. It is then stored as the text "1" or "0" in `Kayit`.
            int result;
            try
            {
                // Each text value has its single quotes doubled before being placed between
                // quotes, so `Kurum'un` is sent as `Kurum''un`. `REPLACE INTO` keyed by the
                // program code overwrites the previous row for this installation.
                WebApi.DAL.InternetDatabase.Write("REPLACE INTO tanim (programkod,kurumAdi,sorumluAdi,ililce,telefon,email) VALUES ('" + Utils.GetProgramKodu() + "','" + _uiKurum.TxtKurum.Text.Replace("'", "''") + "','" + _uiKurum.TxtSorumlu.Text.Replace("'", "''") + "','" + _uiKurum.TxtIlIlce.Text.Replace("'", "''") + "','" + _uiKurum.TxtTelefon.Text.Replace("'", "''") + "','" + _uiKurum.TxtEposta.Text.Replace("'", "''") + "')");
                result = 1;
            }
            catch (Exception)
            {
                result = 0;
            }

            // The local record always uses Id 1 and is updated whether or not the remote write
            // succeeded, so local data stays current while `Kayit` notes the remote outcome.
            var tanim = new Tanim
            {
                Id = 1,
                KurumAdi = _uiKurum.TxtKurum.Text,
                SorumluAdi = _uiKurum.TxtSorumlu.Text,
                IlIlce = _uiKurum.TxtIlIlce.Text,
                Email = _uiKurum.TxtEposta.Text,
                Telefon = _uiKurum.TxtTelefon.Text,
                Kayit = result.ToString(CultureInfo.InvariantCulture)
            };
            tanim.Update();

            Settings.Default.ProgramBasligi = _uiKurum.TxtBaslik.Text;
        }

        /// <summary>
        /// Mirror of `AyarlariKaydet`. It fills the controls once at load, so changes made
        /// elsewhere while the dialog is open are not shown.
        /// </summary>
        private void AyarlariGetir()
        {
            if (Settings.Default == null) return;
            GenelAyarlariGetir();
            IslemAyarlariniGetir();
            KitapAyarlariniGetir();
            UyeAyarlariniGetir();
            VeritabaniAyarlariniGetir();
            KurumAyarlariniGetir();
            BarkodAyarlariniGetir();
        }

        private void BarkodAyarlariniGetir()
        {
            _uiBarkod.CboxBarkodArama.Checked = Settings.Default.BarkodAramasi;
            // Assigning `Value` on a numeric control throws if the stored number lies outside that
            // control's Minimum–Maximum range.
            _uiBarkod.NmMiliSaniye.Value = Settings.Default.BarkodMiliSaniye;
            _uiBarkod.NmMinimumKarakter.Value = Settings.Default.BarkodMinimumKarakter;
            _uiBarkod.CboxBarkodIptalMetinSecili.Checked = Settings.Default.BarkodIptalMetinSecili;
            _uiBarkod.CboxBarkodBasinaSifirEkle.Checked = Settings.Default.BarkodBasinaSifirEkle;
            _uiBarkod.CmbAramaEnterOlmadan.Checked = Settings.Default.AramaEnterOlmadan;
            _uiBarkod.CmbAramaMetinSec.Checked = Settings.Default.AramaMetniSec;
            _uiBarkod.CboxFiltreliTablo.Checked = Settings.Default.TabloFiltreli;
        }

        private void VeritabaniAyarlariniGetir()
        {
            _uiVeritabani.CboxOtomatikYedekle.Checked = Settings.Default.OtomatikYedekle;
        }

        private void GenelAyarlariGetir()
        {
            if (_uiGenel == null) return;
            _uiGenel.CboxBaslangictaCalistir.Checked = Settings.Default.OtomatikBaslat;
            _uiGenel.CboxBilgisayariKapat.Checked = Settings.Default.TamamenKapat;
            _uiGenel.CboxDuyuru.Checked = Settings.Default.Duyuru;
            _uiGenel.CboxTamEkran.Checked = Settings.Default.TamEkran;
            _uiGenel.CboxGuncellemeKontrolu.Checked = Settings.Default.Guncelleme;
            _uiGenel.CboxAg.Checked = Settings.Default.OtomatikAgPaylasimi;
            _uiGenel.NmAgPort.Value = Settings.Default.ServerPortu;
            _uiGenel.ChkOrtakAppData.Checked = Settings.Default.OrtakAppData;
        }

        private void IslemAyarlariniGetir()
        {
            if (_uiIslem == null) return;
            _uiIslem.CboxGecikmeBedeliOlsun.Checked = Settings.Default.GunlukGecikmeOlsun;
            _uiIslem.NmGecikmeBedeli.Value = Settings.Default.GunlukGecikmeBedeli;
            _uiIslem.CboxHemenUyeSecimAc.Checked = Settings.Default.HemenUyeSecimAcilsin;
            _uiIslem.NmGeriGelmeli.Value = Settings.Default.VarsayilanGeriGetirmeli;
            _uiIslem.RenkKoyulugu.Value = Settings.Default.IslemlerRenkKoyuluk;
            // Runs the control's color-darkness handler once with the loaded value, whether or not
            // setting `Value` above raised it.
            _uiIslem.renkKoyulugu_ValueChanged(this, EventArgs.Empty);
        }

        private void KitapAyarlariniGetir()
        {
            if (_uiKitap == null) return;
            _uiKitap.CboxEskiGirilenlerdeAra.Checked = Settings.Default.OncedenGirilenBarkodGetir;
            _uiKitap.CboxHazirKitaplar.Checked = Settings.Default.HazirKitaplariKullan;
            _uiKitap.CboxIsbnAyni.Checked = Settings.Default.BarkodveISBNAyni;
            _uiKitap.CboxSunucudaAra.Checked = Settings.Default.SunucudanKitapCek;
            _uiKitap.CboxKitapEkleninceKapat.Checked = Settings.Default.KitapEkleninceKapat;
        }

        private void UyeAyarlariniGetir()
        {
            if (_uiUye == null) return;
            _uiUye.CboxUyeEkleninceKapat.Checked = Settings.Default.UyeEkleninceKapat;
        }

        private void KurumAyarlariniGetir()
        {
            if (_uiKurum == null) return;

            _uiKurum.TxtBaslik.Text = Settings.Default.ProgramBasligi;
            // Logo and icon are read from fixed files under the app data folder. Each bitmap is
            // cloned before its stream closes, because a GDI+ bitmap built from a stream needs
            // that stream for its whole lifetime; the clone does not.
            if (File.Exists(Path.Combine(Sabit.AppDataKonum, @"Resim\Logo", @"logo.png")))
                using (var fs = new FileStream(Path.Combine(Sabit.AppDataKonum, @"Resim\Logo", @"logo.png"), FileMode.Open))
                {
                    using (var bitmap = new Bitmap(fs))
                        _uiKurum.Logo = (Bitmap)bitmap.Clone();
                }
            if (File.Exists(Path.Combine(Sabit.AppDataKonum, @"Resim\Logo", @"icon.ico")))
                using (var fs = new FileStream(Path.Combine(Sabit.AppDataKonum, @"Resim\Logo", @"icon.ico"), FileMode.Open))
                {
                    using (var bitmap = new Bitmap(fs))
                        _uiKurum.Icon = (Bitmap)bitmap.Clone();
                }

            // Only the first stored institution record is used; if none exists the text boxes keep
            // their default values.
            var kurum = new Tanim().Get().FirstOrDefault();
            if (kurum == null) return;
            _uiKurum.TxtKurum.Text = kurum.KurumAdi;
            _uiKurum.TxtSorumlu.Text = kurum.SorumluAdi;
            _uiKurum.TxtIlIlce.Text = kurum.IlIlce;
            _uiKurum.TxtTelefon.Text = kurum.Telefon;
            _uiKurum.TxtEposta.Text = kurum.Email;
        }

        /// <summary>
        /// Wires every `UiPanelDugmesi` in the left pane to `Dugme_Sec`; other controls there, such
        /// as the program-code panel, are skipped.
        /// </summary>
        private void PanelDugmeleriniAyarla()
        {
            foreach (Control c in splitContainer1.Panel1.Controls)
            {
                var dugme = c as UiPanelDugmesi;
                if (dugme != null)
                    dugme.Click += Dugme_Sec;
            }
            // Starts with a different button marked as selected, so the next call passes the
            // equality check, has a non-null button to reset, and shows the general page.
            _seciliDugme = btnUye;
            Dugme_Sec(btnGenel, EventArgs.Empty);
        }

        /// <summary>
        /// Highlights the clicked button, resets the earlier one, and swaps the matching section
        /// control into the right pane. The match uses the button's `Name`, so renaming a button in
        /// the designer silently leaves the pane empty. Color changes apply to each button's first
        /// child control.
        /// </summary>
        public void Dugme_Sec(object sender, EventArgs e)
        {
            UiPanelDugmesi dugme = DugmeParentVer(sender as Control);
            if (_seciliDugme == dugme) return;

            _seciliDugme.BackColor = Color.White;
            _seciliDugme.Controls[0].ForeColor = Color.Black;
            dugme.BackColor = Color.DodgerBlue;
            dugme.Controls[0].ForeColor = Color.WhiteSmoke;
            _seciliDugme = dugme;

            // Clearing also removes the designer's placeholder `ayarUiGenel1`; the field instances
            // are re-added, so their state survives page switches.
            splitContainer1.Panel2.Controls.Clear();
            switch (dugme.Name)
            {
                case "btnGenel":
                    splitContainer1.Panel2.Controls.Add(_uiGenel);
                    break;
                case "btnIslem":
                    splitContainer1.Panel2.Controls.Add(_uiIslem);
                    break;
                case "btnKitap":
                    splitContainer1.Panel2.Controls.Add(_uiKitap);
                    break;
                case "btnUye":
                    splitContainer1.Panel2.Controls.Add(_uiUye);
                    break;
                case "btnVeritabani":
                    splitContainer1.Panel2.Controls.Add(_uiVeritabani);
                    break;
                case "btnKurum":
                    splitContainer1.Panel2.Controls.Add(_uiKurum);
                    break;
                case "btnBarkod":
                    splitContainer1.Panel2.Controls.Add(_uiBarkod);
                    break;
            }

            // Docks the added control to fill the pane; when no name matched, the pane stays
            // empty.
            if (splitContainer1.Panel2.Controls.Count > 0)
                splitContainer1.Panel2.Controls[0].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Clicks can come from a child inside a panel button; such a child is replaced by its
        /// parent. Only one level is walked, and the direct cast throws if that parent is not a
        /// `UiPanelDugmesi`.
        /// </summary>
        private UiPanelDugmesi DugmeParentVer(Control tiklananDugme)
        {
            if (tiklananDugme == null) return null;
            if (!(tiklananDugme is UiPanelDugmesi))
                tiklananDugme = tiklananDugme.Parent;
            return (UiPanelDugmesi)tiklananDugme;
        }

        private void ProgramKoduEventleriniBagla()
        {
            // Replaces the designer's placeholder text with the real program code before the
            // handlers are attached.
            lblProgramKodu.Text = Utils.GetProgramKodu();
            pnlProgramKodu.MouseClick += ProgramKoduTiklaninca;
            lblProgramKodu.MouseClick += ProgramKoduTiklaninca;
            lblLegendProgramKodu.MouseClick += ProgramKoduTiklaninca;
            pnlProgramKodu.DoubleClick += Kopyala_Click;
            lblProgramKodu.DoubleClick += Kopyala_Click;
            lblLegendProgramKodu.DoubleClick += Kopyala_Click;
        }

        /// <summary>
        /// Only right clicks open the menu. The earlier menu is disposed first, so only one menu
        /// from this handler is kept at a time.
        /// </summary>
        private void ProgramKoduTiklaninca(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            _sagTikMenusu?.Dispose();
            var menu = _sagTikMenusu = new ContextMenuStrip();
            var kopyala = new ToolStripMenuItem("Kopyala");
            menu.Items.Add(kopyala);
            kopyala.Click += Kopyala_Click;
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// Shows the balloon in two steps: an empty call at offset 0,0, then the message for 3000
        /// ms at the label's horizontal middle and bottom edge, e.g. offset (72, 28) for a 145×28
        /// label.
        /// </summary>
        private void Kopyala_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblProgramKodu.Text);
            var tooltip = _kopyalandiIpucu ??= new ToolTip { IsBalloon = true, ToolTipTitle = @"Kopyalandı!", ToolTipIcon = ToolTipIcon.Info };
            tooltip.Show(string.Empty, lblProgramKodu, 0, 0);
            tooltip.Show("Program kodu panoya kopyalandı.", lblProgramKodu, lblProgramKodu.Width / 2, lblProgramKodu.Height, 3000);
        }

        private void btnGenel_Load(object sender, EventArgs e)
        {
        }

    }
}
