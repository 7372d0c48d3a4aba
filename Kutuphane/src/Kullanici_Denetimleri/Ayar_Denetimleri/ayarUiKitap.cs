/*
 * A settings page for book-entry options with five designer-built checkboxes and no logic of its
 * own. The host reads and writes each checkbox's Checked state through the matching get/set
 * property.
 */
using System;
using System.Windows.Forms;

namespace Kutuphane.Kullanici_Denetimleri.Ayar_Denetimleri
{
	public class ayarUiKitap : UserControl
	{
        /// <summary> 
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cboxSunucudaAra;
		private System.Windows.Forms.CheckBox cboxISBNAyni;
		private System.Windows.Forms.CheckBox cboxHazirKitaplar;
		/// <summary>
		/// Created in the components container, so Dispose releases it.
		/// </summary>
		private System.Windows.Forms.ToolTip bilgiKutusu;
		private System.Windows.Forms.CheckBox cboxEskiGirilenlerdeAra;
		private CheckBox cboxKitapEkleninceKapat;

		public ayarUiKitap()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Setters only swap the field, and the checkbox already added to Controls keeps showing.
		/// </summary>
		public CheckBox CboxEskiGirilenlerdeAra
		{
			get
			{
				return cboxEskiGirilenlerdeAra;
			}
			set
			{
				cboxEskiGirilenlerdeAra = value;
			}
		}

		public CheckBox CboxHazirKitaplar
		{
			get
			{
				return cboxHazirKitaplar;
			}
			set
			{
				cboxHazirKitaplar = value;
			}
		}

		public CheckBox CboxIsbnAyni
		{
			get
			{
				return cboxISBNAyni;
			}
			set
			{
				cboxISBNAyni = value;
			}
		}

		public CheckBox CboxKitapEkleninceKapat
		{
			get
			{
				return cboxKitapEkleninceKapat;
			}
			set
			{
				cboxKitapEkleninceKapat = value;
			}
		}

		public CheckBox CboxSunucudaAra
		{
			get
			{
				return cboxSunucudaAra;
			}
			set
			{
				cboxSunucudaAra = value;
			}
		}

		/// <summary>
		/// This method is subscribed in InitializeComponent, so that subscription must be removed
		/// along with it.
		/// </summary>
		private void ayarUiKitap_Load(object sender, EventArgs e)
		{
			
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// The tooltip is the only item placed in components.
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
			this.label1 = new System.Windows.Forms.Label();
			this.cboxSunucudaAra = new System.Windows.Forms.CheckBox();
			this.cboxISBNAyni = new System.Windows.Forms.CheckBox();
			this.cboxHazirKitaplar = new System.Windows.Forms.CheckBox();
			this.bilgiKutusu = new System.Windows.Forms.ToolTip(this.components);
			this.cboxEskiGirilenlerdeAra = new System.Windows.Forms.CheckBox();
			this.cboxKitapEkleninceKapat = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(16, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(132, 21);
			this.label1.TabIndex = 12;
			this.label1.Text = "KİTAP AYARLARI";
			// 
			// cboxSunucudaAra
			// 
			this.cboxSunucudaAra.AutoSize = true;
			this.cboxSunucudaAra.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxSunucudaAra.Location = new System.Drawing.Point(16, 95);
			this.cboxSunucudaAra.Name = "cboxSunucudaAra";
			this.cboxSunucudaAra.Size = new System.Drawing.Size(344, 19);
			this.cboxSunucudaAra.TabIndex = 9;
			this.cboxSunucudaAra.Text = "Barkod girildiğinde jalribex sunucusunda kitap bilgilerini ara";
			this.cboxSunucudaAra.UseVisualStyleBackColor = true;
			// 
			// cboxISBNAyni
			// 
			this.cboxISBNAyni.AutoSize = true;
			this.cboxISBNAyni.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxISBNAyni.Location = new System.Drawing.Point(16, 45);
			this.cboxISBNAyni.Name = "cboxISBNAyni";
			this.cboxISBNAyni.Size = new System.Drawing.Size(324, 19);
			this.cboxISBNAyni.TabIndex = 7;
			this.cboxISBNAyni.Text = "Barkod numarası yazıldığında ISBN kutusuna aynısını yaz";
			this.cboxISBNAyni.UseVisualStyleBackColor = true;
			// 
			// cboxHazirKitaplar
			// 
			this.cboxHazirKitaplar.AutoSize = true;
			this.cboxHazirKitaplar.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxHazirKitaplar.Location = new System.Drawing.Point(16, 70);
			this.cboxHazirKitaplar.Name = "cboxHazirKitaplar";
			this.cboxHazirKitaplar.Size = new System.Drawing.Size(298, 19);
			this.cboxHazirKitaplar.TabIndex = 8;
			this.cboxHazirKitaplar.Text = "Kitap adı hazır kitaplar arasında varsa bilgilerini getir";
			this.cboxHazirKitaplar.UseVisualStyleBackColor = true;
			// 
			// cboxEskiGirilenlerdeAra
			// 
			this.cboxEskiGirilenlerdeAra.AutoSize = true;
			this.cboxEskiGirilenlerdeAra.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxEskiGirilenlerdeAra.Location = new System.Drawing.Point(16, 120);
			this.cboxEskiGirilenlerdeAra.Name = "cboxEskiGirilenlerdeAra";
			this.cboxEskiGirilenlerdeAra.Size = new System.Drawing.Size(492, 19);
			this.cboxEskiGirilenlerdeAra.TabIndex = 13;
			this.cboxEskiGirilenlerdeAra.Text = "Barkod daha önce girilmişse, alanları daha önce girilmiş barkodun kitap verileri" +
    " ile doldur";
			this.cboxEskiGirilenlerdeAra.UseVisualStyleBackColor = true;
			// 
			// cboxKitapEkleninceKapat
			// 
			this.cboxKitapEkleninceKapat.AutoSize = true;
			this.cboxKitapEkleninceKapat.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.cboxKitapEkleninceKapat.Location = new System.Drawing.Point(16, 145);
			this.cboxKitapEkleninceKapat.Name = "cboxKitapEkleninceKapat";
			this.cboxKitapEkleninceKapat.Size = new System.Drawing.Size(366, 19);
			this.cboxKitapEkleninceKapat.TabIndex = 14;
			this.cboxKitapEkleninceKapat.Text = "Kitap kayıt edildikten sonra kitap ekle-güncelle penceresini kapat";
			this.cboxKitapEkleninceKapat.UseVisualStyleBackColor = true;
			// 
			// ayarUiKitap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cboxKitapEkleninceKapat);
			this.Controls.Add(this.cboxEskiGirilenlerdeAra);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cboxSunucudaAra);
			this.Controls.Add(this.cboxHazirKitaplar);
			this.Controls.Add(this.cboxISBNAyni);
			this.Name = "ayarUiKitap";
			this.Size = new System.Drawing.Size(586, 405);
			this.Load += new System.EventHandler(this.ayarUiKitap_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
