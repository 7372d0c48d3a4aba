using Kutuphane.Properties;
using Kutuphane.Siniflar;

namespace Kutuphane.Formlar
{
    partial class Ayarlar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ayarlar));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            pnlProgramKodu = new System.Windows.Forms.Panel();
            lblProgramKodu = new System.Windows.Forms.Label();
            lblLegendProgramKodu = new System.Windows.Forms.Label();
            pnlKapsayici = new System.Windows.Forms.Panel();
            btnTamam = new System.Windows.Forms.Button();
            btnIptal = new System.Windows.Forms.Button();
            tmrYanSon = new System.Windows.Forms.Timer(components);
            btnKurum = new UiPanelDugmesi();
            btnVeritabani = new UiPanelDugmesi();
            btnBarkod = new UiPanelDugmesi();
            btnUye = new UiPanelDugmesi();
            btnKitap = new UiPanelDugmesi();
            btnIslem = new UiPanelDugmesi();
            btnGenel = new UiPanelDugmesi();
            ayarUiGenel1 = new Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiGenel();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            pnlProgramKodu.SuspendLayout();
            pnlKapsayici.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel1.Controls.Add(pnlProgramKodu);
            splitContainer1.Panel1.Controls.Add(btnKurum);
            splitContainer1.Panel1.Controls.Add(btnVeritabani);
            splitContainer1.Panel1.Controls.Add(btnBarkod);
            splitContainer1.Panel1.Controls.Add(btnUye);
            splitContainer1.Panel1.Controls.Add(btnKitap);
            splitContainer1.Panel1.Controls.Add(btnIslem);
            splitContainer1.Panel1.Controls.Add(btnGenel);
            splitContainer1.Panel1MinSize = 130;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel2.Controls.Add(ayarUiGenel1);
            splitContainer1.Panel2MinSize = 470;
            splitContainer1.Size = new System.Drawing.Size(666, 378);
            splitContainer1.SplitterDistance = 147;
            splitContainer1.TabIndex = 0;
            // 
            // pnlProgramKodu
            // 
            pnlProgramKodu.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlProgramKodu.Controls.Add(lblProgramKodu);
            pnlProgramKodu.Controls.Add(lblLegendProgramKodu);
            pnlProgramKodu.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlProgramKodu.Location = new System.Drawing.Point(0, 333);
            pnlProgramKodu.Name = "pnlProgramKodu";
            pnlProgramKodu.Size = new System.Drawing.Size(145, 43);
            pnlProgramKodu.TabIndex = 4;
            // 
            // lblProgramKodu
            // 
            lblProgramKodu.Dock = System.Windows.Forms.DockStyle.Fill;
            lblProgramKodu.Font = new System.Drawing.Font("Segoe UI", 12F);
            lblProgramKodu.Location = new System.Drawing.Point(0, 15);
            lblProgramKodu.Name = "lblProgramKodu";
            lblProgramKodu.Size = new System.Drawing.Size(145, 28);
            lblProgramKodu.TabIndex = 2;
            lblProgramKodu.Text = "987987654";
            lblProgramKodu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLegendProgramKodu
            // 
            lblLegendProgramKodu.Dock = System.Windows.Forms.DockStyle.Top;
            lblLegendProgramKodu.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            lblLegendProgramKodu.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            lblLegendProgramKodu.Location = new System.Drawing.Point(0, 0);
            lblLegendProgramKodu.Name = "lblLegendProgramKodu";
            lblLegendProgramKodu.Size = new System.Drawing.Size(145, 15);
            lblLegendProgramKodu.TabIndex = 1;
            lblLegendProgramKodu.Text = "program kodu";
            lblLegendProgramKodu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlKapsayici
            // 
            pnlKapsayici.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlKapsayici.Controls.Add(splitContainer1);
            pnlKapsayici.Location = new System.Drawing.Point(10, 7);
            pnlKapsayici.Name = "pnlKapsayici";
            pnlKapsayici.Size = new System.Drawing.Size(666, 378);
            pnlKapsayici.TabIndex = 1;
            // 
            // btnTamam
            // 
            btnTamam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnTamam.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnTamam.Location = new System.Drawing.Point(520, 391);
            btnTamam.Name = "btnTamam";
            btnTamam.Size = new System.Drawing.Size(75, 23);
            btnTamam.TabIndex = 2;
            btnTamam.Text = "Tamam";
            btnTamam.UseVisualStyleBackColor = true;
            btnTamam.Click += btnTamam_Click;
            // 
            // btnIptal
            // 
            btnIptal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnIptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnIptal.Location = new System.Drawing.Point(601, 391);
            btnIptal.Name = "btnIptal";
            btnIptal.Size = new System.Drawing.Size(75, 23);
            btnIptal.TabIndex = 3;
            btnIptal.Text = "İptal";
            btnIptal.UseVisualStyleBackColor = true;
            // 
            // tmrYanSon
            // 
            tmrYanSon.Interval = 50;
            // 
            // btnKurum
            // 
            btnKurum.Ad = "Kurum";
            btnKurum.Dock = System.Windows.Forms.DockStyle.Top;
            btnKurum.Location = new System.Drawing.Point(0, 132);
            btnKurum.Name = "btnKurum";
            btnKurum.Resim = Resources._299062___institution;
            btnKurum.ResimGorunur = true;
            btnKurum.Size = new System.Drawing.Size(145, 22);
            btnKurum.SorguCumlesi = null;
            btnKurum.TabIndex = 3;
            btnKurum.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnVeritabani
            // 
            btnVeritabani.Ad = "Veritabanı";
            btnVeritabani.Dock = System.Windows.Forms.DockStyle.Top;
            btnVeritabani.Location = new System.Drawing.Point(0, 110);
            btnVeritabani.Name = "btnVeritabani";
            btnVeritabani.Resim = Resources._299038___drive;
            btnVeritabani.ResimGorunur = true;
            btnVeritabani.Size = new System.Drawing.Size(145, 22);
            btnVeritabani.SorguCumlesi = null;
            btnVeritabani.TabIndex = 5;
            btnVeritabani.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnBarkod
            // 
            btnBarkod.Ad = "Barkod ve Arama";
            btnBarkod.Dock = System.Windows.Forms.DockStyle.Top;
            btnBarkod.Location = new System.Drawing.Point(0, 88);
            btnBarkod.Name = "btnBarkod";
            btnBarkod.Resim = Resources._299058___tag;
            btnBarkod.ResimGorunur = true;
            btnBarkod.Size = new System.Drawing.Size(145, 22);
            btnBarkod.SorguCumlesi = null;
            btnBarkod.TabIndex = 7;
            btnBarkod.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnUye
            // 
            btnUye.Ad = "Üye";
            btnUye.Dock = System.Windows.Forms.DockStyle.Top;
            btnUye.Location = new System.Drawing.Point(0, 66);
            btnUye.Name = "btnUye";
            btnUye.Resim = Resources._285648___group_user;
            btnUye.ResimGorunur = true;
            btnUye.Size = new System.Drawing.Size(145, 22);
            btnUye.SorguCumlesi = null;
            btnUye.TabIndex = 2;
            btnUye.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnKitap
            // 
            btnKitap.Ad = "Kitap";
            btnKitap.Dock = System.Windows.Forms.DockStyle.Top;
            btnKitap.Location = new System.Drawing.Point(0, 44);
            btnKitap.Name = "btnKitap";
            btnKitap.Resim = Resources._285636___book;
            btnKitap.ResimGorunur = true;
            btnKitap.Size = new System.Drawing.Size(145, 22);
            btnKitap.SorguCumlesi = null;
            btnKitap.TabIndex = 1;
            btnKitap.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnIslem
            // 
            btnIslem.Ad = "İşlem";
            btnIslem.Dock = System.Windows.Forms.DockStyle.Top;
            btnIslem.Location = new System.Drawing.Point(0, 22);
            btnIslem.Name = "btnIslem";
            btnIslem.Resim = Resources.islemler1;
            btnIslem.ResimGorunur = true;
            btnIslem.Size = new System.Drawing.Size(145, 22);
            btnIslem.SorguCumlesi = null;
            btnIslem.TabIndex = 6;
            btnIslem.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnGenel
            // 
            btnGenel.Ad = "Genel";
            btnGenel.Dock = System.Windows.Forms.DockStyle.Top;
            btnGenel.Location = new System.Drawing.Point(0, 0);
            btnGenel.Name = "btnGenel";
            btnGenel.Resim = Resources._285647___globe;
            btnGenel.ResimGorunur = true;
            btnGenel.Size = new System.Drawing.Size(145, 22);
            btnGenel.SorguCumlesi = null;
            btnGenel.TabIndex = 0;
            btnGenel.YaziFontu = new System.Drawing.Font("Arial", 9F);
            btnGenel.Load += btnGenel_Load;
            // 
            // ayarUiGenel1
            // 
            ayarUiGenel1.Dock = System.Windows.Forms.DockStyle.Fill;
            ayarUiGenel1.Location = new System.Drawing.Point(0, 0);
            ayarUiGenel1.Name = "ayarUiGenel1";
            ayarUiGenel1.Size = new System.Drawing.Size(513, 376);
            ayarUiGenel1.TabIndex = 0;
            // 
            // Ayarlar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnIptal;
            ClientSize = new System.Drawing.Size(684, 424);
            Controls.Add(btnIptal);
            Controls.Add(btnTamam);
            Controls.Add(pnlKapsayici);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Ayarlar";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Welmefen Kütüphane Programı Ayarları";
            Load += Ayarlar_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            pnlProgramKodu.ResumeLayout(false);
            pnlKapsayici.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlKapsayici;
        private System.Windows.Forms.Button btnTamam;
        private System.Windows.Forms.Button btnIptal;

        private UiPanelDugmesi btnGenel;
        private UiPanelDugmesi btnKurum;
        private UiPanelDugmesi btnVeritabani;
        private UiPanelDugmesi btnUye;
        private UiPanelDugmesi btnKitap;
        private System.Windows.Forms.Panel pnlProgramKodu;
        private System.Windows.Forms.Label lblLegendProgramKodu;
        private System.Windows.Forms.Label lblProgramKodu;

        #region Sayfa

        public enum Sayfa
        {
            Genel,
            Islem,
            Kitap,
            Uye,
            Veritabani,
            Kurum,
            Barkod
        }


        #endregion

        private System.Windows.Forms.Timer tmrYanSon;
        private Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri.ayarUiGenel ayarUiGenel1;
        private UiPanelDugmesi btnIslem;
        private UiPanelDugmesi btnBarkod;
    }
}
