/*
 * Checks a remote version table for a newer release and, if the user asks, downloads an update
 * executable into the temp folder and runs it. On load, GuncellemeVarMi runs once and fills the
 * version label and release notes. The install button shows the progress panel and starts the
 * timer. The timer's first tick starts an asynchronous download, whose progress events drive the
 * bar and label. On completion the downloaded file is started and the process exits, or an error
 * message is shown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Kutuphane.Siniflar;

namespace Kutuphane.Formlar;

public partial class Guncelle : Form
{
    /// <summary>
    /// The download target and the file that gets executed. It is the temp path plus a fixed name,
    /// so each update overwrites the same file.
    /// </summary>
    private readonly string _destPath = Path.GetTempPath() + "tktguncel.exe";
    /// <summary>
    /// Source address read from the GuncellemeAdresi app setting, with a built-in fallback when the
    /// key is absent.
    /// </summary>
    private readonly string _guncelDosya = System.Configuration.ConfigurationManager.AppSettings["GuncellemeAdresi"] ?? "http://www.updates.example/indir/tktguncel.exe";

    private string _dosyaAdi;

    public Guncelle()
    {
        InitializeComponent();
        Icon = Sabit._Icon;
        Text = Sabit.ProgramBasligi + " Güncelle";
    }

    public Tuple<GuncellemeSonucu, string, string> GuncellemeVarMi()
    {
        // "-1" marks "no row read", so an empty table is reported as Hata.
        var sonuc = "-1";
        var yenilenenler = string.Empty;
        GuncellemeSonucu dondurulecek;
        try
        {
            var dtSonuc = WebApi.DAL.InternetDatabase.Read("SELECT surum,aciklama FROM surum");
            if (dtSonuc.Rows.Count > 0)
            {
                sonuc = dtSonuc.Rows[0][0].ToString();
                yenilenenler = dtSonuc.Rows[0][1].ToString();
            }

            // A remote value that is not a decimal makes Convert.ToDecimal throw, which lands in
            // the catch as Hata.
            if (Convert.ToDecimal(sonuc) > Convert.ToDecimal(Program.Surum))
                dondurulecek = GuncellemeSonucu.GuncellemeVar;
            else if (sonuc == "-1")
                dondurulecek = GuncellemeSonucu.Hata;
            else
                dondurulecek = GuncellemeSonucu.Guncel;
        }
        catch
        {
            dondurulecek = GuncellemeSonucu.Hata;
        }

        return new Tuple<GuncellemeSonucu, string, string>(dondurulecek, sonuc, yenilenenler);
    }

    private void Guncelle_Load(object sender, EventArgs e)
    {
        panel1.Visible = false;
        var sonuc = GuncellemeVarMi();
        lblSurum.Text = sonuc.Item2;
        rchYenilikler.Text = sonuc.Item3;
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
        // Disabling first makes this handler run only once.
        timer1.Enabled = false;
        var webClient = new WebClient();
        webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
        webClient.DownloadProgressChanged += WebClient_DownloadProgressChanged;
        webClient.DownloadFileAsync(new Uri(_guncelDosya), _destPath);
        // Keeps the text after the last '/' for display. For example, ".../indir/x.exe" gives
        // "x.exe". With no '/', LastIndexOf returns -1 and Remove(0, 0) keeps the whole string.
        var sonEgikCizgi = _guncelDosya.LastIndexOf('/');
        _dosyaAdi = _guncelDosya.Remove(0, sonEgikCizgi + 1);
        _dosyaAdi = _dosyaAdi.Trim();
    }

    private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
        progressBar1.Value = e.ProgressPercentage;
        lblYuzde.Text = _dosyaAdi + " (%" + e.ProgressPercentage + ")";
    }

    private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
        try
        {
            // A failed or cancelled download leaves no file to run: the message below is shown.
            if (e.Error != null || e.Cancelled)
                throw e.Error ?? new OperationCanceledException();
            lblYuzde.Text = "Tamamlandı";
            System.Diagnostics.Process.Start(_destPath);
            Environment.Exit(0);
        }
        catch (Exception)
        {
            Sabit.MesajGoster(
                "İndirilen dosya çalıştırılamadı. Lütfen updates.example adresinden programı tekrar indirip kurun. Kütüphane verileriniz bu şekilde de silinmeyecek ve güncelleme işlemi yapılmış olacaktır.",
                Sabit.MesajTipi.Hata);
        }
    }

    private void btnKapat_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnYeniSurum_Click(object sender, EventArgs e)
    {
        btnYeniSurum.Enabled = false;
        btnKapat.Enabled = false;
        panel1.Visible = true;
        Size = new System.Drawing.Size(466, 175);
        timer1.Start();
    }

    public enum GuncellemeSonucu
    {
        GuncellemeVar,
        Guncel,
        Hata
    }
}
