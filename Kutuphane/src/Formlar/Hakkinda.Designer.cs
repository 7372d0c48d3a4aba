using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Formlar;

partial class Hakkinda
{
    private IContainer components;
    private Panel panel1;
    private PictureBox pictureBox1;
    private Label lblAciklama;
    private Label label1;
    private Label lblSurum;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(Hakkinda));
        panel1 = new Panel();
        pictureBox1 = new PictureBox();
        lblAciklama = new Label();
        label1 = new Label();
        lblSurum = new Label();
        panel1.SuspendLayout();
        ((ISupportInitialize)(pictureBox1)).BeginInit();
        SuspendLayout();
        //
        // panel1
        //
        panel1.BackColor = Color.White;
        panel1.Controls.Add(pictureBox1);
        panel1.Controls.Add(lblAciklama);
        panel1.Controls.Add(label1);
        panel1.Controls.Add(lblSurum);
        panel1.Location = new Point(5, 5);
        panel1.Name = "panel1";
        panel1.Size = new Size(540, 370);
        panel1.TabIndex = 17;
        panel1.Paint += panel1_Paint;
        //
        // pictureBox1
        //
        pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
        pictureBox1.Location = new Point(85, 7);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(380, 190);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 8;
        pictureBox1.TabStop = false;
        //
        // lblAciklama
        //
        lblAciklama.AutoSize = true;
        lblAciklama.Font = new Font("Segoe UI", 9F);
        lblAciklama.Location = new Point(47, 251);
        lblAciklama.Name = "lblAciklama";
        lblAciklama.Size = new Size(437, 90);
        lblAciklama.TabIndex = 12;
        lblAciklama.Text = resources.GetString("lblAciklama.Text");
        lblAciklama.TextAlign = ContentAlignment.TopCenter;
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
        label1.Location = new Point(108, 218);
        label1.Name = "label1";
        label1.Size = new Size(217, 21);
        label1.TabIndex = 10;
        label1.Text = "Welmefen Kütüphane Takip";
        //
        // lblSurum
        //
        lblSurum.AutoSize = true;
        lblSurum.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
        lblSurum.Location = new Point(329, 219);
        lblSurum.Name = "lblSurum";
        lblSurum.Size = new Size(107, 20);
        lblSurum.TabIndex = 11;
        lblSurum.Text = "Sürüm 2.1.2.0";
        //
        // Hakkinda
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.RoyalBlue;
        ClientSize = new Size(550, 380);
        Controls.Add(panel1);
        FormBorderStyle = FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "Hakkinda";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Welmefen Kütüphane Programı Hakkında";
        Deactivate += Hakkinda_Deactivate;
        Load += Hakkinda_Load;
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ((ISupportInitialize)(pictureBox1)).EndInit();
        ResumeLayout(false);
    }
}
