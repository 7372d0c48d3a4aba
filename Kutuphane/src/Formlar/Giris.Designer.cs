namespace Kutuphane.Formlar
{
    partial class Giris
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Giris));
            this.arkaci = new System.ComponentModel.BackgroundWorker();
            this.arkaciLogin = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsSunucuyuYenidenBaslat = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSunucuAyarlariniSifirla = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAgPaylasimiAyarlari = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pboxLogo = new System.Windows.Forms.PictureBox();
            this.btnEtkinlestir = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblDeneme = new System.Windows.Forms.Label();
            this.cboxKadi = new System.Windows.Forms.ComboBox();
            this.btnGiris = new System.Windows.Forms.Button();
            this.lnkKullanimKosullari = new System.Windows.Forms.LinkLabel();
            this.lnkGizlilikPolitikasi = new System.Windows.Forms.LinkLabel();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblSifre = new System.Windows.Forms.LinkLabel();
            this.btnMenuAc = new System.Windows.Forms.Label();
            this.btnKapat = new System.Windows.Forms.Label();
            this.ctxMenuGiris = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.geriBildirimYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lisansAyarlarıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ağPaylaşımıAyarlarıToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ayarlarıSıfırlaVerileriDeğilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.güncellemeKontrolüYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.jalribexcomaGitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hakkindaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtSunucuAdresi = new CueMetinKutusu();
            this.btnSunucuyaBaglan = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.lblJalribexKutuphaneProgrami = new System.Windows.Forms.Label();
            this.txtSifre = new CueMetinKutusu();
            this.notifyMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            this.ctxMenuGiris.SuspendLayout();
            this.SuspendLayout();
            // 
            // arkaci
            // 
            this.arkaci.WorkerSupportsCancellation = true;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Tusunami Kütüphane Programı";
            this.notifyIcon.Visible = true;
            // 
            // notifyMenu
            // 
            this.notifyMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSunucuyuYenidenBaslat,
            this.tsSunucuAyarlariniSifirla,
            this.tsAgPaylasimiAyarlari,
            this.toolStripSeparator1,
            this.toolStripMenuItem3});
            this.notifyMenu.Name = "notifyMenu";
            this.notifyMenu.Size = new System.Drawing.Size(207, 98);
            // 
            // tsSunucuyuYenidenBaslat
            // 
            this.tsSunucuyuYenidenBaslat.Name = "tsSunucuyuYenidenBaslat";
            this.tsSunucuyuYenidenBaslat.Size = new System.Drawing.Size(206, 22);
            this.tsSunucuyuYenidenBaslat.Text = "Sunucuyu Yeniden Başlat";
            // 
            // tsSunucuAyarlariniSifirla
            // 
            this.tsSunucuAyarlariniSifirla.Name = "tsSunucuAyarlariniSifirla";
            this.tsSunucuAyarlariniSifirla.Size = new System.Drawing.Size(206, 22);
            this.tsSunucuAyarlariniSifirla.Text = "Sunucu Ayarlarını Sıfırla";
            // 
            // tsAgPaylasimiAyarlari
            // 
            this.tsAgPaylasimiAyarlari.Name = "tsAgPaylasimiAyarlari";
            this.tsAgPaylasimiAyarlari.Size = new System.Drawing.Size(206, 22);
            this.tsAgPaylasimiAyarlari.Text = "Ağ Paylaşımı Ayarları";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem3.Text = "Kapat";
            // 
            // pboxLogo
            // 
            this.pboxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pboxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pboxLogo.Image")));
            this.pboxLogo.Location = new System.Drawing.Point(220, 28);
            this.pboxLogo.Name = "pboxLogo";
            this.pboxLogo.Size = new System.Drawing.Size(310, 202);
            this.pboxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxLogo.TabIndex = 108;
            this.pboxLogo.TabStop = false;
            this.pboxLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            // 
            // btnEtkinlestir
            // 
            this.btnEtkinlestir.BackColor = System.Drawing.Color.Gold;
            this.btnEtkinlestir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEtkinlestir.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnEtkinlestir.Location = new System.Drawing.Point(654, 4);
            this.btnEtkinlestir.Name = "btnEtkinlestir";
            this.btnEtkinlestir.Size = new System.Drawing.Size(75, 27);
            this.btnEtkinlestir.TabIndex = 0;
            this.btnEtkinlestir.Text = "Etkinleştir";
            this.btnEtkinlestir.UseVisualStyleBackColor = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = global::Kutuphane.Properties.Resources._299112___shield_warning;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(37, 34);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Orange;
            this.panel1.Controls.Add(this.lblDeneme);
            this.panel1.Controls.Add(this.btnEtkinlestir);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 496);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(750, 34);
            this.panel1.TabIndex = 121;
            this.panel1.Visible = false;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            // 
            // lblDeneme
            // 
            this.lblDeneme.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDeneme.Location = new System.Drawing.Point(43, 4);
            this.lblDeneme.Name = "lblDeneme";
            this.lblDeneme.Size = new System.Drawing.Size(605, 27);
            this.lblDeneme.TabIndex = 3;
            this.lblDeneme.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeneme.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            // 
            // cboxKadi
            // 
            this.cboxKadi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboxKadi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboxKadi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxKadi.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboxKadi.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cboxKadi.FormattingEnabled = true;
            this.cboxKadi.Location = new System.Drawing.Point(220, 246);
            this.cboxKadi.Name = "cboxKadi";
            this.cboxKadi.Size = new System.Drawing.Size(310, 29);
            this.cboxKadi.TabIndex = 0;
            // 
            // btnGiris
            // 
            this.btnGiris.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnGiris.Enabled = false;
            this.btnGiris.FlatAppearance.BorderSize = 0;
            this.btnGiris.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGiris.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.btnGiris.ForeColor = System.Drawing.Color.White;
            this.btnGiris.Location = new System.Drawing.Point(220, 315);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(310, 43);
            this.btnGiris.TabIndex = 2;
            this.btnGiris.Text = "Giriş Yap";
            this.btnGiris.UseVisualStyleBackColor = false;
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // lnkKullanimKosullari
            // 
            this.lnkKullanimKosullari.AutoSize = true;
            this.lnkKullanimKosullari.BackColor = System.Drawing.Color.Transparent;
            this.lnkKullanimKosullari.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lnkKullanimKosullari.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkKullanimKosullari.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkKullanimKosullari.Location = new System.Drawing.Point(315, 442);
            this.lnkKullanimKosullari.Name = "lnkKullanimKosullari";
            this.lnkKullanimKosullari.Size = new System.Drawing.Size(121, 17);
            this.lnkKullanimKosullari.TabIndex = 4;
            this.lnkKullanimKosullari.TabStop = true;
            this.lnkKullanimKosullari.Text = "Kullanım Koşulları";
            this.lnkKullanimKosullari.VisitedLinkColor = System.Drawing.SystemColors.Highlight;
            // 
            // lnkGizlilikPolitikasi
            // 
            this.lnkGizlilikPolitikasi.AutoSize = true;
            this.lnkGizlilikPolitikasi.BackColor = System.Drawing.Color.Transparent;
            this.lnkGizlilikPolitikasi.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lnkGizlilikPolitikasi.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkGizlilikPolitikasi.LinkColor = System.Drawing.SystemColors.Highlight;
            this.lnkGizlilikPolitikasi.Location = new System.Drawing.Point(320, 460);
            this.lnkGizlilikPolitikasi.Name = "lnkGizlilikPolitikasi";
            this.lnkGizlilikPolitikasi.Size = new System.Drawing.Size(111, 17);
            this.lnkGizlilikPolitikasi.TabIndex = 5;
            this.lnkGizlilikPolitikasi.TabStop = true;
            this.lnkGizlilikPolitikasi.Text = "Gizlilik Politikası";
            this.lnkGizlilikPolitikasi.VisitedLinkColor = System.Drawing.SystemColors.Highlight;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            this.lblCopyright.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblCopyright.ForeColor = System.Drawing.Color.Gray;
            this.lblCopyright.Location = new System.Drawing.Point(286, 476);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(169, 17);
            this.lblCopyright.TabIndex = 6;
            this.lblCopyright.Text = "© 2015 - 2020 jalribex.com";
            this.lblCopyright.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            // 
            // lblSifre
            // 
            this.lblSifre.AutoSize = true;
            this.lblSifre.BackColor = System.Drawing.Color.Transparent;
            this.lblSifre.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.lblSifre.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lblSifre.LinkColor = System.Drawing.Color.Gray;
            this.lblSifre.Location = new System.Drawing.Point(217, 361);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.Size = new System.Drawing.Size(180, 17);
            this.lblSifre.TabIndex = 5;
            this.lblSifre.TabStop = true;
            this.lblSifre.Text = "Şifremi unuttum veya hata var";
            this.lblSifre.VisitedLinkColor = System.Drawing.Color.RoyalBlue;
            // 
            // btnMenuAc
            // 
            this.btnMenuAc.AutoSize = true;
            this.btnMenuAc.BackColor = System.Drawing.Color.Transparent;
            this.btnMenuAc.Font = new System.Drawing.Font("Segoe UI", 18F);
            this.btnMenuAc.ForeColor = System.Drawing.Color.Gray;
            this.btnMenuAc.Location = new System.Drawing.Point(658, 18);
            this.btnMenuAc.Name = "btnMenuAc";
            this.btnMenuAc.Size = new System.Drawing.Size(37, 32);
            this.btnMenuAc.TabIndex = 122;
            this.btnMenuAc.Text = "☰";
            this.btnMenuAc.Click += new System.EventHandler(this.btnMenuAc_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.AutoSize = true;
            this.btnKapat.BackColor = System.Drawing.Color.Transparent;
            this.btnKapat.Font = new System.Drawing.Font("Segoe UI", 18F);
            this.btnKapat.ForeColor = System.Drawing.Color.Gray;
            this.btnKapat.Location = new System.Drawing.Point(701, 18);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(29, 32);
            this.btnKapat.TabIndex = 123;
            this.btnKapat.Text = "X";
            // 
            // ctxMenuGiris
            // 
            this.ctxMenuGiris.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ctxMenuGiris.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.geriBildirimYapToolStripMenuItem,
            this.lisansAyarlarıToolStripMenuItem,
            this.ağPaylaşımıAyarlarıToolStripMenuItem,
            this.ayarlarıSıfırlaVerileriDeğilToolStripMenuItem,
            this.toolStripMenuItem1,
            this.güncellemeKontrolüYapToolStripMenuItem,
            this.toolStripMenuItem2,
            this.jalribexcomaGitToolStripMenuItem,
            this.hakkindaToolStripMenuItem});
            this.ctxMenuGiris.Name = "ctxMenuGiris";
            this.ctxMenuGiris.Size = new System.Drawing.Size(209, 170);
            // 
            // geriBildirimYapToolStripMenuItem
            // 
            this.geriBildirimYapToolStripMenuItem.Name = "geriBildirimYapToolStripMenuItem";
            this.geriBildirimYapToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.geriBildirimYapToolStripMenuItem.Text = "Geri Bildirim Yap";
            // 
            // lisansAyarlarıToolStripMenuItem
            // 
            this.lisansAyarlarıToolStripMenuItem.Name = "lisansAyarlarıToolStripMenuItem";
            this.lisansAyarlarıToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.lisansAyarlarıToolStripMenuItem.Text = "Lisans Ayarları";
            // 
            // ağPaylaşımıAyarlarıToolStripMenuItem
            // 
            this.ağPaylaşımıAyarlarıToolStripMenuItem.Name = "ağPaylaşımıAyarlarıToolStripMenuItem";
            this.ağPaylaşımıAyarlarıToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.ağPaylaşımıAyarlarıToolStripMenuItem.Text = "Ağ Paylaşımı Ayarları";
            // 
            // ayarlarıSıfırlaVerileriDeğilToolStripMenuItem
            // 
            this.ayarlarıSıfırlaVerileriDeğilToolStripMenuItem.Name = "ayarlarıSıfırlaVerileriDeğilToolStripMenuItem";
            this.ayarlarıSıfırlaVerileriDeğilToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.ayarlarıSıfırlaVerileriDeğilToolStripMenuItem.Text = "Ayarları Sıfırla";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(205, 6);
            // 
            // güncellemeKontrolüYapToolStripMenuItem
            // 
            this.güncellemeKontrolüYapToolStripMenuItem.Name = "güncellemeKontrolüYapToolStripMenuItem";
            this.güncellemeKontrolüYapToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.güncellemeKontrolüYapToolStripMenuItem.Text = "Güncelleme Kontrolü Yap";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(205, 6);
            // 
            // jalribexcomaGitToolStripMenuItem
            // 
            this.jalribexcomaGitToolStripMenuItem.Name = "jalribexcomaGitToolStripMenuItem";
            this.jalribexcomaGitToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.jalribexcomaGitToolStripMenuItem.Text = "jalribex.com'a git";
            // 
            // hakkindaToolStripMenuItem
            // 
            this.hakkindaToolStripMenuItem.Name = "hakkindaToolStripMenuItem";
            this.hakkindaToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.hakkindaToolStripMenuItem.Text = "Hakkında";
            // 
            // txtSunucuAdresi
            // 
            this.txtSunucuAdresi.CueText = "Sunucu adresi (zorunlu değil)";
            this.txtSunucuAdresi.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.txtSunucuAdresi.Location = new System.Drawing.Point(220, 404);
            this.txtSunucuAdresi.Name = "txtSunucuAdresi";
            this.txtSunucuAdresi.Size = new System.Drawing.Size(216, 22);
            this.txtSunucuAdresi.TabIndex = 124;
            this.toolTip.SetToolTip(this.txtSunucuAdresi, "Sunucu kütüphane veritabanına bağlanmak için, sunucu kütüphane programının size verdiği IP adresi ve portu buraya girin.\r\nÖrneğin 192.168.1.25:25341 gibi bir adres verilecektir.");
            // 
            // btnSunucuyaBaglan
            // 
            this.btnSunucuyaBaglan.Location = new System.Drawing.Point(442, 404);
            this.btnSunucuyaBaglan.Name = "btnSunucuyaBaglan";
            this.btnSunucuyaBaglan.Size = new System.Drawing.Size(90, 22);
            this.btnSunucuyaBaglan.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 7.5F);
            this.btnSunucuyaBaglan.TabIndex = 126;
            this.btnSunucuyaBaglan.Values.Text = "Bağlan";
            this.btnSunucuyaBaglan.Click += new System.EventHandler(this.btnSunucuyaBaglan_Click_1);
            // 
            // lblJalribexKutuphaneProgrami
            // 
            this.lblJalribexKutuphaneProgrami.AutoSize = true;
            this.lblJalribexKutuphaneProgrami.BackColor = System.Drawing.Color.Transparent;
            this.lblJalribexKutuphaneProgrami.Font = new System.Drawing.Font("Segoe UI", 7F);
            this.lblJalribexKutuphaneProgrami.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.lblJalribexKutuphaneProgrami.Location = new System.Drawing.Point(263, 218);
            this.lblJalribexKutuphaneProgrami.Name = "lblJalribexKutuphaneProgrami";
            this.lblJalribexKutuphaneProgrami.Size = new System.Drawing.Size(200, 12);
            this.lblJalribexKutuphaneProgrami.TabIndex = 127;
            this.lblJalribexKutuphaneProgrami.Text = "Jalribex'ten Tusunami Kütüphane Programı ";
            // 
            // txtSifre
            // 
            this.txtSifre.CueText = "Parola";
            this.txtSifre.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.txtSifre.Location = new System.Drawing.Point(220, 280);
            this.txtSifre.Margin = new System.Windows.Forms.Padding(10);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.Size = new System.Drawing.Size(310, 29);
            this.txtSifre.TabIndex = 1;
            this.txtSifre.UseSystemPasswordChar = true;
            this.txtSifre.TextChanged += new System.EventHandler(this.txtSifre_TextChanged);
            // 
            // Giris
            // 
            this.AcceptButton = this.btnGiris;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(750, 530);
            this.Controls.Add(this.lblJalribexKutuphaneProgrami);
            this.Controls.Add(this.btnSunucuyaBaglan);
            this.Controls.Add(this.txtSunucuAdresi);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnMenuAc);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblSifre);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtSifre);
            this.Controls.Add(this.lnkGizlilikPolitikasi);
            this.Controls.Add(this.lnkKullanimKosullari);
            this.Controls.Add(this.btnGiris);
            this.Controls.Add(this.cboxKadi);
            this.Controls.Add(this.pboxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Giris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tusunami Kütüphane Programı";
            this.Load += new System.EventHandler(this.Giris_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Giris_MouseDown);
            this.notifyMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pboxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ctxMenuGiris.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.BackgroundWorker arkaci;
        private System.ComponentModel.BackgroundWorker arkaciLogin;
        private System.Windows.Forms.ContextMenuStrip notifyMenu;
        private System.Windows.Forms.ToolStripMenuItem tsSunucuyuYenidenBaslat;
        private System.Windows.Forms.ToolStripMenuItem tsAgPaylasimiAyarlari;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.PictureBox pboxLogo;
        private System.Windows.Forms.Button btnEtkinlestir;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboxKadi;
        private System.Windows.Forms.Button btnGiris;
        private System.Windows.Forms.LinkLabel lnkKullanimKosullari;
        private System.Windows.Forms.LinkLabel lnkGizlilikPolitikasi;
        private CueMetinKutusu txtSifre;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.LinkLabel lblSifre;
        private System.Windows.Forms.Label btnMenuAc;
        private System.Windows.Forms.Label btnKapat;
        private System.Windows.Forms.ContextMenuStrip ctxMenuGiris;
        private System.Windows.Forms.ToolStripMenuItem geriBildirimYapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lisansAyarlarıToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem güncellemeKontrolüYapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ağPaylaşımıAyarlarıToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem jalribexcomaGitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hakkindaToolStripMenuItem;
        private System.Windows.Forms.Label lblDeneme;
        public System.Windows.Forms.NotifyIcon notifyIcon;
        private CueMetinKutusu txtSunucuAdresi;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem tsSunucuAyarlariniSifirla;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnSunucuyaBaglan;
        private System.Windows.Forms.Label lblJalribexKutuphaneProgrami;
        private System.Windows.Forms.ToolStripMenuItem ayarlarıSıfırlaVerileriDeğilToolStripMenuItem;
    }
}
