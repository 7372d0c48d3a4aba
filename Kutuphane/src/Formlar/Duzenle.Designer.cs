namespace Kutuphane.Formlar
{
    partial class Duzenle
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Duzenle));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnYayinevi = new UiPanelDugmesi();
            this.btnYazar = new UiPanelDugmesi();
            this.btnTur = new UiPanelDugmesi();
            this.btnSinif = new UiPanelDugmesi();
            this.btnDolap = new UiPanelDugmesi();
            this.pnlSinifArtirDusur = new System.Windows.Forms.Panel();
            this.btnSinifUst = new System.Windows.Forms.Button();
            this.btnSinifAlt = new System.Windows.Forms.Button();
            this.gboxRaf = new System.Windows.Forms.GroupBox();
            this.lstRaflar = new System.Windows.Forms.ListBox();
            this.txtRaf = new CueMetinKutusu();
            this.btnRafSil = new System.Windows.Forms.Button();
            this.btnYeniRaf = new System.Windows.Forms.Button();
            this.btnRafGuncelle = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAd = new System.Windows.Forms.Label();
            this.veriTablosu = new uiVeriTablosu();
            this.pnlKapsayici = new System.Windows.Forms.Panel();
            this.tmrYanSon = new System.Windows.Forms.Timer(this.components);
            this.lblDurum = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlSinifArtirDusur.SuspendLayout();
            this.gboxRaf.SuspendLayout();
            this.pnlKapsayici.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.btnYayinevi);
            this.splitContainer1.Panel1.Controls.Add(this.btnYazar);
            this.splitContainer1.Panel1.Controls.Add(this.btnTur);
            this.splitContainer1.Panel1.Controls.Add(this.btnSinif);
            this.splitContainer1.Panel1.Controls.Add(this.btnDolap);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.pnlSinifArtirDusur);
            this.splitContainer1.Panel2.Controls.Add(this.gboxRaf);
            this.splitContainer1.Panel2.Controls.Add(this.lblAd);
            this.splitContainer1.Panel2.Controls.Add(this.veriTablosu);
            this.splitContainer1.Panel2MinSize = 470;
            this.splitContainer1.Size = new System.Drawing.Size(667, 400);
            this.splitContainer1.SplitterDistance = 120;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnYayinevi
            // 
            this.btnYayinevi.Ad = "Yayınevi";
            this.btnYayinevi.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnYayinevi.Location = new System.Drawing.Point(0, 88);
            this.btnYayinevi.Name = "btnYayinevi";
            this.btnYayinevi.Resim = global::Kutuphane.Properties.Resources._299038___drive;
            this.btnYayinevi.ResimGorunur = true;
            this.btnYayinevi.Size = new System.Drawing.Size(118, 22);
            this.btnYayinevi.SorguCumlesi = null;
            this.btnYayinevi.TabIndex = 5;
            this.btnYayinevi.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnYazar
            // 
            this.btnYazar.Ad = "Yazar";
            this.btnYazar.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnYazar.Location = new System.Drawing.Point(0, 66);
            this.btnYazar.Name = "btnYazar";
            this.btnYazar.Resim = ((System.Drawing.Image)(resources.GetObject("btnYazar.Resim")));
            this.btnYazar.ResimGorunur = true;
            this.btnYazar.Size = new System.Drawing.Size(118, 22);
            this.btnYazar.SorguCumlesi = null;
            this.btnYazar.TabIndex = 2;
            this.btnYazar.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnTur
            // 
            this.btnTur.Ad = "Tür";
            this.btnTur.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnTur.Location = new System.Drawing.Point(0, 44);
            this.btnTur.Name = "btnTur";
            this.btnTur.Resim = ((System.Drawing.Image)(resources.GetObject("btnTur.Resim")));
            this.btnTur.ResimGorunur = true;
            this.btnTur.Size = new System.Drawing.Size(118, 22);
            this.btnTur.SorguCumlesi = null;
            this.btnTur.TabIndex = 1;
            this.btnTur.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // btnSinif
            // 
            this.btnSinif.Ad = "Sınıf";
            this.btnSinif.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSinif.Location = new System.Drawing.Point(0, 22);
            this.btnSinif.Name = "btnSinif";
            this.btnSinif.Resim = ((System.Drawing.Image)(resources.GetObject("btnSinif.Resim")));
            this.btnSinif.ResimGorunur = true;
            this.btnSinif.Size = new System.Drawing.Size(118, 22);
            this.btnSinif.SorguCumlesi = null;
            this.btnSinif.TabIndex = 6;
            this.btnSinif.YaziFontu = new System.Drawing.Font("Arial", 9F);
            this.btnSinif.Load += new System.EventHandler(this.btnSinif_Load);
            // 
            // btnDolap
            // 
            this.btnDolap.Ad = "Dolap";
            this.btnDolap.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDolap.Location = new System.Drawing.Point(0, 0);
            this.btnDolap.Name = "btnDolap";
            this.btnDolap.Resim = global::Kutuphane.Properties.Resources._285647___globe;
            this.btnDolap.ResimGorunur = true;
            this.btnDolap.Size = new System.Drawing.Size(118, 22);
            this.btnDolap.SorguCumlesi = null;
            this.btnDolap.TabIndex = 0;
            this.btnDolap.YaziFontu = new System.Drawing.Font("Arial", 9F);
            // 
            // pnlSinifArtirDusur
            // 
            this.pnlSinifArtirDusur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSinifArtirDusur.Controls.Add(this.btnSinifUst);
            this.pnlSinifArtirDusur.Controls.Add(this.btnSinifAlt);
            this.pnlSinifArtirDusur.Location = new System.Drawing.Point(7, 320);
            this.pnlSinifArtirDusur.Name = "pnlSinifArtirDusur";
            this.pnlSinifArtirDusur.Size = new System.Drawing.Size(230, 75);
            this.pnlSinifArtirDusur.TabIndex = 56;
            // 
            // btnSinifUst
            // 
            this.btnSinifUst.BackColor = System.Drawing.Color.SlateBlue;
            this.btnSinifUst.FlatAppearance.BorderSize = 0;
            this.btnSinifUst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSinifUst.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSinifUst.ForeColor = System.Drawing.Color.White;
            this.btnSinifUst.Image = ((System.Drawing.Image)(resources.GetObject("btnSinifUst.Image")));
            this.btnSinifUst.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSinifUst.Location = new System.Drawing.Point(5, 3);
            this.btnSinifUst.Name = "btnSinifUst";
            this.btnSinifUst.Size = new System.Drawing.Size(216, 31);
            this.btnSinifUst.TabIndex = 54;
            this.btnSinifUst.Text = "Tüm üyeleri bir üst sınıfa çıkar";
            this.btnSinifUst.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSinifUst.UseMnemonic = false;
            this.btnSinifUst.UseVisualStyleBackColor = false;
            this.btnSinifUst.Click += new System.EventHandler(this.btnSinifUst_Click);
            // 
            // btnSinifAlt
            // 
            this.btnSinifAlt.BackColor = System.Drawing.Color.SlateBlue;
            this.btnSinifAlt.FlatAppearance.BorderSize = 0;
            this.btnSinifAlt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSinifAlt.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSinifAlt.ForeColor = System.Drawing.Color.White;
            this.btnSinifAlt.Image = ((System.Drawing.Image)(resources.GetObject("btnSinifAlt.Image")));
            this.btnSinifAlt.Location = new System.Drawing.Point(5, 39);
            this.btnSinifAlt.Name = "btnSinifAlt";
            this.btnSinifAlt.Size = new System.Drawing.Size(216, 31);
            this.btnSinifAlt.TabIndex = 55;
            this.btnSinifAlt.Text = "Tüm üyeleri bir alt sınıfa düşür";
            this.btnSinifAlt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSinifAlt.UseMnemonic = false;
            this.btnSinifAlt.UseVisualStyleBackColor = false;
            this.btnSinifAlt.Click += new System.EventHandler(this.btnSinifAlt_Click);
            // 
            // gboxRaf
            // 
            this.gboxRaf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxRaf.Controls.Add(this.lstRaflar);
            this.gboxRaf.Controls.Add(this.txtRaf);
            this.gboxRaf.Controls.Add(this.btnRafSil);
            this.gboxRaf.Controls.Add(this.btnYeniRaf);
            this.gboxRaf.Controls.Add(this.btnRafGuncelle);
            this.gboxRaf.Controls.Add(this.label7);
            this.gboxRaf.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gboxRaf.Location = new System.Drawing.Point(180, 231);
            this.gboxRaf.Name = "gboxRaf";
            this.gboxRaf.Size = new System.Drawing.Size(358, 161);
            this.gboxRaf.TabIndex = 52;
            this.gboxRaf.TabStop = false;
            this.gboxRaf.Text = "Raf Düzenle :";
            this.gboxRaf.Visible = false;
            // 
            // lstRaflar
            // 
            this.lstRaflar.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lstRaflar.FormattingEnabled = true;
            this.lstRaflar.Location = new System.Drawing.Point(216, 14);
            this.lstRaflar.Name = "lstRaflar";
            this.lstRaflar.Size = new System.Drawing.Size(136, 134);
            this.lstRaflar.TabIndex = 152;
            this.lstRaflar.SelectedIndexChanged += new System.EventHandler(this.lstRaflar_SelectedIndexChanged);
            // 
            // txtRaf
            // 
            this.txtRaf.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtRaf.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtRaf.CueText = "";
            this.txtRaf.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtRaf.Location = new System.Drawing.Point(71, 32);
            this.txtRaf.MaxLength = 11;
            this.txtRaf.Name = "txtRaf";
            this.txtRaf.Size = new System.Drawing.Size(131, 25);
            this.txtRaf.TabIndex = 8;
            // 
            // btnRafSil
            // 
            this.btnRafSil.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRafSil.BackColor = System.Drawing.Color.SlateBlue;
            this.btnRafSil.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRafSil.FlatAppearance.BorderSize = 0;
            this.btnRafSil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRafSil.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRafSil.ForeColor = System.Drawing.Color.White;
            this.btnRafSil.Image = ((System.Drawing.Image)(resources.GetObject("btnRafSil.Image")));
            this.btnRafSil.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnRafSil.Location = new System.Drawing.Point(6, 124);
            this.btnRafSil.Name = "btnRafSil";
            this.btnRafSil.Size = new System.Drawing.Size(125, 25);
            this.btnRafSil.TabIndex = 4;
            this.btnRafSil.Text = "Seçili Rafı Sil";
            this.btnRafSil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRafSil.UseVisualStyleBackColor = false;
            this.btnRafSil.Click += new System.EventHandler(this.btnRafSil_Click);
            // 
            // btnYeniRaf
            // 
            this.btnYeniRaf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYeniRaf.BackColor = System.Drawing.Color.SlateBlue;
            this.btnYeniRaf.FlatAppearance.BorderSize = 0;
            this.btnYeniRaf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYeniRaf.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnYeniRaf.ForeColor = System.Drawing.Color.White;
            this.btnYeniRaf.Image = ((System.Drawing.Image)(resources.GetObject("btnYeniRaf.Image")));
            this.btnYeniRaf.Location = new System.Drawing.Point(71, 62);
            this.btnYeniRaf.Name = "btnYeniRaf";
            this.btnYeniRaf.Size = new System.Drawing.Size(131, 25);
            this.btnYeniRaf.TabIndex = 2;
            this.btnYeniRaf.Text = "Yeni Raf Oluştur";
            this.btnYeniRaf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnYeniRaf.UseVisualStyleBackColor = false;
            this.btnYeniRaf.Click += new System.EventHandler(this.btnYeniRaf_Click);
            // 
            // btnRafGuncelle
            // 
            this.btnRafGuncelle.BackColor = System.Drawing.Color.SlateBlue;
            this.btnRafGuncelle.FlatAppearance.BorderSize = 0;
            this.btnRafGuncelle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRafGuncelle.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnRafGuncelle.ForeColor = System.Drawing.Color.White;
            this.btnRafGuncelle.Image = ((System.Drawing.Image)(resources.GetObject("btnRafGuncelle.Image")));
            this.btnRafGuncelle.Location = new System.Drawing.Point(6, 94);
            this.btnRafGuncelle.Name = "btnRafGuncelle";
            this.btnRafGuncelle.Size = new System.Drawing.Size(167, 25);
            this.btnRafGuncelle.TabIndex = 3;
            this.btnRafGuncelle.Text = "Seçili Rafı Güncelle";
            this.btnRafGuncelle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRafGuncelle.UseVisualStyleBackColor = false;
            this.btnRafGuncelle.Click += new System.EventHandler(this.btnRafGuncelle_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.label7.Location = new System.Drawing.Point(23, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 15);
            this.label7.TabIndex = 151;
            this.label7.Text = "raf adı";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAd
            // 
            this.lblAd.AutoSize = true;
            this.lblAd.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblAd.Location = new System.Drawing.Point(3, 6);
            this.lblAd.Name = "lblAd";
            this.lblAd.Size = new System.Drawing.Size(140, 21);
            this.lblAd.TabIndex = 17;
            this.lblAd.Text = "DOLAP DÜZENLE";
            // 
            // veriTablosu
            // 
            this.veriTablosu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.veriTablosu.Location = new System.Drawing.Point(3, 28);
            this.veriTablosu.Name = "veriTablosu";
            this.veriTablosu.Size = new System.Drawing.Size(535, 197);
            this.veriTablosu.TabIndex = 0;
            this.veriTablosu.Tablo = null;
            // 
            // pnlKapsayici
            // 
            this.pnlKapsayici.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKapsayici.Controls.Add(this.splitContainer1);
            this.pnlKapsayici.Location = new System.Drawing.Point(14, 13);
            this.pnlKapsayici.Name = "pnlKapsayici";
            this.pnlKapsayici.Size = new System.Drawing.Size(667, 400);
            this.pnlKapsayici.TabIndex = 7;
            // 
            // tmrYanSon
            // 
            this.tmrYanSon.Interval = 2000;
            this.tmrYanSon.Tick += new System.EventHandler(this.tmrYanSon_Tick);
            // 
            // lblDurum
            // 
            this.lblDurum.AutoEllipsis = true;
            this.lblDurum.BackColor = System.Drawing.Color.SeaGreen;
            this.lblDurum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblDurum.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDurum.ForeColor = System.Drawing.Color.LavenderBlush;
            this.lblDurum.Location = new System.Drawing.Point(0, 416);
            this.lblDurum.Name = "lblDurum";
            this.lblDurum.Size = new System.Drawing.Size(696, 19);
            this.lblDurum.TabIndex = 57;
            this.lblDurum.Text = "5 kayıt güncellendi";
            this.lblDurum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDurum.Visible = false;
            // 
            // Duzenle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 435);
            this.Controls.Add(this.lblDurum);
            this.Controls.Add(this.pnlKapsayici);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(712, 467);
            this.Name = "Duzenle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dolap Düzenle";
            this.Load += new System.EventHandler(this.Duzenle_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlSinifArtirDusur.ResumeLayout(false);
            this.gboxRaf.ResumeLayout(false);
            this.gboxRaf.PerformLayout();
            this.pnlKapsayici.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private UiPanelDugmesi btnYayinevi;
        private UiPanelDugmesi btnYazar;
        private UiPanelDugmesi btnTur;
        private UiPanelDugmesi btnSinif;
        private UiPanelDugmesi btnDolap;
        private uiVeriTablosu veriTablosu;
        private System.Windows.Forms.Panel pnlKapsayici;
        private System.Windows.Forms.Timer tmrYanSon;
        private System.Windows.Forms.Label lblAd;
        private System.Windows.Forms.Button btnSinifAlt;
        private System.Windows.Forms.Button btnSinifUst;
        private System.Windows.Forms.GroupBox gboxRaf;
        private System.Windows.Forms.Button btnRafSil;
        private System.Windows.Forms.Button btnYeniRaf;
        private System.Windows.Forms.Button btnRafGuncelle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel pnlSinifArtirDusur;
        private CueMetinKutusu txtRaf;
        private System.Windows.Forms.ListBox lstRaflar;
        private System.Windows.Forms.Label lblDurum;
    }
}
