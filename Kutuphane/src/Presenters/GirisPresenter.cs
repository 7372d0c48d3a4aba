/*
 * Runs the login screen: startup checks (single copy, first setup with local server or client
 * connection, shared data folder, license), password check for the selected user, and switching
 * between a local Web API server and a remote one. Most state lives in Settings.Default, which
 * methods change and save at once, and in WebApi.Program.ConnectedAddress. Baslangic must run
 * before login because it can set Sabit.Lisans, show first setup or end the process.
 * SunucuyaBaglan and SunucuyaBaglantiyiKes run it again after changing the server target.
 */
using GenericParser;
using Kutuphane.Formlar;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using Kutuphane.Views;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using WebApi;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane.Presenters
{
    public class GirisPresenter
    {
        private readonly IGirisView view;
        /// <summary>
        /// Used only as a repository: KullanicilariGetir and the first-setup check read users
        /// through it.
        /// </summary>
        private readonly Entity<Kullanici> kullanici;

        public GirisPresenter(IGirisView view)
        {
            this.view = view ?? throw new ArgumentNullException(nameof(view));
            kullanici = new Kullanici();
        }

        /// <summary>
        /// The order matters: a second copy exits before the database is migrated or a server
        /// starts. Setup runs before the license check. OzellestirmeModuluVar is only ever set to
        /// true here, never cleared.
        /// </summary>
        public void Baslangic()
        {
            ZatenProgramCalisiyorKontrolu();
            IlkKurulumKontrolu();
            OrtakVeriTabaniKontrolu();
            LisansKontrolu();

            if (Sabit.ModulVarMi("Ozellestirme")) {
                Settings.Default.OzellestirmeModuluVar = true;
                Settings.Default.Save();
            }
        }

        public GirisSonucu GirisYap()
        {
            // Only the text before the first ';' of the decrypted stored password is compared,
            // exactly and case-sensitively. For example, a stored "abc;x" matches a typed "abc".
            if (Sifreleyici.Decrypt(view.SeciliKullanici.Sifre, Utils.Pw).Split(';')[0] != view.Sifre) return GirisSonucu.SifreYanlis;
            if (!Settings.Default.Aktif) {
                // AktifOlmusMu may set Aktif back to true from the remote table, but this attempt
                // still returns AktifDegil. The next attempt sees the new flag.
                AktifOlmusMu();
                Sabit.MesajGoster("Programınız deaktif.\nhttp://www.jalribex.com adresinden de destek alabilirsiniz.", Sabit.MesajTipi.Hata);
                return GirisSonucu.AktifDegil;
            }
            // The typed password is cleared only on success. The selected user then becomes the
            // shared active user.
            view.Sifre = string.Empty;
            Kullanici.AktifKullanici = view.SeciliKullanici;

            InternetDatabase.Write("INSERT INTO giris (programkod) values ('" + Utils.GetProgramKodu() + "')");

            return GirisSonucu.Basarili;
        }

        public bool SunucuyaBaglan()
        {
            string[] adres = view.BaglanilacakSunucuAdresi.Split(':');
            if (adres.Length != 2 ||
                !IPAddress.TryParse(adres[0], out _) ||
                !int.TryParse(adres[1], out _)) return false;
            string yeniSunucuAdresi = "http://" + view.BaglanilacakSunucuAdresi + "/";
            // The old values are kept so the catch block can restore them if the probe fails.
            string eskiSunucuAdresi = Settings.Default.WebApiAdresi;
            string eskiBaglantiAdresi = WebApi.Program.ConnectedAddress;
            bool eskiSunucuDurumu = Settings.Default.WebApiSunucusuMu;

            Settings.Default.WebApiSunucusuMu = false;
            Settings.Default.WebApiAdresi = yeniSunucuAdresi;
            Settings.Default.Save();
            // The probe below sends its request to ConnectedAddress, so it must be set first.
            WebApi.Program.ConnectedAddress = yeniSunucuAdresi;

            try {
                //Test amaçlı Kitap GetById(-1), veritabanında bu id ile kitap yok
                _ = new Kitap().GetById(-1);
                // Startup runs again against the new server. It is inside the try, so a failure
                // here also rolls back to the old address.
                Baslangic();
                return true;
            }
            catch (Exception e) {
                WebApi.Program.ConnectedAddress = eskiBaglantiAdresi;

                Settings.Default.WebApiSunucusuMu = eskiSunucuDurumu;
                Settings.Default.WebApiAdresi = eskiSunucuAdresi;
                Settings.Default.Save();

                Logger.Error(e);
                Sabit.MesajGoster("Sunucu adresi yanlış veya sunucu çalışır durumda değil!", Sabit.MesajTipi.Hata);
                return false;
            }
        }


        /// <summary>
        /// The address is cleared and startup runs again, so IlkKurulumKontrolu chooses server or
        /// client from the cleared settings.
        /// </summary>
        public void SunucuyaBaglantiyiKes()
        {
            Settings.Default.WebApiSunucusuMu = false;
            Settings.Default.WebApiAdresi = string.Empty;
            Settings.Default.Save();

            Baslangic();
        }

        /// <summary>
        /// Each call queries again; nothing is cached.
        /// </summary>
        public IEnumerable<Kullanici> KullanicilariGetir()=> kullanici.Get();

        public void GeriBildirimGonder(bool isSifremiUnuttum)
        {
            // The active user is set even before login when one is selected in the view.
            if (view.SeciliKullanici != null) Kullanici.AktifKullanici = view.SeciliKullanici;

            Logger.Info("Geribildirim tıklandı");
            // In forgot-password mode the form opens with a fixed title and four false flags.
            using (GeriBildirim geriBildirim = isSifremiUnuttum ? new GeriBildirim("Şifremi Unuttum", false, false, false, false) : new GeriBildirim())
                geriBildirim.ShowDialog();
        }

        public void LisansFormunuAc()
        {
            Logger.Info("Lisans tıklandı");
            using (LisansKontrol lisansKontrol = new LisansKontrol())
                lisansKontrol.ShowDialog();
        }

        public void AyarlariSifirla()
        {
            // Choosing No leaves everything unchanged. Reset followed by Save persists the
            // defaults for every user setting. The running server connection is not touched here.
            if (MessageBox.Show("Kütüphane kayıtlarınız ve lisans dosyanızda bir değişiklik olmayacak.Sadece kişisel ayarlarınız varsayılan ayarlarımıza geri döndürülecektir.Bu seçenek programda hata almanız durumunda faydalı olabilir.\nAyarlarınızın sıfırlanmasına istediğinize emin misiniz?", "Ayarlar Sıfırlansın mı?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            Settings.Default.Reset();
            Settings.Default.Save();
            Sabit.MesajGoster("Ayarlarınız sıfırlandı!", Sabit.MesajTipi.Basarili);
        }

        public void HakkindayiAc()
        {
            // The form is shown modeless and is not disposed here.
            Hakkinda form = new Hakkinda();
            form.Show();
        }

        public void GuncellemeKontroluYap()
        {
            using (Guncelle guncelle = new Guncelle())
                switch (guncelle.GuncellemeVarMi().Item1) {
                    case Guncelle.GuncellemeSonucu.GuncellemeVar:
                        guncelle.ShowDialog();
                        break;
                    case Guncelle.GuncellemeSonucu.Hata:
                        Sabit.MesajGoster("Güncelleme kontrol edilemedi. İnternet bağlantınızı kontrol edin.", Sabit.MesajTipi.Hata);
                        break;
                    default:
                        Sabit.MesajGoster("Welmefen Kütüphane Takip Programı'nın güncel versiyonunu kullanıyorsunuz", Sabit.MesajTipi.Basarili);
                        break;
                }
        }

        public void OrtakVeritabaninaGec()
        {
            if (!Sabit.ModulVarMi("CokluKullanici"))
            {
                Sabit.MesajGoster("Çoklu Kullanıcı Modülü bulunmadığı için bu ayar yapılandırılamadı. Lütfen aktifleştirmek için modülü jalribex.com adresinden satın alın.", Sabit.MesajTipi.Uyari);
                return;
            }
            // The flag only takes effect at the next launch, so the process exits right after
            // saving it.
            Settings.Default.OrtakAppData = true;
            Settings.Default.Save();
            Sabit.MesajGoster("Ortak veritabanına geçiş yapıldı. Program kapatılacak. Yazılımı tekrar çalıştırın.", Sabit.MesajTipi.Basarili);
            Environment.Exit(0);
        }

        public void AgPaylasimAyarlariniAc()
        {
            using (AgPaylasimiAyarlari ayarlar = new AgPaylasimiAyarlari())
                ayarlar.ShowDialog();
        }

        public void SunucuAyarlariniSifirla()
        {
            Settings.Default.WebApiAdresi = string.Empty;
            Settings.Default.WebApiSunucusuMu = false;
            // The port's default is read from the settings property metadata and converted with
            // Convert.ToInt32.
            Settings.Default.ServerPortu = Convert.ToInt32(Settings.Default.Properties[nameof(Settings.ServerPortu)].DefaultValue);
            Settings.Default.Save();
            view.BaglanilacakSunucuAdresi = string.Empty;
            SunucuyuYenidenBaslat();
        }

        public void SunucuyuYenidenBaslat()
        {
            // The current server is stopped first. If client mode is off, or the client connection
            // fails, a local server is started instead.
            WebApiManager.StopServer();
            if (WebApiManager.IsClient && WebApiManager.ConnectClient())
            {
                view.BaglanilacakSunucuAdresi = Settings.Default.WebApiAdresi;
            }
            else
            {
                WebApiManager.StartServer();
            }
        }

        #region Baslangic
        private void IlkKurulumKontrolu()
        {
            // The data location is set, then the database migrated, then a server or client
            // connection made. ConnectClient is tried only when IsClient is true.
            WebApiManager.SetAppData();
            Database.Migrate();

            if (!WebApiManager.IsClient || !WebApiManager.ConnectClient() )
            {
                WebApiManager.StartServer();
            }

            // First setup opens if the database file is missing, or there are no users, or there
            // are no Tanim rows. The || short-circuits, so no query runs when the file is missing.
            // The view is hidden after the dialog closes.
            if (!File.Exists(Path.Combine(Sabit.AppDataKonum, "Veri", "tkt.db")) || !kullanici.Get().Any() || !new Tanim().Get().Any()) {
                Logger.Info("İlk kurulum açıldı");
                using (IlkKurulum ilkKurulum = new IlkKurulum()) {
                    ilkKurulum.ShowDialog();
                    view.Gizle();
                }
            }
        }

        private void ZatenProgramCalisiyorKontrolu()
        {
            // Processes with this executable's name are counted, including this one. So more than
            // one means another copy is running, and this one exits with code 0.
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Length > 1)
            {
                Sabit.MesajGoster("Jalribex kütüphane programı zaten çalışıyor. Bir bilgisayarda yalnızca bir kütüphane programı çalıştırabilirsiniz. Lütfen önce diğer programı kapatın.", Sabit.MesajTipi.Hata);
                Logger.Error("Başka bir kütüphane programı çalıştırılabilir dosyası zaten açıktı, program kapatıldı.");
                Environment.Exit(0);
            }
        }

        private void OrtakVeriTabaniKontrolu()
        {
            // If the shared flag is set but the common data folder is missing, the flag is cleared
            // and the process exits. The next launch starts without the shared location.
            if (Settings.Default.OrtakAppData && !Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "Welmefen Kütüphane Takip", "Veri")))
            {
                Settings.Default.OrtakAppData = false;
                Settings.Default.Save();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// A null license only sets a warning and leaves Sabit.Lisans unset. For a paid license,
        /// negative KalanGun stops here. Sabit.Lisans is set only on Basarili. A blacklisted
        /// license saves Aktif as false, so GirisYap then returns AktifDegil.
        /// </summary>
        public void LisansKontrolu()
        {
            Lisans lisans = Parser.Check();
            if (lisans == null)
            {
                view.UyariMesaji = "Lisans kontrolünde sorun oluştu programı kapatıp açmayı deneyin.";
                return;
            }
            if (lisans is Paid)
            {
                Logger.Info($"Paid Lisans Durumu: {lisans.Durum}");
                if ((lisans?.KalanGun ?? -1) < 0)
                {
                    view.UyariMesaji = "Lisans süreniz sona erdi. Programı çalıştırmak için lisansınızı etkinleştirlemisiniz.";
                    Logger.Warn("Lisans süresi sona ermiş");
                    return;
                }

                switch (lisans.Durum)
                {
                    case Durum.Basarili:
                        Sabit.Lisans = lisans;
                        break;
                    case Durum.SaatDegistirilmis:
                        Logger.Warn("Saat değiştirilmiş");
                        view.UyariMesaji = "Sistem saatinde değişiklik tespit edildi. Giriş yapabilmek için saatinizi ileri almalısınız.";
                        break;
                    case Durum.LisansHatali:
                        Logger.Warn("Lisans Hatalı");
                        view.UyariMesaji = "Lisansınızda bir sorun var yeniden yükleyin veya bizimle iletişime geçin";
                        break;
                    case Durum.KaramListeyeEklenmis:
                        Logger.Warn("Karalisteye alındı");
                        view.UyariMesaji = "Lisansınız karalistede olduğu için giriş yapamazsınız.";
                        Settings.Default.Aktif = false;
                        Settings.Default.Save();
                        break;
                }
            }
            else
            {
                Logger.Info($"Deneme Lisans Durumu: {lisans.Durum}");
                if ((lisans?.KalanGun ?? -1) < 0)
                {
                    view.UyariMesaji = "Deneme sürümünüz sona erdi. Programı çalıştırmak için lisansınızı etkinleştirlemisiniz.";
                    Logger.Warn("Deneme süresi sona ermiş");
                }
                else
                {
                    // The remaining-days message is set first, for example 5 gives "...bitmesine 5
                    // gün kaldı...". SaatDegistirilmis and LisansHatali overwrite it. Basarili
                    // keeps it and also sets Sabit.Lisans.
                    view.UyariMesaji = $"Ücretsiz deneme sürümünüzün bitmesine {lisans.KalanGun} gün kaldı. Lisansınızı etkinleştirmek ister misiniz?";
                    switch (lisans.Durum) {
                        case Durum.Basarili:
                            Sabit.Lisans = lisans;
                            break;
                        case Durum.SaatDegistirilmis:
                            Logger.Warn("Saat değiştirilmiş");
                            view.UyariMesaji = "Sistem ayarlarında değişiklik tespit edildi. Programı çalıştırmak için lisansınızı etkinleştirmelisiniz.";
                            break;
                        case Durum.LisansHatali:
                            Logger.Warn("Lisans Hatalı");
                            view.UyariMesaji = "Lisansınızda bir sorun var yeniden yükleyin veya bizimle iletişime geçin";
                            break;
                    }
                }
            }
        }

        private void AktifOlmusMu()
        {
            // The first column of the first row is read. A null or empty value, which is what
            // DBNull.ToString() gives, marks the program active again. If no row comes back,
            // Rows[0] throws into GirisYap.
            if (string.IsNullOrEmpty(InternetDatabase.Read("SELECT aktifdegil FROM tanim WHERE programkod=" + Utils.GetProgramKodu() + " LIMIT 1").Rows[0][0].ToString()))
            {
                Settings.Default.Aktif = true;
                Settings.Default.Save();
                Logger.Warn("Program aktif hale getirildi");
            }
        }
        #endregion

        /// <summary>
        /// GirisYap returns Basarili, SifreYanlis or AktifDegil.
        /// </summary>
        public enum GirisSonucu
        {
            Basarili,
            SifreYanlis,
            AktifDegil,
            Diger
        }
    }
}
