/*
 * Shows a countdown dialog that shuts the computer down when the count runs out, unless a button
 * closes it first. Load sets the counter and starts a one-second timer, and each tick shows the
 * counter and lowers it. Either button stops the timer, sets the public Iptal flag and closes the
 * form, so a caller can read Iptal once the dialog is gone.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Kutuphane.Formlar
{
    public class Kapatiliyor : Form
    {
        /// <summary>
        /// Seconds left; reset to 4 on each Load, shown and then decremented on every tick.
        /// </summary>
        private int _sayac;
        /// <summary>
        /// Set to false on Load and by btnBilgisayariKapatma, and to true only by
        /// btnProgramiKapatma, always before Close.
        /// </summary>
        public bool Iptal;
        private IContainer components;
        private Button btnProgramiKapatma;
        private Button btnBilgisayariKapatma;
        private Label label2;
        private Label label1;
        private Timer tmrZaman;

        public Kapatiliyor()
        {
            InitializeComponent();
        }

        private void btnBilgisayariKapatma_Click(object sender, EventArgs e)
        {
            // Stopping the timer before closing means no later tick can reach the shutdown branch.
            tmrZaman.Stop();
            Iptal = false;
            Close();
        }

        private void btnProgramiKapatma_Click(object sender, EventArgs e)
        {
            tmrZaman.Stop();
            Iptal = true;
            Close();
        }

        private void Kapatiliyor_Load(object sender, EventArgs e)
        {
            _sayac = 4;
            Iptal = false;
            tmrZaman.Start();
        }

        private void tmrZaman_Tick(object sender, EventArgs e)
        {
            // Counting from 4, the first four ticks show 4, 3, 2, 1, and the fifth, about five
            // seconds after Load, finds 0 and starts the shutdown.
            if (_sayac == 0)
            {
                tmrZaman.Stop();
                // Runs the Windows shutdown command with /s and a zero delay, without a console
                // window.
                Process.Start(new ProcessStartInfo("shutdown", "/s /t 0")
                {
                    CreateNoWindow = true,
                    UseShellExecute = false
                });
            }
            label2.Text = _sayac.ToString();
            _sayac--;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            btnProgramiKapatma = new Button();
            btnBilgisayariKapatma = new Button();
            label2 = new Label();
            label1 = new Label();
            tmrZaman = new Timer(components);
            SuspendLayout();
            // 
            // btnProgramiKapatma
            // 
            btnProgramiKapatma.DialogResult = DialogResult.Cancel;
            btnProgramiKapatma.Location = new Point(267, 102);
            btnProgramiKapatma.Name = "btnProgramiKapatma";
            btnProgramiKapatma.Size = new Size(126, 34);
            btnProgramiKapatma.TabIndex = 7;
            btnProgramiKapatma.Text = "Programı ve Bilgisayarı Kapatma";
            btnProgramiKapatma.UseVisualStyleBackColor = true;
            btnProgramiKapatma.Click += new EventHandler(btnProgramiKapatma_Click);
            // 
            // btnBilgisayariKapatma
            // 
            btnBilgisayariKapatma.DialogResult = DialogResult.Cancel;
            btnBilgisayariKapatma.Location = new Point(399, 102);
            btnBilgisayariKapatma.Name = "btnBilgisayariKapatma";
            btnBilgisayariKapatma.Size = new Size(126, 34);
            btnBilgisayariKapatma.TabIndex = 6;
            btnBilgisayariKapatma.Text = "Bilgisayarı Kapatma";
            btnBilgisayariKapatma.UseVisualStyleBackColor = true;
            btnBilgisayariKapatma.Click += new EventHandler(btnBilgisayariKapatma_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 42f);
            label2.ForeColor = Color.Green;
            label2.Location = new Point(238, 28);
            label2.Name = "label2";
            label2.Size = new Size(62, 74);
            label2.TabIndex = 5;
            label2.Text = "5";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 12f);
            label1.Location = new Point(6, 7);
            label1.Name = "label1";
            label1.Size = new Size(518, 42);
            label1.TabIndex = 4;
            label1.Text = "Kütüphane Programı aşağıdaki sürenin sonunda bilgisayarınızı kapatacak:\r\n ";
            // 
            // tmrZaman
            // 
            tmrZaman.Interval = 1000;
            tmrZaman.Tick += new EventHandler(tmrZaman_Tick);
            // 
            // Kapatiliyor
            // 
            AcceptButton = btnBilgisayariKapatma;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            CancelButton = btnBilgisayariKapatma;
            ClientSize = new Size(537, 143);
            Controls.Add(btnProgramiKapatma);
            Controls.Add(btnBilgisayariKapatma);
            Controls.Add(label2);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Kapatiliyor";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kapatılıyor";
            Load += new EventHandler(Kapatiliyor_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
