using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Formlar;

partial class Guncelle
{
    private IContainer components;
    private Panel panel1;
    private Label lblYuzde;
    private Label lblDosyaAdi;
    private ProgressBar progressBar1;
    private Label lblSurum;
    private Label label1;
    private RichTextBox rchYenilikler;
    private Button btnYeniSurum;
    private Button btnKapat;
    private GroupBox groupBox1;
    private Timer timer1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        panel1 = new Panel();
        lblYuzde = new Label();
        lblDosyaAdi = new Label();
        progressBar1 = new ProgressBar();
        lblSurum = new Label();
        label1 = new Label();
        rchYenilikler = new RichTextBox();
        btnYeniSurum = new Button();
        btnKapat = new Button();
        groupBox1 = new GroupBox();
        timer1 = new Timer(components);
        panel1.SuspendLayout();
        groupBox1.SuspendLayout();
        SuspendLayout();
        //
        // panel1
        //
        panel1.Controls.Add(lblYuzde);
        panel1.Controls.Add(lblDosyaAdi);
        panel1.Controls.Add(progressBar1);
        panel1.Location = new Point(6, 4);
        panel1.Name = "panel1";
        panel1.Size = new Size(439, 550);
        panel1.TabIndex = 12;
        //
        // lblYuzde
        //
        lblYuzde.AutoSize = true;
        lblYuzde.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        lblYuzde.Location = new Point(5, 91);
        lblYuzde.Name = "lblYuzde";
        lblYuzde.Size = new Size(0, 18);
        lblYuzde.TabIndex = 2;
        //
        // lblDosyaAdi
        //
        lblDosyaAdi.AutoSize = true;
        lblDosyaAdi.Font = new Font("Segoe UI", 16F);
        lblDosyaAdi.Location = new Point(8, 20);
        lblDosyaAdi.Name = "lblDosyaAdi";
        lblDosyaAdi.Size = new Size(114, 30);
        lblDosyaAdi.TabIndex = 1;
        lblDosyaAdi.Text = "Yükleniyor";
        //
        // progressBar1
        //
        progressBar1.Location = new Point(7, 48);
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new Size(426, 40);
        progressBar1.TabIndex = 0;
        //
        // lblSurum
        //
        lblSurum.AutoSize = true;
        lblSurum.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        lblSurum.Location = new Point(5, 27);
        lblSurum.Name = "lblSurum";
        lblSurum.Size = new Size(34, 15);
        lblSurum.TabIndex = 9;
        lblSurum.Text = "2.0.1";
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Arial", 8.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
        label1.Location = new Point(5, 8);
        label1.Name = "label1";
        label1.Size = new Size(318, 15);
        label1.TabIndex = 8;
        label1.Text = "Yeni bir Welmefen Kütüphane Takip sürümü yayınlanmış:\r\n";
        //
        // rchYenilikler
        //
        rchYenilikler.BackColor = Color.White;
        rchYenilikler.Location = new Point(6, 17);
        rchYenilikler.Name = "rchYenilikler";
        rchYenilikler.ReadOnly = true;
        rchYenilikler.ScrollBars = RichTextBoxScrollBars.Vertical;
        rchYenilikler.Size = new Size(426, 423);
        rchYenilikler.TabIndex = 3;
        rchYenilikler.Text = "";
        //
        // btnYeniSurum
        //
        btnYeniSurum.Location = new Point(160, 447);
        btnYeniSurum.Name = "btnYeniSurum";
        btnYeniSurum.Size = new Size(118, 23);
        btnYeniSurum.TabIndex = 4;
        btnYeniSurum.Text = "Yeni Sürümü Yükle";
        btnYeniSurum.UseVisualStyleBackColor = true;
        btnYeniSurum.Click += btnYeniSurum_Click;
        //
        // btnKapat
        //
        btnKapat.DialogResult = DialogResult.Cancel;
        btnKapat.Location = new Point(374, 531);
        btnKapat.Name = "btnKapat";
        btnKapat.Size = new Size(65, 23);
        btnKapat.TabIndex = 10;
        btnKapat.Text = "Kapat";
        btnKapat.UseVisualStyleBackColor = true;
        btnKapat.Click += btnKapat_Click;
        //
        // groupBox1
        //
        groupBox1.Controls.Add(rchYenilikler);
        groupBox1.Controls.Add(btnYeniSurum);
        groupBox1.Location = new Point(8, 45);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new Size(438, 480);
        groupBox1.TabIndex = 11;
        groupBox1.TabStop = false;
        groupBox1.Text = "Yenilikler";
        //
        // timer1
        //
        timer1.Tick += timer1_Tick;
        //
        // Guncelle
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(450, 559);
        Controls.Add(panel1);
        Controls.Add(lblSurum);
        Controls.Add(label1);
        Controls.Add(btnKapat);
        Controls.Add(groupBox1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Guncelle";
        ShowIcon = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Welmefen Kütüphane Programı Güncelle";
        Load += Guncelle_Load;
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        groupBox1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
