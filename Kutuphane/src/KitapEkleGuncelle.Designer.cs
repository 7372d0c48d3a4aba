namespace Kutuphane {
    partial class KitapEkleGuncelle {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KitapEkleGuncelle));
            this.btnKEKaydet = new System.Windows.Forms.Button();
            this.pnlBildirim = new System.Windows.Forms.Panel();
            this.lblDurum = new System.Windows.Forms.Label();
            this.pnlUst = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblYayinEvi = new System.Windows.Forms.Label();
            this.lblKitapAdi = new System.Windows.Forms.Label();
            this.lblYazar = new System.Windows.Forms.Label();
            this.pboxResim = new System.Windows.Forms.PictureBox();
            this.pnlAlt = new System.Windows.Forms.Panel();
            this.numAyniKayitEkle = new System.Windows.Forms.NumericUpDown();
            this.pnlAna = new System.Windows.Forms.Panel();
            this.pnlSekme = new System.Windows.Forms.Panel();
            this.uiSekme = new Kutuphane.uiSekmeler();
            this.bilgiKutusu = new System.Windows.Forms.ToolTip(this.components);
            this.btnKopyala = new System.Windows.Forms.Button();
            this.pnlBildirim.SuspendLayout();
            this.pnlUst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxResim)).BeginInit();
            this.pnlAlt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAyniKayitEkle)).BeginInit();
            this.pnlSekme.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnKEKaydet
            // 
            this.btnKEKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKEKaydet.FlatAppearance.BorderSize = 0;
            this.btnKEKaydet.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnKEKaydet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnKEKaydet.Location = new System.Drawing.Point(650, 6);
            this.btnKEKaydet.Name = "btnKEKaydet";
            this.btnKEKaydet.Size = new System.Drawing.Size(131, 31);
            this.btnKEKaydet.TabIndex = 12;
            this.btnKEKaydet.Text = "Kitap Ekle";
            this.btnKEKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnKEKaydet.UseVisualStyleBackColor = true;
            this.btnKEKaydet.Click += new System.EventHandler(this.BtnKEKaydet_Click);
            // 
            // pnlBildirim
            // 
            this.pnlBildirim.BackColor = System.Drawing.Color.SeaGreen;
            this.pnlBildirim.Controls.Add(this.lblDurum);
            this.pnlBildirim.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBildirim.Location = new System.Drawing.Point(0, 41);
            this.pnlBildirim.Name = "pnlBildirim";
            this.pnlBildirim.Size = new System.Drawing.Size(804, 24);
            this.pnlBildirim.TabIndex = 84;
            this.pnlBildirim.Visible = false;
            // 
            // lblDurum
            // 
            this.lblDurum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDurum.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblDurum.ForeColor = System.Drawing.Color.LavenderBlush;
            this.lblDurum.Location = new System.Drawing.Point(0, 0);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(804, 24);
            this.lblDurum.TabIndex = 0;
            this.lblDurum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlUst
            // 
            this.pnlUst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.pnlUst.Controls.Add(this.label2);
            this.pnlUst.Controls.Add(this.lblYayinEvi);
            this.pnlUst.Controls.Add(this.lblKitapAdi);
            this.pnlUst.Controls.Add(this.lblYazar);
            this.pnlUst.Controls.Add(this.pboxResim);
            this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUst.Location = new System.Drawing.Point(0, 0);
            this.pnlUst.Name = "pnlUst";
            this.pnlUst.Size = new System.Drawing.Size(804, 100);
            this.pnlUst.TabIndex = 107;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label2.Location = new System.Drawing.Point(451, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 12);
            this.label2.TabIndex = 142;
            this.label2.Text = "fotoğrafı değiştirmek için mevcut fotoğrafa tıklayın veya sürükleyip bırakın";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYayinEvi
            // 
            this.lblYayinEvi.AutoEllipsis = true;
            this.lblYayinEvi.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblYayinEvi.ForeColor = System.Drawing.Color.Black;
            this.lblYayinEvi.Location = new System.Drawing.Point(113, 66);
            this.lblYayinEvi.Name = "lblYayinEvi";
            this.lblYayinEvi.Size = new System.Drawing.Size(0, 15);
            this.lblYayinEvi.TabIndex = 109;
            this.lblYayinEvi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKitapAdi
            // 
            this.lblKitapAdi.AutoEllipsis = true;
            this.lblKitapAdi.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblKitapAdi.ForeColor = System.Drawing.Color.Black;
            this.lblKitapAdi.Location = new System.Drawing.Point(112, 22);
            this.lblKitapAdi.Name = "lblKitapAdi";
            this.lblKitapAdi.Size = new System.Drawing.Size(135, 22);
            this.lblKitapAdi.TabIndex = 108;
            this.lblKitapAdi.Text = "Yeni Kitap Ekle";
            this.lblKitapAdi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYazar
            // 
            this.lblYazar.AutoEllipsis = true;
            this.lblYazar.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblYazar.ForeColor = System.Drawing.Color.Black;
            this.lblYazar.Location = new System.Drawing.Point(113, 47);
            this.lblYazar.Name = "lblYazar";
            this.lblYazar.Size = new System.Drawing.Size(0, 15);
            this.lblYazar.TabIndex = 110;
            this.lblYazar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pboxResim
            // 
            this.pboxResim.BackColor = System.Drawing.Color.Transparent;
            this.pboxResim.Image = global::Kutuphane.Properties.Resources.kitap;
            this.pboxResim.Location = new System.Drawing.Point(12, 12);
            this.pboxResim.Name = "pboxResim";
            this.pboxResim.Size = new System.Drawing.Size(80, 80);
            this.pboxResim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxResim.TabIndex = 81;
            this.pboxResim.TabStop = false;
            this.bilgiKutusu.SetToolTip(this.pboxResim, "Bilgisayarınızdaki resmi buraya sürükleyip bırakın");
            this.pboxResim.Click += new System.EventHandler(this.pboxResim_Click);
            // 
            // pnlAlt
            // 
            this.pnlAlt.Controls.Add(this.btnKopyala);
            this.pnlAlt.Controls.Add(this.numAyniKayitEkle);
            this.pnlAlt.Controls.Add(this.pnlBildirim);
            this.pnlAlt.Controls.Add(this.btnKEKaydet);
            this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAlt.Location = new System.Drawing.Point(0, 676);
            this.pnlAlt.Name = "pnlAlt";
            this.pnlAlt.Size = new System.Drawing.Size(804, 65);
            this.pnlAlt.TabIndex = 111;
            // 
            // numAyniKayitEkle
            // 
            this.numAyniKayitEkle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numAyniKayitEkle.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.numAyniKayitEkle.Location = new System.Drawing.Point(602, 11);
            this.numAyniKayitEkle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numAyniKayitEkle.Name = "numAyniKayitEkle";
            this.numAyniKayitEkle.Size = new System.Drawing.Size(42, 25);
            this.numAyniKayitEkle.TabIndex = 85;
            this.numAyniKayitEkle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bilgiKutusu.SetToolTip(this.numAyniKayitEkle, "Aynı kitaptan elinizde birden fazla varsa kaç kopya ekleyeceğinizi buraya yazın.\r\n\r\nBu kitapları birbirinden ID alanları sayesinde ayırt edebileceksiniz.");
            this.numAyniKayitEkle.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // pnlAna
            // 
            this.pnlAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAna.Location = new System.Drawing.Point(0, 150);
            this.pnlAna.Name = "pnlAna";
            this.pnlAna.Size = new System.Drawing.Size(804, 526);
            this.pnlAna.TabIndex = 113;
            // 
            // pnlSekme
            // 
            this.pnlSekme.Controls.Add(this.uiSekme);
            this.pnlSekme.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSekme.Location = new System.Drawing.Point(0, 100);
            this.pnlSekme.Name = "pnlSekme";
            this.pnlSekme.Size = new System.Drawing.Size(804, 50);
            this.pnlSekme.TabIndex = 114;
            this.pnlSekme.Resize += new System.EventHandler(this.PnlSekme_Resize);
            // 
            // uiSekme
            // 
            this.uiSekme.AutoSize = true;
            this.uiSekme.Location = new System.Drawing.Point(283, 13);
            this.uiSekme.Name = "uiSekme";
            this.uiSekme.Size = new System.Drawing.Size(328, 30);
            this.uiSekme.TabIndex = 0;
            // 
            // btnKopyala
            // 
            this.btnKopyala.FlatAppearance.BorderSize = 0;
            this.btnKopyala.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnKopyala.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnKopyala.Location = new System.Drawing.Point(61, 7);
            this.btnKopyala.Name = "btnKopyala";
            this.btnKopyala.Size = new System.Drawing.Size(69, 31);
            this.btnKopyala.TabIndex = 86;
            this.btnKopyala.Text = "Kopyala";
            this.btnKopyala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bilgiKutusu.SetToolTip(this.btnKopyala, "Bu kitabın solda girilen sayı kadar kopyasını oluşturur");
            this.btnKopyala.UseVisualStyleBackColor = true;
            this.btnKopyala.Visible = false;
            this.btnKopyala.Click += new System.EventHandler(this.btnKopyala_Click);
            // 
            // KitapEkleGuncelle
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 741);
            this.Controls.Add(this.pnlAna);
            this.Controls.Add(this.pnlSekme);
            this.Controls.Add(this.pnlAlt);
            this.Controls.Add(this.pnlUst);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1280, 780);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(650, 530);
            this.Name = "KitapEkleGuncelle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Yeni Kitap Kaydı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KitapEkleGuncelle_FormClosing);
            this.Load += new System.EventHandler(this.KitapEkleGuncelle_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormYeniKitap_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormYeniKitap_DragEnter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KitapEkleGuncelle_KeyPress);
            this.pnlBildirim.ResumeLayout(false);
            this.pnlUst.ResumeLayout(false);
            this.pnlUst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxResim)).EndInit();
            this.pnlAlt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAyniKayitEkle)).EndInit();
            this.pnlSekme.ResumeLayout(false);
            this.pnlSekme.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnKEKaydet;
        private System.Windows.Forms.PictureBox pboxResim;
        private System.Windows.Forms.Panel pnlBildirim;
        private System.Windows.Forms.Label lblDurum;
        private System.Windows.Forms.Panel pnlUst;
        private System.Windows.Forms.Label lblYazar;
        private System.Windows.Forms.Label lblYayinEvi;
        private System.Windows.Forms.Label lblKitapAdi;
        private System.Windows.Forms.Panel pnlAlt;
        private System.Windows.Forms.Panel pnlAna;
        private System.Windows.Forms.Panel pnlSekme;
        private uiSekmeler uiSekme;
        private System.Windows.Forms.ToolTip bilgiKutusu;
        private System.Windows.Forms.NumericUpDown numAyniKayitEkle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnKopyala;
    }
}
