/*
 * Runs the login window as the view for GirisPresenter: the presenter does the work, and the form
 * reads and writes its controls through the IGirisView properties. On load it runs the presenter's
 * startup step, enables login only when Sabit.Lisans is set, fills the user list, applies optional
 * branding, and restores an earlier server connection when running as a client. A login click asks
 * the presenter for a result and either opens AnaForm or marks the password box. The form has no
 * border, so pressing the left button on it or on the wired controls drags the window.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Media;
using System.Windows.Forms;
using Kutuphane.Siniflar;
using Kutuphane.Views;
using Kutuphane.Presenters;
using WebApi.Entities;
using WebApi;

namespace Kutuphane.Formlar
{
    public partial class Giris : Form, IGirisView
    {
        /// <summary>
        /// Built after InitializeComponent because it takes the form; it marks txtSifre on a wrong
        /// password and is cleared again in txtSifre_TextChanged.
        /// </summary>
        ErrorCatcher ErrorCatcher;
        public GirisPresenter Presenter { get; set; }
        public Kullanici SeciliKullanici
        {
            get
            {
                // The "as" cast gives null when nothing is selected or the item is not a
                // Kullanici.
                return cboxKadi.SelectedItem as Kullanici;
            }
            set
            {
                cboxKadi.SelectedItem = value;
            }
        }

        public string Sifre
        {
            get
            {
                return txtSifre.Text;
            }
            set
            {
                txtSifre.Text = value;
            }
        }

        public string UyariMesaji
        {
            get
            {
                return lblDeneme.Text;
            }
            set
            {
                // Any assignment, even an empty string, shows the warning strip that the designer
                // starts hidden; reading the text does not change visibility.
                panel1.Visible = true;
                lblDeneme.Text = value;
            }
        }

        public string BaglanilacakSunucuAdresi
        {
            get
            {
                return txtSunucuAdresi.Text;
            }
            set
            {
                txtSunucuAdresi.Text = value;
            }
        }

        public void Gizle()
        {
            this.Hide();

        }

        /// <summary>
        /// Presenter is assigned before InitializeComponent, so any view property read at that
        /// moment would hit null controls. ErrorCatcher and the click wiring need the controls, so
        /// they come after it.
        /// </summary>
        public Giris()
        {
            Presenter = new GirisPresenter(this);
            
            InitializeComponent();
            ErrorCatcher = new ErrorCatcher(this);
            BasitTiklamaOlaylariniBagla();
            lblCopyright.Text = string.Format("© 2015 - {0} jalribex.com", DateTime.Now.Year);

            // TabStop false keeps Tab focus off the button, and Enter still triggers it because it
            // is the AcceptButton; the zero-alpha border colour hides the flat border.
            btnGiris.TabStop = false;
            btnGiris.FlatAppearance.BorderSize = 0;
            btnGiris.FlatAppearance.BorderColor = Color.FromArgb(0, 255, 255, 255);

            // If the customisation module is enabled, OzellestirmeKontrolu later overwrites both
            // this title and the label, so the version suffix is lost.
            this.Text += Program.Surum;
            lblJalribexKutuphaneProgrami.Text += "v" + Program.Surum;
        }

        

        /// <summary>
        /// Each call adds handlers again; calling this twice would make every click run its action
        /// twice.
        /// </summary>
        public void BasitTiklamaOlaylariniBagla()
        {
            jalribexcomaGitToolStripMenuItem.Click += (s, e) =>
            {
                Logger.Info("Jalribex.com tıklandı");
                Process.Start("https://www.jalribex.com/");
            };

            lnkKullanimKosullari.LinkClicked += (s, e) =>
            {
                Logger.Info("Kullanım koşulları tıklandı");
                Process.Start("http://www.jalribex.com/kullanim-kosullari");
            };

            lnkGizlilikPolitikasi.LinkClicked += (s, e) =>
            {
                Logger.Info("Gizlilik politikası tıklandı");
                Process.Start("http://www.jalribex.com/gizlilik-politikasi");
            };

            tsSunucuyuYenidenBaslat.Click += (s, e) =>
            {
                Presenter.SunucuyuYenidenBaslat();
                // The balloon is shown with a 1000 ms timeout once the presenter call returns,
                // whatever the outcome was.
                notifyIcon.ShowBalloonTip(1000, "Yeniden Başlatıldı", "Sunucu yeniden başlatıldı.", ToolTipIcon.Info);
            };

            tsSunucuAyarlariniSifirla.Click += (s, e) =>
            {
                Presenter.SunucuAyarlariniSifirla();
                notifyIcon.ShowBalloonTip(1000, "Sunucu Ayarları Sıfırlandı", "Sunucu ayarları sıfırlandı.", ToolTipIcon.Info);
            };

            lblSifre.LinkClicked += (s, e) =>
            {
                // The true argument separates this forgot-password route from the menu's feedback
                // entry, which passes false.
                Presenter.GeriBildirimGonder(true);
            };

            ayarlarıSıfırlaVerileriDeğilToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.AyarlariSifirla();
            };

            hakkindaToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.HakkindayiAc();
            };
            geriBildirimYapToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.GeriBildirimGonder(false);
            };
            lisansAyarlarıToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.LisansFormunuAc();
            };
            toolStripMenuItem3.Click += (s, e) =>
            {
                // The tray menu's close item exits the whole application, while btnKapat below
                // only closes this form.
                Application.Exit();
            };

            güncellemeKontrolüYapToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.GuncellemeKontroluYap();
            };

            btnEtkinlestir.Click += (s, e) =>
            {
                Presenter.LisansFormunuAc();
            };

            ağPaylaşımıAyarlarıToolStripMenuItem.Click += (s, e) =>
            {
                Presenter.AgPaylasimAyarlariniAc();
            };

            tsAgPaylasimiAyarlari.Click += (s, e) =>
            {
                Presenter.AgPaylasimAyarlariniAc();
            };

            btnKapat.Click += (s, e) =>
            {
                Close();
            };
        }

        private void Giris_Load(object sender, EventArgs e)
        {
            // Login stays disabled while Presenter.Baslangic runs. It is enabled afterwards only
            // if a licence object exists.
            btnGiris.Enabled = false;
            Presenter.Baslangic();
            btnGiris.Enabled = Sabit.Lisans != null ? true : false;

            KullaniciAdlariniDoldur();
            OzellestirmeKontrolu();

            // Because of the short-circuit, ConnectClient is only attempted in client mode. On
            // success the toggle is shown as connected, with the address from settings.
            if (WebApiManager.IsClient && WebApiManager.ConnectClient())
            {
                txtSunucuAdresi.Text = Kutuphane.Properties.Settings.Default.WebApiAdresi;
                btnSunucuyaBaglan.Checked = true;
                btnSunucuyaBaglan.Text = "Bağlantıyı Kes";
            }

        }

        private void btnGiris_Click(object sender, EventArgs e)
        {

            // The licence is checked again here because Giris_Load may have enabled the button
            // before the licence changed.
            if (Sabit.Lisans == null)
            {
                Sabit.MesajGoster("Lisans ile ilgili bir hata var. Program açılamadı.", Sabit.MesajTipi.Hata);
                Logger.Error("Lisans null olduğu için program açılamadı");
                return;
            }
            Logger.Info("Giriş tıklandı");
            try
            {
                // Results other than the two handled cases fall through with no action.
                switch (Presenter.GirisYap())
                {
                    case GirisPresenter.GirisSonucu.Basarili:
                        // The login form is only hidden, so it stays alive while AnaForm, which
                        // receives it, is open.
                        AnaForm anaForm = new AnaForm(this); // Ana sayfaya yönlendir
                        this.Hide(); //kendi sayfasını gizle
                        anaForm.Show(); //ana sayfayı aç
                        break;
                    case GirisPresenter.GirisSonucu.SifreYanlis:
                        ErrorCatcher.Catch(txtSifre, true, "Girdiğiniz şifre doğru değildi");
                        if (ErrorCatcher.HasErrors(this.Controls))
                        {
                            // MistyRose also acts as the marker that txtSifre_TextChanged checks
                            // before clearing the error.
                            txtSifre.BackColor = Color.MistyRose;
                            Logger.Warn("[" + cboxKadi.SelectedItem.ToString() + "] Yanlış şifre girdi");
                        }
                        break;
                } 
            }
            catch (Exception er)
            {
                Sabit.MesajGoster("Giriş yapılamadı. Hata detayları log dosyasına kaydedildi. Lütfen sorunun çözümü için jalribex.com üzerinden iletişime geçin.\nSağ üst menüden ayarları sıfırlayıp tekrar giriş yapmayı deneyebilirsiniz.\n" + er.Message, Sabit.MesajTipi.Hata);
                Logger.Error("Giriş yapılamadı", er);
            }
        }

        private void btnSunucuyaBaglan_Click_1(object sender, EventArgs e)
        {
            // Checked is read as the state the user just switched to: checked means connect,
            // unchecked means disconnect.
            if (btnSunucuyaBaglan.Checked)
            {
                bool result = Presenter.SunucuyaBaglan();
                btnSunucuyaBaglan.Text = result ? "Bağlantıyı Kes" : "Bağlan";
                // After a failed connect the toggle returns to unchecked, so it always reflects
                // whether a connection was made.
                btnSunucuyaBaglan.Checked = result;

                if (result)
                {
                    Sabit.MesajGoster("Sunucu bağlantısı kuruldu. Değişikliklerin etkinleşmesi için programı yeniden başlatın.", Sabit.MesajTipi.Basarili);
                }
                else
                {
                    Sabit.MesajGoster("Sunucu bağlantısı kurulamadı, girdiğiniz adresi kontrol edin veya güvenlik duvarınızın sunucuya bağlanmanıza izin verdiğine emin olun", Sabit.MesajTipi.Hata);
                }
            }
            else
            {
                Presenter.SunucuyaBaglantiyiKes();
                btnSunucuyaBaglan.Text = "Bağlan";
                btnSunucuyaBaglan.Checked = false;

                Sabit.MesajGoster("Sunucu bağlantısı kesildi. Değişikliklerin etkinleşmesi için programı yeniden başlatın.", Sabit.MesajTipi.Basarili);
            }
        }

        /// <summary>
        /// Applies the optional branding: logo, icon and title. Every step is skipped unless the
        /// settings flag is on, and errors are only logged, so the login screen still opens.
        /// </summary>
        private void OzellestirmeKontrolu()
        {
            try
            {
                if (!Properties.Settings.Default.OzellestirmeModuluVar)
                {
                    return;
                }
                if (File.Exists(Path.Combine(Sabit.AppDataKonum, "Resim", "Logo", "logo.png")))
                {

                    // The bitmap is cloned before the stream and the original bitmap are disposed.
                    // A GDI+ bitmap needs its source stream open, and the clone breaks that link
                    // so logo.png is not held open.
                    using (FileStream fs = new FileStream(Path.Combine(Sabit.AppDataKonum, "Resim", "Logo", "logo.png"), FileMode.Open))
                    {
                        using (var bitmap = new Bitmap(fs))
                            pboxLogo.Image = (Bitmap)bitmap.Clone();
                    }
                }

                if (File.Exists(Path.Combine(Sabit.AppDataKonum, "Resim", "Logo", "icon.ico")))
                {
                    Sabit._Icon = this.Icon = Icon.ExtractAssociatedIcon(Path.Combine(Sabit.AppDataKonum, "Resim", "Logo", "icon.ico"));
                }
                
                this.Text = lblJalribexKutuphaneProgrami.Text = Sabit.ProgramBasligi = Properties.Settings.Default.ProgramBasligi;
            }
            catch (Exception er)
            {
                Logger.Error("Özelleştime kontrolü sırasında hata", er);
            }
        }
        public void KullaniciAdlariniDoldur()
        {
            try
            {
                // ValueMember must be set before DataSource so that SelectedValue matches on user
                // Id.
                cboxKadi.ValueMember = "Id";
                cboxKadi.DisplayMember = "Ad";
                cboxKadi.DataSource = Presenter.KullanicilariGetir();

                if (cboxKadi.Items.Count > 0)
                {
                    // The saved default user Id is applied only when it is zero or more; -1 leaves
                    // the selection to the binding.
                    int secilecekOlan = Convert.ToInt32(Properties.Settings.Default.VarsayilanKullanici);
                    if (secilecekOlan > -1)
                    {
                        cboxKadi.SelectedValue = secilecekOlan;
                    }

                    // If the saved Id leaves SelectedValue null (for example an Id of 5 with no
                    // such user), or the saved Id is 1, the first user in the list is selected.
                    if ((cboxKadi.SelectedValue == null) || secilecekOlan == 1)
                    {
                        cboxKadi.SelectedItem = cboxKadi.Items[0];
                    }
                }
            }
            catch (Exception er)
            {
                Sabit.MesajGoster("Lütfen tekrar deneyin. Eğer sorununuz devam ediyorsa sistem yöneticisine başvurmayı deneyin.\n\nAyrıca http://www.jalribex.com adresinden de destek alabilirsiniz.\n\n" + er.Message, Sabit.MesajTipi.Hata);
                Logger.Error("Kullanıcı isimleri doldurulamadı", er);
            }
        }

        private void btnMenuAc_Click(object sender, EventArgs e)
        {
            // Opens the menu at the label's bottom-right corner, using an offset of its width and
            // height relative to the label.
            ctxMenuGiris.Show(btnMenuAc, btnMenuAc.Width, btnMenuAc.Height);
        }

        private void txtSifre_TextChanged(object sender, EventArgs e)
        {
            // Clearing happens only while the error colour is set, so normal typing does not call
            // ErrorCatcher.
            if (txtSifre.BackColor == Color.MistyRose)
            {
                ErrorCatcher.Clear(txtSifre);
                txtSifre.BackColor = SystemColors.Window;
            }
        }

        private void Giris_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing mouse capture and then sending a non-client left-button-down with the
                // caption hit-test makes Windows start a title-bar drag of this borderless form.
                NativeMethods.ReleaseCapture();
                NativeMethods.SendMessage(this.Handle, NativeMethods._WM_NCLBUTTONDOWN, NativeMethods._HT_CAPTION, 0);
            }
        }
    }
}
