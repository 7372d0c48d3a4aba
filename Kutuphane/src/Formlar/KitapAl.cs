/*
 * Takes back, or extends the due date of, one or more loans given by their emanet ids. The
 * constructor checks the KitapGeriAl permission and hides every control when it is missing. Load
 * fills the read-only fields through AyniMiKontrolEt and works out the days late and the fine. The
 * Teslim Al button saves the return date and damage state, adds a Kasa entry and sets the book
 * status for each id. The Süreyi Uzat button moves the due date instead. Both buttons patch the
 * matching rows of the main grid so it needn't reload.
 */
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WebApi.DAL;
using WebApi.Entities;
using static Kutuphane.Siniflar.Sabit;

namespace Kutuphane.Formlar
{
    public class KitapAl : Form
    {
        /// <summary>
        /// Fixed at construction; every query and loop in the form works over all of these ids.
        /// </summary>
        private int[] _emanetIdleri;
        private IContainer components;
        private NumericUpDown nmGecikme;
        private ToolTip fareAciklama;
        private TextBox txtAdi;
        private TextBox txtYazarAdi;
        private DateTimePicker dtTarih;
        private TextBox txtKitapAdi;
        private CheckBox checkBox1;
        private ComboBox cmbHasarDurum;
        private Label label7;
        private GroupBox gbox;
        private Button button1;
        private Button button2;
        private Label label4;
        private Label label3;
        private Label label10;
        private Label lblPara;
        private Label label5;
        private Label label8;
        private Label label2;
        private Label label1;
        private TextBox txtVerildigiTarih;

        public KitapAl(int[] emanetIdleri)
        {

            _emanetIdleri = emanetIdleri;
            InitializeComponent();
            // Without the permission the form still opens and Load still runs, but every control
            // is hidden.
            if (!WebApi.Entities.Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapGeriAl))
            {
                MesajGoster("Yetkiniz yok", MesajTipi.Hata);
                foreach (Control item in Controls)
                    item.Visible = false;
                return;
            }
            // With a single id the designer title is kept; with more, the count goes into the
            // title.
            if (_emanetIdleri.Length > 1)
            {
                Text = _emanetIdleri.Length.ToString() + " Kitabı Geri Al";
            }
        }

        /// <summary>
        /// Reads the distinct values of the given column for all ids from v_kitapAl. With more than
        /// one, it returns the id count plus a label, so 3 ids with two different authors give "3
        /// farklı değer". With no rows, Rows[0] throws.
        /// </summary>
        string AyniMiKontrolEt(string sutun)
        {
            var dt = Database.DtVeriCek("SELECT DISTINCT " + sutun + " FROM v_kitapAl WHERE Id IN(" + string.Join(",", _emanetIdleri) + ")");
            if (dt.Rows.Count > 1)
                return _emanetIdleri.Length.ToString() + " farklı değer";
            else
                return dt.Rows[0][0].ToString();
        }

        private void KitapAl_Load(object sender, EventArgs e)
        {
            cmbHasarDurum.SelectedIndex = 0;
            dtTarih.Value = DateTime.Now;
            // When the ids have different start dates, the returned text doesn't parse and no
            // minimum date is set.
            if (DateTime.TryParse(AyniMiKontrolEt("Baslangic"), out DateTime dteBaslangic))
                dtTarih.MinDate = dteBaslangic;
            txtKitapAdi.Text = AyniMiKontrolEt("Kitap");
            txtYazarAdi.Text = AyniMiKontrolEt("Yazar");
            txtVerildigiTarih.Text = AyniMiKontrolEt("Baslangic");
            // Ad and Soyad are queried separately, so mixed members show the count text twice.
            txtAdi.Text = AyniMiKontrolEt("Ad") + " " + AyniMiKontrolEt("Soyad");
            if (DateTime.TryParse(AyniMiKontrolEt("Gereken"), out DateTime sonTarih))
            {
                
                // Today minus the due date. For example, due three days ago gives 3, and with
                // GunlukGecikmeOlsun and a daily rate of 1.50 the fine becomes 4.50. Due today
                // gives 0, which falls to the early branch.
                var gunFarki = (DateTime.Today - sonTarih);
                if (gunFarki.TotalDays > 0)
                {
                    lblPara.Text += "   " + gunFarki.TotalDays.ToString() + " gün gecikti!";
                    if (Settings.Default.GunlukGecikmeOlsun)
                    {
                        nmGecikme.Value = Convert.ToDecimal(gunFarki.TotalDays) * Settings.Default.GunlukGecikmeBedeli;
                    }
                }
                else lblPara.Text += "   " + Math.Abs(gunFarki.TotalDays).ToString() + " gün erken getirildi.";
            }
        }

