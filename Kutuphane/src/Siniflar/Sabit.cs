using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GenericParser;
using Kutuphane.Properties;

namespace Kutuphane.Siniflar
{
    public static class Sabit
    {
        public enum MesajTipi
        {
            Hata,
            Basarili,
            Uyari
        }

        /// <summary>
        /// Shows the messages of MesajGoster; a message box unless a test replaces it.
        /// </summary>
        public static Action<string, MesajTipi> MesajGosterici { get; set; } = (mesaj, tip) =>
            MessageBox.Show(mesaj, ProgramBasligi, MessageBoxButtons.OK,
                tip == MesajTipi.Hata ? MessageBoxIcon.Error : tip == MesajTipi.Uyari ? MessageBoxIcon.Warning : MessageBoxIcon.Information);

        public static void MesajGoster(string mesaj, MesajTipi tip) => MesajGosterici(mesaj, tip);

        /// <summary>
        /// The licence that GirisPresenter.LisansKontrolu accepted; null keeps the login locked.
        /// </summary>
        public static Lisans Lisans { get; set; }

        public static bool ModulVarMi(string modul) => Lisans is Paid paid && paid.Moduller.Contains(modul);

        private static string _appDataKonum;

        public static string AppDataKonum
        {
            get => _appDataKonum ?? Path.Combine(Environment.GetFolderPath(Settings.Default.OrtakAppData
                ? Environment.SpecialFolder.CommonApplicationData
                : Environment.SpecialFolder.ApplicationData), "Welmefen Kütüphane Takip");
            set => _appDataKonum = value;
        }

        public static Icon _Icon { get; set; } = SystemIcons.Application;

        public static string ProgramBasligi { get; set; } = "Kütüphane Takip Programı";

        /// <summary>
        /// Gives a small dialog built in code the program's title, icon and fixed, self-sizing look.
        /// </summary>
        public static void DiyalogHazirla(Form form, string baslik)
        {
            form.Text = baslik;
            form.Icon = _Icon;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            form.Font = new Font("Segoe UI", 9F);
        }
    }
}
