/*
 * Collects a person's details (identity number, name, surname, class, number, gender, birth date,
 * phone, grouping) and checks them with two ErrorProviders: one marks fields that failed and the
 * other marks fields that passed. On load, the class box gets autocomplete suggestions read from
 * the database. HataVar reruns the name, surname and number checks, then reports whether any
 * direct child still carries an error text, so a caller asks it before saving. When an existing
 * record is edited, the caller sets uyeId, because the number check ignores the row with that id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebApi.DAL;

namespace Kutuphane
{
    public class UiUyeEkleAyrintilar : UserControl
    {
        /// <summary>
        /// The number check skips only the row with this id. With the default 0, any other row that
        /// holds the same number counts as a clash.
        /// </summary>
        public int uyeId = 0;

        public UiUyeEkleAyrintilar()
        {
            InitializeComponent();
        }

        //properties
        public CueMetinKutusu TxtTc { get => txtTc; set => txtTc = value; }
        public CueMetinKutusu TxtAd { get => txtAd; set => txtAd = value; }
        public CueMetinKutusu TxtSoyad { get => txtSoyad; set => txtSoyad = value; }
        public CueMetinKutusu TxtSinif { get => txtSinif; set => txtSinif = value; }
        public CueMetinKutusu TxtNumara { get => txtNumara; set => txtNumara = value; }
        public ComboBox CmbCinsiyet { get => cmbCinsiyet; set => cmbCinsiyet = value; }
        public DateTimePicker DtDogumTarihi { get => dtDogumTarihi; set => dtDogumTarihi = value; }
        public CueMetinKutusu TxtTelefon { get => txtTelefon; set => txtTelefon = value; }
        public CueMetinKutusu TxtGruplama { get => txtGruplama; set => txtGruplama = value; }

        /// <summary>
        /// Only the class box gets suggestions, taken from the ad column of siniflar.
        /// </summary>
        private void UiUyeEkleAyrintilar_Load(object sender, EventArgs e)
        {
            txtSinif.AutoCompleteCustomSource = OtomatikDoldurmaKaynagiDegistir("ad", "siniflar");
        }

        /// <summary>
        /// Turns every row's value in the given column into a string and returns them as one
        /// autocomplete collection. An empty table gives an empty collection.
        /// </summary>
        private AutoCompleteStringCollection OtomatikDoldurmaKaynagiDegistir(string sutun, string tablo)
        {
            List<string> list = new List<string>();
            foreach (DataRow item in Database.DtVeriCek("SELECT " + sutun + " FROM " + tablo).Rows)
            {
                list.Add(item[sutun].ToString());
            }

            AutoCompleteStringCollection autoCompleteStringCollection = new AutoCompleteStringCollection();
            autoCompleteStringCollection.AddRange(list.ToArray());
            return autoCompleteStringCollection;
        }

        /// <summary>
        /// The Validating handlers are called directly with throwaway event args, so fields the
        /// user never focused are still checked. Their results live only in the ErrorProviders,
        /// which the loop below reads.
        /// </summary>
        public bool HataVar()
        {
            TxtAdSoyad_Validating(txtAd, new CancelEventArgs());
            TxtAdSoyad_Validating(txtSoyad, new CancelEventArgs());
            TxtNumara_Validating(txtNumara, new CancelEventArgs());

            // Scans only direct children, which is where all the validated boxes sit. A copy is
            // scanned: Mono's ErrorProvider adds its icon controls to Controls while GetError runs.
            foreach (Control item in Controls.Cast<Control>().ToList())
            {
                if (errHataYakalayici.GetError(item).Length > 0)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Clears the failure mark before setting the success mark, so the field never shows both
        /// icons.
        /// </summary>
        private void Validate_Basarili(Control control)
        {
            errHataYakalayici.SetError(control, string.Empty);
            errDogruYakalayici.SetError(control, "Başarılı!");
        }
        /// <summary>
        /// Used by both the name and surname boxes. An empty box fails, except a cue box whose cue
        /// text is "değiştirilmedi". In that case it returns with both marks untouched, so an
        /// earlier error stays visible to HataVar.
        /// </summary>
        private void TxtAdSoyad_Validating(object sender, CancelEventArgs e)
        {
            Control control = sender as Control;
            if (control.Text == string.Empty)
            {
                if (control is CueMetinKutusu && (control as CueMetinKutusu).CueText == "değiştirilmedi")
                    return;

                errHataYakalayici.SetError(control, "Bu değer boş bırakılamaz");
                errDogruYakalayici.SetError(control, string.Empty);
                return;
            }

            Validate_Basarili(control);
        }

        private void TxtNumara_Validating(object sender, CancelEventArgs e)
        {
            Control control = sender as Control;
            // An empty number is not checked, and an earlier error on it is cleared, so it never
            // makes HataVar report an error.
            if (string.IsNullOrEmpty(control.Text))
            {
                errHataYakalayici.SetError(control, string.Empty);
                return;
            }

            // Excluding uyeId lets a record keep its own number: editing id 5 whose stored number
            // is 120 finds no row and passes, while 120 stored on id 7 fails.
            var dt = Database.DtVeriCek("SELECT numarasi FROM okuyucular WHERE numarasi=@numarasi AND id <> @id", new List<SQLiteParameter>() { new SQLiteParameter("@numarasi", txtNumara.Text), new SQLiteParameter("@id", uyeId) });

            if (dt.Rows.Count > 0)
            {
                errHataYakalayici.SetError(control, "Bu numaraya kayıtlı üye var farklı üye numarası deneyin");
                errDogruYakalayici.SetError(control, string.Empty);
                return;
            }

            Validate_Basarili(control);
        }

        /// <summary>
        /// On Enter, replaces the typed text with the list entry that contains it and has the same
        /// length, which means equal ignoring case. Typing "9a" becomes "9A" if that entry exists;
        /// with no match the text stays.
        /// </summary>
        private void AutoComplateSources_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                List<string> list = new List<string>();
                TextBox txtBox = sender as TextBox;
                foreach (var item in txtBox.AutoCompleteCustomSource)
                {
                    list.Add(item.ToString());
                }

                int eslesen = list.FindIndex(t => t.IndexOf(txtBox.Text, StringComparison.InvariantCultureIgnoreCase) >= 0 && t.Length == txtBox.Text.Length);
                txtBox.Text = eslesen != -1 ? txtBox.AutoCompleteCustomSource[eslesen] : txtBox.Text;
            }
        }
        /// <summary>
        /// Kept so that the next key press or leaving the box disposes the previous balloon, which
        /// leaves at most one alive.
        /// </summary>
        private ToolTip _hint;

        /// <summary>
        /// Digits and control keys such as Backspace pass through. Any other character is swallowed
        /// via Handled, and a balloon appears just below the box.
        /// </summary>
        private void txtNumara_KeyPress(object sender, KeyPressEventArgs e)
        {
            _hint?.Dispose();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                var control = sender as Control;
                _hint = new ToolTip
                {
                    IsBalloon = true,
                    ToolTipTitle = "Kabul Edilemez Karakter",
                    ToolTipIcon = ToolTipIcon.Error
                };
                _hint.Show(string.Empty, sender as Control, 0, 0);
                _hint.Show("Bu alana sadece sayı girilebilir.", control, 5, control.Height);
                e.Handled = true;
            }
        }

        private void txtNumara_Leave(object sender, EventArgs e)
        {
            _hint?.Dispose();
        }

        /// <summary>
        /// Owns the two ErrorProviders, so disposing it in Dispose also releases them.
        /// </summary>
        private IContainer components = null;
        private CueMetinKutusu txtGruplama;
        private Label label12;
        private CueMetinKutusu txtSinif;
        private CueMetinKutusu txtSoyad;
        private CueMetinKutusu txtAd;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private CueMetinKutusu txtTc;
        private Label label1;
        private ErrorProvider errHataYakalayici;
        private ErrorProvider errDogruYakalayici;
        private Label label10;
        private CueMetinKutusu txtTelefon;
        private CueMetinKutusu txtNumara;
        private ComboBox cmbCinsiyet;
        private DateTimePicker dtDogumTarihi;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both ErrorProviders use this control as their container and load icons from the
        /// resources. Only the number, name and surname boxes get Validating handlers, the same
        /// three that HataVar rechecks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UiUyeEkleAyrintilar));
            this.label12 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.errDogruYakalayici = new ErrorProvider(this.components);
            this.txtNumara = new CueMetinKutusu();
            this.txtSinif = new CueMetinKutusu();
            this.txtSoyad = new CueMetinKutusu();
            this.txtAd = new CueMetinKutusu();
            this.errHataYakalayici = new ErrorProvider(this.components);
            this.label10 = new Label();
            this.cmbCinsiyet = new ComboBox();
            this.dtDogumTarihi = new DateTimePicker();
            this.txtTelefon = new CueMetinKutusu();
            this.txtGruplama = new CueMetinKutusu();
            this.txtTc = new CueMetinKutusu();
            ((ISupportInitialize)(this.errDogruYakalayici)).BeginInit();
            ((ISupportInitialize)(this.errHataYakalayici)).BeginInit();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label12.ForeColor = Color.FromArgb(160, 160, 160);
            this.label12.Location = new Point(152, 253);
            this.label12.Name = "label12";
            this.label12.Size = new Size(61, 15);
            this.label12.TabIndex = 164;
            this.label12.Text = "gruplama";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label7.ForeColor = Color.FromArgb(160, 160, 160);
            this.label7.Location = new Point(135, 195);
            this.label7.Name = "label7";
            this.label7.Size = new Size(78, 15);
            this.label7.TabIndex = 150;
            this.label7.Text = "doğum tarihi";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label6.ForeColor = Color.FromArgb(160, 160, 160);
            this.label6.Location = new Point(162, 134);
            this.label6.Name = "label6";
            this.label6.Size = new Size(51, 15);
            this.label6.TabIndex = 149;
            this.label6.Text = "numara";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label5.ForeColor = Color.FromArgb(160, 160, 160);
            this.label5.Location = new Point(182, 106);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 15);
            this.label5.TabIndex = 147;
            this.label5.Text = "sinif";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label4.ForeColor = Color.FromArgb(160, 160, 160);
            this.label4.Location = new Point(172, 67);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 15);
            this.label4.TabIndex = 144;
            this.label4.Text = "soyad";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(160, 160, 160);
            this.label3.Location = new Point(192, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(21, 15);
            this.label3.TabIndex = 142;
            this.label3.Text = "ad";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label2.ForeColor = Color.FromArgb(160, 160, 160);
            this.label2.Location = new Point(162, 164);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 15);
            this.label2.TabIndex = 140;
            this.label2.Text = "cinsiyet";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label1.ForeColor = Color.FromArgb(160, 160, 160);
            this.label1.Location = new Point(172, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 15);
            this.label1.TabIndex = 138;
            this.label1.Text = "t.c. no";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // errDogruYakalayici
            // 
            this.errDogruYakalayici.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errDogruYakalayici.ContainerControl = this;
            this.errDogruYakalayici.Icon = ((Icon)(resources.GetObject("errDogruYakalayici.Icon")));
            // 
            // txtNumara
            // 
            this.txtNumara.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtNumara.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtNumara.CueText = "";
            this.txtNumara.Font = new Font("Arial", 10F);
            this.errHataYakalayici.SetIconPadding(this.txtNumara, 7);
            this.errDogruYakalayici.SetIconPadding(this.txtNumara, 7);
            this.txtNumara.Location = new Point(216, 130);
            this.txtNumara.MaxLength = 30;
            this.txtNumara.Name = "txtNumara";
            this.txtNumara.ShortcutsEnabled = false;
            this.txtNumara.Size = new Size(199, 23);
            this.txtNumara.TabIndex = 4;
            this.txtNumara.KeyPress += new KeyPressEventHandler(this.txtNumara_KeyPress);
            this.txtNumara.Leave += new EventHandler(this.txtNumara_Leave);
            this.txtNumara.Validating += new CancelEventHandler(this.TxtNumara_Validating);
            // 
            // txtSinif
            // 
            this.txtSinif.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSinif.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtSinif.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtSinif.CueText = null;
            this.txtSinif.Font = new Font("Arial", 10F);
            this.errHataYakalayici.SetIconPadding(this.txtSinif, 7);
            this.errDogruYakalayici.SetIconPadding(this.txtSinif, 7);
            this.txtSinif.Location = new Point(216, 102);
            this.txtSinif.Name = "txtSinif";
            this.txtSinif.Size = new Size(199, 23);
            this.txtSinif.TabIndex = 3;
            this.txtSinif.KeyDown += new KeyEventHandler(this.AutoComplateSources_KeyDown);
            // 
            // txtSoyad
            // 
            this.txtSoyad.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSoyad.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtSoyad.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtSoyad.CueText = null;
            this.txtSoyad.Font = new Font("Arial", 10F);
            this.errHataYakalayici.SetIconPadding(this.txtSoyad, 7);
            this.errDogruYakalayici.SetIconPadding(this.txtSoyad, 7);
            this.txtSoyad.Location = new Point(216, 63);
            this.txtSoyad.Name = "txtSoyad";
            this.txtSoyad.Size = new Size(551, 23);
            this.txtSoyad.TabIndex = 2;
            this.txtSoyad.Validating += new CancelEventHandler(this.TxtAdSoyad_Validating);
            // 
            // txtAd
            // 
            this.txtAd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAd.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtAd.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtAd.CueText = null;
            this.txtAd.Font = new Font("Arial", 10F);
            this.errHataYakalayici.SetIconPadding(this.txtAd, 7);
            this.errDogruYakalayici.SetIconPadding(this.txtAd, 7);
            this.txtAd.Location = new Point(216, 35);
            this.txtAd.Name = "txtAd";
            this.txtAd.Size = new Size(551, 23);
            this.txtAd.TabIndex = 1;
            this.txtAd.Validating += new CancelEventHandler(this.TxtAdSoyad_Validating);
            // 
            // errHataYakalayici
            // 
            this.errHataYakalayici.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errHataYakalayici.ContainerControl = this;
            this.errHataYakalayici.Icon = ((Icon)(resources.GetObject("errHataYakalayici.Icon")));
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.label10.ForeColor = Color.FromArgb(160, 160, 160);
            this.label10.Location = new Point(167, 223);
            this.label10.Name = "label10";
            this.label10.Size = new Size(46, 15);
            this.label10.TabIndex = 153;
            this.label10.Text = "telefon";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbCinsiyet
            // 
            this.cmbCinsiyet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCinsiyet.Font = new Font("Arial", 10F);
            this.cmbCinsiyet.FormattingEnabled = true;
            this.cmbCinsiyet.Items.AddRange(new object[] {
            "ERKEK",
            "KADIN"});
            this.cmbCinsiyet.Location = new Point(215, 160);
            this.cmbCinsiyet.Name = "cmbCinsiyet";
            this.cmbCinsiyet.Size = new Size(106, 24);
            this.cmbCinsiyet.TabIndex = 5;
            // 
            // dtDogumTarihi
            // 
            this.dtDogumTarihi.CalendarFont = new Font("Arial", 10F);
            this.dtDogumTarihi.Font = new Font("Arial", 10F);
            this.dtDogumTarihi.Location = new Point(215, 190);
            this.dtDogumTarihi.Name = "dtDogumTarihi";
            this.dtDogumTarihi.Size = new Size(200, 23);
            this.dtDogumTarihi.TabIndex = 6;
            // 
            // txtTelefon
            // 
            this.txtTelefon.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtTelefon.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtTelefon.CueText = "";
            this.txtTelefon.Font = new Font("Arial", 10F);
            this.txtTelefon.Location = new Point(216, 219);
            this.txtTelefon.MaxLength = 11;
            this.txtTelefon.Name = "txtTelefon";
            this.txtTelefon.Size = new Size(179, 23);
            this.txtTelefon.TabIndex = 7;
            // 
            // txtGruplama
            // 
            this.txtGruplama.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtGruplama.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.txtGruplama.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtGruplama.CueText = null;
            this.txtGruplama.Font = new Font("Arial", 10F);
            this.txtGruplama.Location = new Point(215, 249);
            this.txtGruplama.Name = "txtGruplama";
            this.txtGruplama.Size = new Size(551, 23);
            this.txtGruplama.TabIndex = 8;
            // 
            // txtTc
            // 
            this.txtTc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTc.BackColor = Color.White;
            this.txtTc.CueText = null;
            this.txtTc.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.txtTc.Location = new Point(216, 3);
            this.txtTc.Name = "txtTc";
            this.txtTc.Size = new Size(269, 26);
            this.txtTc.TabIndex = 0;
            // 
            // UiUyeEkleAyrintilar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.dtDogumTarihi);
            this.Controls.Add(this.cmbCinsiyet);
            this.Controls.Add(this.txtTelefon);
            this.Controls.Add(this.txtNumara);
            this.Controls.Add(this.txtGruplama);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtSinif);
            this.Controls.Add(this.txtSoyad);
            this.Controls.Add(this.txtAd);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTc);
            this.Controls.Add(this.label1);
            this.Name = "UiUyeEkleAyrintilar";
            this.Size = new Size(804, 433);
            this.Load += new EventHandler(this.UiUyeEkleAyrintilar_Load);
            ((ISupportInitialize)(this.errDogruYakalayici)).EndInit();
            ((ISupportInitialize)(this.errHataYakalayici)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