        private void label5_Click(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void gbox_Enter(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The permission is checked again for every id before that id is changed.
            foreach (int emanetId in _emanetIdleri)
            {
                if (!WebApi.Entities.Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapGeriAl))
                {
                    MesajGoster("Yetkiniz yok", MesajTipi.Hata);
                    foreach (Control item in Controls)
                        item.Visible = false;
                    return;
                }
                Emanet emanet = new Emanet().GetById(emanetId);
                emanet.BitisTarihi = dtTarih.Value;
                // The combo index is cast straight to HasarDurumlari, so the item order Hasarsız,
                // Hasarlı, Kayıp sets the enum values 0, 1, 2.
                emanet.HasarDurum = (WebApi.Entities.Emanet.HasarDurumlari)cmbHasarDurum.SelectedIndex;
                // After saving, a Kasa entry is added with the same nmGecikme amount for each id;
                // Odenmedi is the inverse of the "fee taken" box.
                emanet.Update();
                (new Kasa()
                {
                    Uye = emanet.Uye,
                    Emanet = emanet,
                    Tutar = nmGecikme.Value,
                    Odenmedi = !(checkBox1.Checked),
                    Tarih = dtTarih.Value,
                    Kullanici = WebApi.Entities.Kullanici.AktifKullanici
                }).Add();
                Kitap kitap = new Kitap().GetById(emanet.Kitap.Id);
                // Only "Kayıp" marks the book lost; both Hasarsız and Hasarlı put it back in the
                // library.
                kitap.KitapDurum = ((cmbHasarDurum.Text == "Kayıp") ? WebApi.Entities.Kitap.KitapDurumu.Kayip : WebApi.Entities.Kitap.KitapDurumu.Kutuphane);
                kitap.Update();
                // Only when the main grid shows the Emanet table, the matching row is edited in
                // place. AcceptChanges keeps the row from being marked as modified.
                if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == Kutuphane.DataGridViewSettings.DataGridOutlook.TabloTipi.Emanet)
                {
                    foreach (System.Data.DataRow row in AnaForm.SayfaYoneticisi.Table.Rows)
                    {
                        if (row["ID"].ToString() == emanetId.ToString())
                        {
                            row["Geri Getirildi"] = dtTarih.Value.ToString("yyyy-MM-dd");
                            row["Gecikti"] = "Tamamlanmış";
                            row.AcceptChanges();
                            break;
                        }
                    }
                    AnaForm.SayfaYoneticisi.SayfayiGuncelle();
                }
            }
            MessageBox.Show("Başarı ile kütüphaneye eklendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // A separate permission; unlike a failed return check, the controls stay visible.
            if (!WebApi.Entities.Kullanici.AktifKullanici.YetkisiVarMi(Yetki.KitapSuresiUzat))
            {
                MesajGoster("Yetkiniz yok", MesajTipi.Hata);
                return;
            }
            var emanetSayi = _emanetIdleri.Length;
            if (MessageBox.Show(emanetSayi.ToString() + " emanet kaydını " + dtTarih.Value.ToShortDateString() + " tarihine ertelemek istediğinize emin misiniz?", "Erteleme İsteği", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                return;
            foreach (int emanetId in _emanetIdleri)
            {
                Emanet emanet = new Emanet().GetById(emanetId);
                // Only the due date changes; the return date and damage state are left alone.
                emanet.GetirilmesiGereken = dtTarih.Value;
                emanet.Update();
                if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == Kutuphane.DataGridViewSettings.DataGridOutlook.TabloTipi.Emanet)
                {
                    foreach (System.Data.DataRow row in AnaForm.SayfaYoneticisi.Table.Rows)
                    {
                        if (row["ID"].ToString() == emanetId.ToString())
                        {
                            row["Geri Gelmeli"] = dtTarih.Value.ToString("yyyy-MM-dd");
                            // dtTarih keeps the time of day from Load, so picking today gives a
                            // value after midnight, which counts as "HAYIR".
                            row["Gecikti"] = (dtTarih.Value > DateTime.Today) ? "HAYIR" : "EVET";
                            row.AcceptChanges();
                            break;
                        }
                    }
                    AnaForm.SayfaYoneticisi.SayfayiGuncelle();
                }
            }
            MessageBox.Show("Başarı ile güncellendi", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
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
            nmGecikme = new NumericUpDown();
            txtAdi = new TextBox();
            txtYazarAdi = new TextBox();
            dtTarih = new DateTimePicker();
            txtKitapAdi = new TextBox();
            fareAciklama = new ToolTip(components);
            checkBox1 = new CheckBox();
            cmbHasarDurum = new ComboBox();
            label7 = new Label();
            gbox = new GroupBox();
            label1 = new Label();
            txtVerildigiTarih = new TextBox();
            lblPara = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label10 = new Label();
            button1 = new Button();
            button2 = new Button();
            label8 = new Label();
            label2 = new Label();
            ((ISupportInitialize)nmGecikme).BeginInit();
            gbox.SuspendLayout();
            SuspendLayout();
            // 
            // nmGecikme
            // 
            nmGecikme.DecimalPlaces = 2;
            nmGecikme.Font = new Font("Segoe UI", 10f);
            nmGecikme.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            nmGecikme.Location = new Point(119, 149);
            nmGecikme.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            nmGecikme.Name = "nmGecikme";
            nmGecikme.ReadOnly = true;
            nmGecikme.Size = new Size(60, 25);
            nmGecikme.TabIndex = 37;
            fareAciklama.SetToolTip(nmGecikme, "Kitap geç getirilmişse ayarlarda belirlediğiniz süre kadar gecikme bedeli uygulanır ve bu ücretler okuyucunun kasa verilerin kayıt edilir");
            // 
            // txtAdi
            // 
            txtAdi.Font = new Font("Segoe UI", 11f);
            txtAdi.Location = new Point(119, 89);
            txtAdi.Name = "txtAdi";
            txtAdi.ReadOnly = true;
            txtAdi.Size = new Size(378, 27);
            txtAdi.TabIndex = 25;
            // 
            // txtYazarAdi
            // 
            txtYazarAdi.Font = new Font("Segoe UI", 11f);
            txtYazarAdi.Location = new Point(119, 55);
            txtYazarAdi.Name = "txtYazarAdi";
            txtYazarAdi.ReadOnly = true;
            txtYazarAdi.Size = new Size(378, 27);
            txtYazarAdi.TabIndex = 23;
            // 
            // dtTarih
            // 
            dtTarih.Font = new Font("Segoe UI", 11f);
            dtTarih.Location = new Point(131, 229);
            dtTarih.Name = "dtTarih";
            dtTarih.Size = new Size(330, 27);
            dtTarih.TabIndex = 33;
            fareAciklama.SetToolTip(dtTarih, "Kitabı ne zaman aldığınızı belirtin, eğer süreyi uzatacaksanız buradan tarih seçin ve süreyi uzat butonunu kullanın");
            // 
            // txtKitapAdi
            // 
            txtKitapAdi.Font = new Font("Segoe UI", 11f);
            txtKitapAdi.Location = new Point(119, 23);
            txtKitapAdi.Name = "txtKitapAdi";
            txtKitapAdi.ReadOnly = true;
            txtKitapAdi.Size = new Size(378, 27);
            txtKitapAdi.TabIndex = 21;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.Font = new Font("Segoe UI", 12f);
            checkBox1.Location = new Point(131, 290);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(174, 25);
            checkBox1.TabIndex = 35;
            checkBox1.Text = "Gecikme ücreti alındı";
            fareAciklama.SetToolTip(checkBox1, "Gecikme bedeli varsa parayı teslim alıp almadığınızı gösterir");
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // cmbHasarDurum
            // 
            cmbHasarDurum.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHasarDurum.Font = new Font("Segoe UI", 11f);
            cmbHasarDurum.FormattingEnabled = true;
            cmbHasarDurum.Items.AddRange(new object[] { "Hasarsız", "Hasarlı", "Kayıp" });
            cmbHasarDurum.Location = new Point(131, 259);
            cmbHasarDurum.Name = "cmbHasarDurum";
            cmbHasarDurum.Size = new Size(130, 28);
            cmbHasarDurum.TabIndex = 34;
            fareAciklama.SetToolTip(cmbHasarDurum, "Kitap okuyucudayken herhangi bir zarar verilmiş mi veya kitap kayıp mı edilmiş?");
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Segoe UI", 7f, FontStyle.Italic);
            label7.Location = new Point(388, 204);
            label7.Name = "label7";
            label7.Size = new Size(157, 12);
            label7.TabIndex = 42;
            label7.Text = "Yukarıdaki bilgileri kontrol ediniz..";
            // 
            // gbox
            // 
            gbox.Controls.Add(label1);
            gbox.Controls.Add(txtVerildigiTarih);
            gbox.Controls.Add(lblPara);
            gbox.Controls.Add(label5);
            gbox.Controls.Add(label4);
            gbox.Controls.Add(label3);
            gbox.Controls.Add(label10);
            gbox.Controls.Add(nmGecikme);
            gbox.Controls.Add(txtAdi);
            gbox.Controls.Add(txtYazarAdi);
            gbox.Controls.Add(txtKitapAdi);
            gbox.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            gbox.ForeColor = Color.FromArgb(160, 160, 160);
            gbox.Location = new Point(12, 12);
            gbox.Name = "gbox";
            gbox.Size = new Size(535, 189);
            gbox.TabIndex = 41;
            gbox.TabStop = false;
            gbox.Text = "Bilgiler";
            gbox.Enter += new EventHandler(gbox_Enter);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label1.ForeColor = Color.FromArgb(160, 160, 160);
            label1.Location = new Point(30, 124);
            label1.Name = "label1";
            label1.Size = new Size(81, 15);
            label1.TabIndex = 148;
            label1.Text = "verildiği tarih";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtVerildigiTarih
            // 
            txtVerildigiTarih.Font = new Font("Segoe UI", 11f);
            txtVerildigiTarih.Location = new Point(119, 119);
            txtVerildigiTarih.Name = "txtVerildigiTarih";
            txtVerildigiTarih.ReadOnly = true;
            txtVerildigiTarih.Size = new Size(378, 27);
            txtVerildigiTarih.TabIndex = 147;
            // 
            // lblPara
            // 
            lblPara.AutoSize = true;
            lblPara.Font = new Font("Arial", 9f, FontStyle.Bold);
            lblPara.ForeColor = Color.FromArgb(160, 160, 160);
            lblPara.Location = new Point(179, 153);
            lblPara.Name = "lblPara";
            lblPara.Size = new Size(14, 15);
            lblPara.TabIndex = 146;
            lblPara.Text = "₺";
            lblPara.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label5.ForeColor = Color.FromArgb(160, 160, 160);
            label5.Location = new Point(25, 152);
            label5.Name = "label5";
            label5.Size = new Size(91, 15);
            label5.TabIndex = 145;
            label5.Text = "gecikme ücreti";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label4.ForeColor = Color.FromArgb(160, 160, 160);
            label4.Location = new Point(83, 94);
            label4.Name = "label4";
            label4.Size = new Size(27, 15);
            label4.TabIndex = 143;
            label4.Text = "üye";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label3.ForeColor = Color.FromArgb(160, 160, 160);
            label3.Location = new Point(80, 60);
            label3.Name = "label3";
            label3.Size = new Size(36, 15);
            label3.TabIndex = 142;
            label3.Text = "yazar";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label10.ForeColor = Color.FromArgb(160, 160, 160);
            label10.Location = new Point(83, 28);
            label10.Name = "label10";
            label10.Size = new Size(35, 15);
            label10.TabIndex = 141;
            label10.Text = "kitap";
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            button1.Location = new Point(460, 319);
            button1.Name = "button1";
            button1.Size = new Size(82, 25);
            button1.TabIndex = 43;
            button1.Text = "Teslim Al";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // button2
            // 
            button2.Location = new Point(372, 319);
            button2.Name = "button2";
            button2.Size = new Size(82, 25);
            button2.TabIndex = 44;
            button2.Text = "Süreyi Uzat";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label8.ForeColor = Color.FromArgb(160, 160, 160);
            label8.Location = new Point(16, 233);
            label8.Name = "label8";
            label8.Size = new Size(112, 15);
            label8.TabIndex = 147;
            label8.Text = "teslim alındığı tarih";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            label2.ForeColor = Color.FromArgb(160, 160, 160);
            label2.Location = new Point(43, 264);
            label2.Name = "label2";
            label2.Size = new Size(83, 15);
            label2.TabIndex = 148;
            label2.Text = "hasar durumu";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // KitapAl
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(242, 242, 242);
            ClientSize = new Size(554, 351);
            Controls.Add(label2);
            Controls.Add(label8);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(dtTarih);
            Controls.Add(checkBox1);
            Controls.Add(label7);
            Controls.Add(gbox);
            Controls.Add(cmbHasarDurum);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "KitapAl";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Kitabı Geri Al";
            Load += new EventHandler(KitapAl_Load);
            ((ISupportInitialize)nmGecikme).EndInit();
            gbox.ResumeLayout(false);
            gbox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
