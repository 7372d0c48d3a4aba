using System.Windows.Forms;

namespace Kutuphane.Formlar
{
    partial class VeriAktarmaSihirbazi
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VeriAktarmaSihirbazi));
            pnlKapsayici = new Panel();
            splitContainer1 = new SplitContainer();
            uiPanelDugmesi1 = new UiPanelDugmesi();
            btnAdim3 = new UiPanelDugmesi();
            btnAdim2 = new UiPanelDugmesi();
            btnAdim1 = new UiPanelDugmesi();
            tabControl = new TabControl();
            tabPage1 = new TabPage();
            cmbVeriTipi = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            tabPage2 = new TabPage();
            label3 = new Label();
            btnGozat = new Button();
            txtExcelKonum = new TextBox();
            label4 = new Label();
            label5 = new Label();
            cboxSutunBasliklari = new CheckBox();
            uiVeriTablosu1 = new uiVeriTablosu();
            tabPage3 = new TabPage();
            label8 = new Label();
            label6 = new Label();
            label7 = new Label();
            tableLayout = new TableLayoutPanel();
            tmrYanSon = new System.Windows.Forms.Timer(components);
            button1 = new Button();
            button2 = new Button();
            btnIleri = new Button();
            btnGeri = new Button();
            dosyaAcici = new OpenFileDialog();
            bilgiKutusu = new ToolTip(components);
            pnlKapsayici.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabControl.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            SuspendLayout();
            // 
            // pnlKapsayici
            // 
            pnlKapsayici.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlKapsayici.Controls.Add(splitContainer1);
            pnlKapsayici.Location = new System.Drawing.Point(14, 4);
            pnlKapsayici.Name = "pnlKapsayici";
            pnlKapsayici.Size = new System.Drawing.Size(769, 470);
            pnlKapsayici.TabIndex = 60;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel1.Controls.Add(uiPanelDugmesi1);
            splitContainer1.Panel1.Controls.Add(btnAdim3);
            splitContainer1.Panel1.Controls.Add(btnAdim2);
            splitContainer1.Panel1.Controls.Add(btnAdim1);
            splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            splitContainer1.Panel2.Controls.Add(tabControl);
            splitContainer1.Panel2MinSize = 400;
            splitContainer1.Size = new System.Drawing.Size(769, 470);
            splitContainer1.SplitterDistance = 200;
            splitContainer1.TabIndex = 0;
            // 
            // uiPanelDugmesi1
            // 
            uiPanelDugmesi1.Ad = "4. Adım: Tamamla";
            uiPanelDugmesi1.Dock = DockStyle.Top;
            uiPanelDugmesi1.Location = new System.Drawing.Point(0, 66);
            uiPanelDugmesi1.Name = "uiPanelDugmesi1";
            uiPanelDugmesi1.Resim = (System.Drawing.Image)resources.GetObject("uiPanelDugmesi1.Resim");
            uiPanelDugmesi1.ResimGorunur = false;
            uiPanelDugmesi1.Size = new System.Drawing.Size(198, 22);
            uiPanelDugmesi1.SorguCumlesi = null;
            uiPanelDugmesi1.TabIndex = 7;
            uiPanelDugmesi1.Visible = false;
            uiPanelDugmesi1.YaziFontu = new System.Drawing.Font("Arial", 8F);
            // 
            // btnAdim3
            // 
            btnAdim3.Ad = "3. Adım: Sütunları eşleştir";
            btnAdim3.Dock = DockStyle.Top;
            btnAdim3.Enabled = false;
            btnAdim3.Location = new System.Drawing.Point(0, 44);
            btnAdim3.Name = "btnAdim3";
            btnAdim3.Resim = (System.Drawing.Image)resources.GetObject("btnAdim3.Resim");
            btnAdim3.ResimGorunur = false;
            btnAdim3.Size = new System.Drawing.Size(198, 22);
            btnAdim3.SorguCumlesi = null;
            btnAdim3.TabIndex = 1;
            btnAdim3.YaziFontu = new System.Drawing.Font("Arial", 8F);
            // 
            // btnAdim2
            // 
            btnAdim2.Ad = "2. Adım: Excel dosyasını aktar";
            btnAdim2.Dock = DockStyle.Top;
            btnAdim2.Location = new System.Drawing.Point(0, 22);
            btnAdim2.Name = "btnAdim2";
            btnAdim2.Resim = (System.Drawing.Image)resources.GetObject("btnAdim2.Resim");
            btnAdim2.ResimGorunur = false;
            btnAdim2.Size = new System.Drawing.Size(198, 22);
            btnAdim2.SorguCumlesi = null;
            btnAdim2.TabIndex = 6;
            btnAdim2.YaziFontu = new System.Drawing.Font("Arial", 8F);
            // 
            // btnAdim1
            // 
            btnAdim1.Ad = "1. Adım: Aktarılacak veri tipini seç";
            btnAdim1.Dock = DockStyle.Top;
            btnAdim1.Location = new System.Drawing.Point(0, 0);
            btnAdim1.Name = "btnAdim1";
            btnAdim1.Resim = Kutuphane.Properties.Resources._285647___globe;
            btnAdim1.ResimGorunur = false;
            btnAdim1.Size = new System.Drawing.Size(198, 22);
            btnAdim1.SorguCumlesi = null;
            btnAdim1.TabIndex = 0;
            btnAdim1.YaziFontu = new System.Drawing.Font("Arial", 8F);
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPage1);
            tabControl.Controls.Add(tabPage2);
            tabControl.Controls.Add(tabPage3);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(563, 468);
            tabControl.TabIndex = 1;
            tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.SystemColors.Control;
            tabPage1.Controls.Add(cmbVeriTipi);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(label1);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(555, 442);
            tabPage1.TabIndex = 0;
            // 
            // cmbVeriTipi
            // 
            cmbVeriTipi.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbVeriTipi.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbVeriTipi.FormattingEnabled = true;
            cmbVeriTipi.Items.AddRange(new object[] { "KİTAP", "ÜYE", "SINIF", "DOLAP-RAF", "TÜR", "YAZAR", "YAYINEVİ" });
            cmbVeriTipi.Location = new System.Drawing.Point(167, 57);
            cmbVeriTipi.Name = "cmbVeriTipi";
            cmbVeriTipi.Size = new System.Drawing.Size(106, 25);
            cmbVeriTipi.TabIndex = 175;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label2.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            label2.Location = new System.Drawing.Point(7, 61);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(155, 15);
            label2.TabIndex = 174;
            label2.Text = "topluca eklenecek veri tipi";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(6, 16);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(305, 21);
            label1.TabIndex = 173;
            label1.Text = "1. ADIM: AKTARILACAK VERİ TİPİNİ SEÇ";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.SystemColors.Control;
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(btnGozat);
            tabPage2.Controls.Add(txtExcelKonum);
            tabPage2.Controls.Add(label4);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(cboxSutunBasliklari);
            tabPage2.Controls.Add(uiVeriTablosu1);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(555, 442);
            tabPage2.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            label3.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            label3.Location = new System.Drawing.Point(162, 53);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(199, 13);
            label3.TabIndex = 178;
            label3.Text = "excel dosyasını sürükleyip bırakabilirsiniz";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGozat
            // 
            btnGozat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnGozat.Location = new System.Drawing.Point(471, 68);
            btnGozat.Name = "btnGozat";
            btnGozat.Size = new System.Drawing.Size(75, 23);
            btnGozat.TabIndex = 180;
            btnGozat.Text = "&Gözat...";
            btnGozat.UseVisualStyleBackColor = true;
            btnGozat.Click += btnGozat_Click;
            // 
            // txtExcelKonum
            // 
            txtExcelKonum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtExcelKonum.Location = new System.Drawing.Point(165, 70);
            txtExcelKonum.Name = "txtExcelKonum";
            txtExcelKonum.ReadOnly = true;
            txtExcelKonum.Size = new System.Drawing.Size(300, 20);
            txtExcelKonum.TabIndex = 179;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label4.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            label4.Location = new System.Drawing.Point(12, 72);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(145, 15);
            label4.TabIndex = 183;
            label4.Text = "excel dosyasının konumu";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label5.Location = new System.Drawing.Point(7, 12);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(267, 21);
            label5.TabIndex = 182;
            label5.Text = "2. ADIM: EXCEL DOSYASINI AKTAR";
            // 
            // cboxSutunBasliklari
            // 
            cboxSutunBasliklari.AutoSize = true;
            cboxSutunBasliklari.Checked = true;
            cboxSutunBasliklari.CheckState = CheckState.Checked;
            cboxSutunBasliklari.Location = new System.Drawing.Point(12, 104);
            cboxSutunBasliklari.Name = "cboxSutunBasliklari";
            cboxSutunBasliklari.Size = new System.Drawing.Size(181, 17);
            cboxSutunBasliklari.TabIndex = 184;
            cboxSutunBasliklari.Text = "İlk Satır Sütün Başlıklarını İçeriyor";
            cboxSutunBasliklari.UseVisualStyleBackColor = true;
            cboxSutunBasliklari.CheckedChanged += cboxSutunBasliklari_CheckedChanged;
            // 
            // uiVeriTablosu1
            // 
            uiVeriTablosu1.Location = new System.Drawing.Point(15, 127);
            uiVeriTablosu1.Name = "uiVeriTablosu1";
            uiVeriTablosu1.Size = new System.Drawing.Size(517, 290);
            uiVeriTablosu1.TabIndex = 181;
            uiVeriTablosu1.Tablo = null;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.SystemColors.Control;
            tabPage3.Controls.Add(label8);
            tabPage3.Controls.Add(label6);
            tabPage3.Controls.Add(label7);
            tabPage3.Controls.Add(tableLayout);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new Padding(3);
            tabPage3.Size = new System.Drawing.Size(555, 442);
            tabPage3.TabIndex = 2;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label8.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            label8.Location = new System.Drawing.Point(193, 45);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(138, 15);
            label8.TabIndex = 185;
            label8.Text = "EXCEL'DE OLAN SÜTUN";
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label6.ForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            label6.Location = new System.Drawing.Point(11, 45);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(137, 15);
            label6.TabIndex = 184;
            label6.Text = "VERİTABANI KARŞILIĞI";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label7.Location = new System.Drawing.Point(7, 13);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(307, 21);
            label7.TabIndex = 183;
            label7.Text = "3. ADIM: EXCEL SÜTUNLARINI EŞLEŞTİR";
            // 
            // tableLayout
            // 
            tableLayout.AutoSize = true;
            tableLayout.ColumnCount = 3;
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
            tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 157F));
            tableLayout.Location = new System.Drawing.Point(11, 64);
            tableLayout.Name = "tableLayout";
            tableLayout.RowCount = 1;
            tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            tableLayout.Size = new System.Drawing.Size(341, 33);
            tableLayout.TabIndex = 0;
            //
            // tmrYanSon
            // 
            tmrYanSon.Interval = 2000;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            button1.Location = new System.Drawing.Point(14, 477);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.TabIndex = 3;
            button1.Text = "&Yardım";
            button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button2.Location = new System.Drawing.Point(708, 477);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(75, 23);
            button2.TabIndex = 2;
            button2.Text = "İptal";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // btnIleri
            // 
            btnIleri.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnIleri.Location = new System.Drawing.Point(620, 477);
            btnIleri.Name = "btnIleri";
            btnIleri.Size = new System.Drawing.Size(75, 23);
            btnIleri.TabIndex = 0;
            btnIleri.Text = "İleri";
            btnIleri.UseVisualStyleBackColor = true;
            btnIleri.Click += btnIleri_Click;
            // 
            // btnGeri
            // 
            btnGeri.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnGeri.Enabled = false;
            btnGeri.Location = new System.Drawing.Point(539, 477);
            btnGeri.Name = "btnGeri";
            btnGeri.Size = new System.Drawing.Size(75, 23);
            btnGeri.TabIndex = 1;
            btnGeri.Text = "Geri";
            btnGeri.UseVisualStyleBackColor = true;
            btnGeri.Click += btnGeri_Click;
            // 
            // dosyaAcici
            // 
            dosyaAcici.Filter = "Excel dosyaları|*.xls;*.xlsx";
            dosyaAcici.Title = "Excel Dosyasını Seçin";
            // 
            // VeriAktarmaSihirbazi
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(798, 505);
            Controls.Add(btnGeri);
            Controls.Add(btnIleri);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(pnlKapsayici);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "VeriAktarmaSihirbazi";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Veri Aktarma Sihirbazı";
            Load += VeriAktarmaSihirbazi_Load;
            pnlKapsayici.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private Panel pnlKapsayici;
        private SplitContainer splitContainer1;
        private UiPanelDugmesi btnAdim3;
        private UiPanelDugmesi btnAdim2;
        private UiPanelDugmesi btnAdim1;
        private System.Windows.Forms.Timer tmrYanSon;
        private Button button1;
        private Button button2;
        private Button btnIleri;
        private Button btnGeri;
        private UiPanelDugmesi uiPanelDugmesi1;
        private TabControl tabControl;
        private TabPage tabPage1;
        private ComboBox cmbVeriTipi;
        private Label label2;
        private Label label1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private Label label3;
        private Button btnGozat;
        private TextBox txtExcelKonum;
        private Label label4;
        private Label label5;
        private uiVeriTablosu uiVeriTablosu1;
        private CheckBox cboxSutunBasliklari;
        private OpenFileDialog dosyaAcici;
        private TableLayoutPanel tableLayout;
        private Label label7;
        private ToolTip bilgiKutusu;
        private Label label8;
        private Label label6;
    }
}
