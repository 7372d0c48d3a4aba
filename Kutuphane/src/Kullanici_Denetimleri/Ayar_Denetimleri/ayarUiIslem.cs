/*
 * A settings page for borrowing options, laid out in the designer, whose host reads and writes the
 * inner controls through public properties. Two rules live in the page itself. The late-fee number
 * box is enabled only while its checkbox is checked, and this is applied both at Load and on every
 * change. The darkness slider recolours two preview swatches and shows its value as a percentage.
 */
using System;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
	public class ayarUiIslem : UserControl
	{

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.ToolTip bilgiKutusu;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cboxHemenUyeSecimAc;
		private System.Windows.Forms.CheckBox cboxGecikmeBedeliOlsun;
		/// <summary>
		/// Shows two decimal places.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nmGecikmeBedeli;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Limited to 1 to 1000, starting at 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nmGeriGelmeli;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Ranges from 5 to 255 and starts at 30.
		/// </summary>
		private System.Windows.Forms.TrackBar renkKoyulugu;
		private System.Windows.Forms.Label lblYuzde;
		private System.Windows.Forms.Panel pnlKirmizi;
		private System.Windows.Forms.Panel pnlMavi;

		public ayarUiIslem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each setter only swaps the field, so the checkbox or box already in Controls stays on
		/// screen and the event wiring stays on it.
		/// </summary>
		public TrackBar RenkKoyulugu
		{
			get
			{
				return renkKoyulugu;
			}
			set
			{
				renkKoyulugu = value;
			}
		}

		public NumericUpDown NmGecikmeBedeli
		{
			get
			{
				return nmGecikmeBedeli;
			}
			set
			{
				nmGecikmeBedeli = value;
			}
		}

		public NumericUpDown NmGeriGelmeli
		{
			get
			{
				return nmGeriGelmeli;
			}
			set
			{
				nmGeriGelmeli = value;
			}
		}

		public CheckBox CboxHemenUyeSecimAc
		{
			get
			{
				return cboxHemenUyeSecimAc;
			}
			set
			{
				cboxHemenUyeSecimAc = value;
			}
		}

		public CheckBox CboxGecikmeBedeliOlsun
		{
			get
			{
				return cboxGecikmeBedeliOlsun;
			}
			set
			{
				cboxGecikmeBedeliOlsun = value;
			}
		}

		private void cboxGecikmeBedeliOlsun_CheckedChanged(object sender, EventArgs e)
		{
			nmGecikmeBedeli.Enabled = cboxGecikmeBedeliOlsun.Checked;
		}

		/// <summary>
		/// A NumericUpDown starts enabled, so without this step an unchecked box that never changes
		/// would leave the fee box usable.
		/// </summary>
		private void ayarUiIslem_Load(object sender, EventArgs e)
		{
			nmGecikmeBedeli.Enabled = cboxGecikmeBedeliOlsun.Checked;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void renkKoyulugu_Scroll(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// At 30, ortakDeger is 225, giving swatches (255,225,225) and (225,255,225). The label
        /// shows 30/255*100 = 11.76, rounded to "%12". At 255 the swatches become pure (255,0,0)
        /// and (0,255,0).
        /// </summary>
        public void renkKoyulugu_ValueChanged(object sender, EventArgs e)
        {
            int ortakDeger = 255 - renkKoyulugu.Value;
            pnlKirmizi.BackColor = System.Drawing.Color.FromArgb(255, ortakDeger, ortakDeger);
            pnlMavi.BackColor = System.Drawing.Color.FromArgb(ortakDeger, 255, ortakDeger);
            lblYuzde.Text = "%" + (Convert.ToInt32((renkKoyulugu.Value / 255.0) * 100)).ToString();
        }

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// components holds the tooltip, and the base call disposes the child controls.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bilgiKutusu = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.cboxHemenUyeSecimAc = new System.Windows.Forms.CheckBox();
			this.cboxGecikmeBedeliOlsun = new System.Windows.Forms.CheckBox();
			this.nmGecikmeBedeli = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.nmGeriGelmeli = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.renkKoyulugu = new System.Windows.Forms.TrackBar();
			this.lblYuzde = new System.Windows.Forms.Label();
			this.pnlKirmizi = new System.Windows.Forms.Panel();
			this.pnlMavi = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.nmGecikmeBedeli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmGeriGelmeli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.renkKoyulugu)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(16, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(134, 21);
			this.label1.TabIndex = 18;
			this.label1.Text = "İŞLEM AYARLARI";
			// 
			// cboxHemenUyeSecimAc
			// 
			this.cboxHemenUyeSecimAc.AutoSize = true;
			this.cboxHemenUyeSecimAc.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxHemenUyeSecimAc.Location = new System.Drawing.Point(16, 69);
			this.cboxHemenUyeSecimAc.Name = "cboxHemenUyeSecimAc";
			this.cboxHemenUyeSecimAc.Size = new System.Drawing.Size(359, 19);
			this.cboxHemenUyeSecimAc.TabIndex = 17;
			this.cboxHemenUyeSecimAc.Text = "Kitap verme ekranı açıldığında hemen üye seçim penceresini aç";
			this.cboxHemenUyeSecimAc.UseVisualStyleBackColor = true;
			// 
			// cboxGecikmeBedeliOlsun
			// 
			this.cboxGecikmeBedeliOlsun.AutoSize = true;
			this.cboxGecikmeBedeliOlsun.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxGecikmeBedeliOlsun.Location = new System.Drawing.Point(16, 94);
			this.cboxGecikmeBedeliOlsun.Name = "cboxGecikmeBedeliOlsun";
			this.cboxGecikmeBedeliOlsun.Size = new System.Drawing.Size(186, 19);
			this.cboxGecikmeBedeliOlsun.TabIndex = 19;
			this.cboxGecikmeBedeliOlsun.Text = "Günlük gecikme bedeli uygula";
			this.cboxGecikmeBedeliOlsun.UseVisualStyleBackColor = true;
			this.cboxGecikmeBedeliOlsun.CheckedChanged += new System.EventHandler(this.cboxGecikmeBedeliOlsun_CheckedChanged);
			// 
			// nmGecikmeBedeli
			// 
			this.nmGecikmeBedeli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nmGecikmeBedeli.DecimalPlaces = 2;
			this.nmGecikmeBedeli.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.nmGecikmeBedeli.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.nmGecikmeBedeli.Location = new System.Drawing.Point(209, 114);
			this.nmGecikmeBedeli.Name = "nmGecikmeBedeli";
			this.nmGecikmeBedeli.Size = new System.Drawing.Size(60, 23);
			this.nmGecikmeBedeli.TabIndex = 38;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
			this.label6.Location = new System.Drawing.Point(269, 117);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(14, 15);
			this.label6.TabIndex = 40;
			this.label6.Text = "₺";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
			this.label2.Location = new System.Drawing.Point(114, 118);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 15);
			this.label2.TabIndex = 141;
			this.label2.Text = "gecikme bedeli";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label3.Location = new System.Drawing.Point(13, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(405, 15);
			this.label3.TabIndex = 143;
			this.label3.Text = "Üyelere verilen kitaplar varsayılan olarak                   gün sonra geri getiril" +
    "meli";
			// 
			// nmGeriGelmeli
			// 
			this.nmGeriGelmeli.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nmGeriGelmeli.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.nmGeriGelmeli.Location = new System.Drawing.Point(231, 41);
			this.nmGeriGelmeli.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nmGeriGelmeli.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nmGeriGelmeli.Name = "nmGeriGelmeli";
			this.nmGeriGelmeli.Size = new System.Drawing.Size(47, 23);
			this.nmGeriGelmeli.TabIndex = 144;
			this.nmGeriGelmeli.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.label4.Location = new System.Drawing.Point(13, 145);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(166, 15);
			this.label4.TabIndex = 145;
			this.label4.Text = "İşlem durumu renk koyuluğu: ";
			// 
			// renkKoyulugu
			// 
			this.renkKoyulugu.Location = new System.Drawing.Point(16, 163);
			this.renkKoyulugu.Maximum = 255;
			this.renkKoyulugu.Minimum = 5;
			this.renkKoyulugu.Name = "renkKoyulugu";
			this.renkKoyulugu.Size = new System.Drawing.Size(417, 45);
			this.renkKoyulugu.TabIndex = 146;
			this.renkKoyulugu.Value = 30;
			this.renkKoyulugu.Scroll += new System.EventHandler(this.renkKoyulugu_Scroll);
			this.renkKoyulugu.ValueChanged += new System.EventHandler(this.renkKoyulugu_ValueChanged);
			// 
			// lblYuzde
			// 
			this.lblYuzde.AutoSize = true;
			this.lblYuzde.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.lblYuzde.Location = new System.Drawing.Point(178, 145);
			this.lblYuzde.Name = "lblYuzde";
			this.lblYuzde.Size = new System.Drawing.Size(0, 15);
			this.lblYuzde.TabIndex = 147;
			// 
			// pnlKirmizi
			// 
			this.pnlKirmizi.Location = new System.Drawing.Point(435, 168);
			this.pnlKirmizi.Name = "pnlKirmizi";
			this.pnlKirmizi.Size = new System.Drawing.Size(25, 26);
			this.pnlKirmizi.TabIndex = 148;
			// 
			// pnlMavi
			// 
			this.pnlMavi.Location = new System.Drawing.Point(460, 168);
			this.pnlMavi.Name = "pnlMavi";
			this.pnlMavi.Size = new System.Drawing.Size(25, 26);
			this.pnlMavi.TabIndex = 149;
			// 
			// ayarUiIslem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlMavi);
			this.Controls.Add(this.pnlKirmizi);
			this.Controls.Add(this.lblYuzde);
			this.Controls.Add(this.renkKoyulugu);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nmGeriGelmeli);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nmGecikmeBedeli);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.cboxGecikmeBedeliOlsun);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboxHemenUyeSecimAc);
			this.Name = "ayarUiIslem";
			this.Size = new System.Drawing.Size(630, 498);
			this.Load += new System.EventHandler(this.ayarUiIslem_Load);
			((System.ComponentModel.ISupportInitialize)(this.nmGecikmeBedeli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmGeriGelmeli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.renkKoyulugu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
