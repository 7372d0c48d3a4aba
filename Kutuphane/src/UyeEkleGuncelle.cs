/*
 * A Windows Forms dialog that either adds one library member or edits one or more existing ones at
 * once, chosen by which constructor is used. In edit mode the ids are joined into an SQL IN list,
 * and each editable column is read with SELECT DISTINCT: a single shared value fills the field,
 * while differing values leave it empty with a cue text. On save, UyeGuncelle writes back only
 * fields that DegismisMi reports as touched, whereas UyeEkle builds a fresh record. Tabs swap one
 * of four views into pnlAna, and the two grids restore their column layout after loading and store
 * it on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using WebApi;
using WebApi.DAL;
using WebApi.Entities;

namespace Kutuphane
{
	public class UyeEkleGuncelle : Form
	{
		/// <summary>
		/// Details editor holding the text boxes, gender combo and birth date picker; it is docked
		/// into pnlAna when the details tab is selected.
		/// </summary>
		private UiUyeEkleAyrintilar uiUyeEkleAyrintilar = new UiUyeEkleAyrintilar();

		/// <summary>
		/// Note text, shown under the "Açıklama" tab and saved as OkuyucuNot when adding.
		/// </summary>
		private RichTextBox rchOzet = new RichTextBox();

		/// <summary>
		/// Grid of the books borrowed by the edited members; it is filled only by the edit
		/// constructor.
		/// </summary>
		private uiVeriTablosu veriTablosu = new uiVeriTablosu();

		/// <summary>
		/// Grid of the members' cash entries, joined to loans and books; it is also filled only in
		/// edit mode.
		/// </summary>
		private uiVeriTablosu kasaTablosu = new uiVeriTablosu();

		/// <summary>
		/// Static, so each new instance of this form replaces the list. In add mode it holds one
		/// placeholder member that UyeEkle overwrites at index 0.
		/// </summary>
		public static List<Uye> Uyeler;

		/// <summary>
		/// Ids being edited; it stays null in the two add constructors, and BtnKEKaydet_Click uses
		/// that to choose adding over updating.
		/// </summary>
		public int[] UyeId;

		/// <summary>
		/// Tab button currently shown; SekmeButon_Click compares against it to skip reselecting the
		/// same tab.
		/// </summary>
		private Button _seciliButon;

		/// <summary>
		/// When true, the form opens on the reading tab instead of details.
		/// </summary>
		private readonly bool _okumaBilgisi;

		/// <summary>
		/// Set by the second constructor; together with the UyeEkleninceKapat setting it closes the
		/// dialog with OK after a successful add.
		/// </summary>
		private readonly bool _ekleninceKapansin;

		private Dictionary<string, string> _setKomutuIcerigiDictionary;

		private IContainer components = null;

		private Button btnKEKaydet;

		private PictureBox pboxResim;

		private Panel pnlBildirim;

		private Label lblDurum;

		private Panel pnlUst;

		private Label lblSoyad;

		private Label lblSinif;

		private Label lblUye;

		private Panel pnlAlt;

		private Panel pnlAna;

		private Panel pnlSekme;

		private uiSekmeler uiSekme;

		private ToolTip bilgiKutusu;

		private Label label2;

		/// <summary>
		/// Id returned by the last successful add. The second constructor starts it at -1, so a
		/// caller can tell whether anything was saved.
		/// </summary>
		public int EklenenId { get; set; }


		/// <summary>
		/// Add mode. The reading and cash tabs are hidden because a member that does not exist yet
		/// has no history.
		/// </summary>
		public UyeEkleGuncelle()
		{
			InitializeComponent();
			base.Icon = Sabit._Icon;
			if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.UyeGoruntule))
			{
				pnlAna.Visible = false;
			}
			// One empty member so Uyeler[0] exists for UyeEkle to replace.
			Uyeler = new List<Uye> { new Uye() };
			uiUyeEkleAyrintilar.CmbCinsiyet.SelectedIndex = 0;
			uiSekme.OkumaButon.Visible = false;
			uiSekme.KasaButon.Visible = false;
		}

		public UyeEkleGuncelle(bool ekleninceKapansin)
		{
			InitializeComponent();
			base.Icon = Sabit._Icon;
			if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.UyeGoruntule))
			{
				pnlAna.Visible = false;
			}
			Uyeler = new List<Uye> { new Uye() };
			// -1 marks "nothing added yet"; it is overwritten only by a successful Add in UyeEkle.
			EklenenId = -1;
			_ekleninceKapansin = ekleninceKapansin;
			uiUyeEkleAyrintilar.CmbCinsiyet.SelectedIndex = 0;
			uiSekme.OkumaButon.Visible = false;
			uiSekme.KasaButon.Visible = false;
		}

		/// <summary>
		/// Edit mode for the given ids. Each member is loaded first, and UyeId is assigned before
		/// any query, because every IN list below is built from it.
		/// </summary>
		public UyeEkleGuncelle(int[] uyeId, bool okumaBilgisiSekmesi)
		{
			InitializeComponent();
			if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.UyeGoruntule))
			{
				pnlAna.Visible = false;
			}
			Uyeler = new List<Uye>();
			foreach (int id in uyeId)
			{
				Uyeler.Add(new Uye().GetById(id));
			}
			UyeId = uyeId;
			if (uyeId.Length >= 1)
			{
				_okumaBilgisi = okumaBilgisiSekmesi;
				veriTablosu.TabloGridView.CellMouseClick += TabloGridView_CellMouseClick;
				string inQuery = string.Empty;
				if (UyeId != null)
				{
					inQuery = string.Join(",", UyeId);
				}
				// The id list is concatenated into the IN clause, so for ids {3, 7} the filter
				// reads IN(3,7).
				veriTablosu.Tablo = Database.DtVeriCek("SELECT v_kitaplar.*,emanet.baslangicTarihi as [Başlangıç Tarihi], emanet.getirilmesiGereken as [Getirmesi Gereken Tarih], emanet.bitisTarihi as [Bitiş Tarihi],CASE emanet.hasardurum WHEN 1 THEN 'HASARLI' WHEN 2 THEN 'KAYIP' ELSE 'HASARSIZ' END  as [Hasar Durum] FROM v_kitaplar INNER JOIN emanet ON v_kitaplar.ID=emanet.kitapID INNER JOIN okuyucular ON emanet.okuyucuID=okuyucular.id where okuyucular.id IN(" + inQuery + ")");
				ContextMenu okumaMenu = new ContextMenu();
				MenuItem okumaMenuItem = new MenuItem("Tüm listeyi raporla");
				okumaMenuItem.Click += delegate
				{
					new Formlar.RaporlaForm(veriTablosu.TabloGridView).ShowDialog();
				};
				okumaMenu.MenuItems.Add(okumaMenuItem);
				veriTablosu.ContextMenu = okumaMenu;
				// LEFT JOINs keep cash rows that have no loan or book attached, and an empty
				// odenmedi value is shown as paid.
				kasaTablosu.Tablo = Database.DtVeriCek("select kasa.id as Id,kitaplar.barkod as Barkod,kitaplar.demirbas as [Demirbaş No],kitaplar.kitapAdi as [Kitap Adı],emanet.baslangicTarihi as [Başlangıç Tarihi],emanet.bitisTarihi as [Bitiş Tarihi],CASE emanet.hasardurum WHEN 1 THEN 'Hasarlı' WHEN 2 THEN 'Kayıp' ELSE 'Hasarsız' END as [Hasar Durumu],kasa.tutar as Tutar,CASE kasa.odenmedi WHEN '' THEN 'ÖDENDİ' ELSE 'ÖDENMEDİ' END as [Ödeme Durumu],kasa.tarih as [Düzenleme Tarihi],kasa.ekleyen as Ekleyen from kasa INNER JOIN okuyucular on kasa.okuyucuID=okuyucular.id LEFT JOIN emanet on emanet.id=kasa.emanetID LEFT JOIN kitaplar on kitaplar.id=emanet.kitapID WHERE okuyucular.id IN(" + inQuery + ") ");
				ContextMenu kasaMenu = new ContextMenu();
				MenuItem kasaMenuItem = new MenuItem("Tüm listeyi raporla");
				kasaMenuItem.Click += delegate
				{
					new Formlar.RaporlaForm(kasaTablosu.TabloGridView).ShowDialog();
				};
				kasaMenu.MenuItems.Add(kasaMenuItem);
				kasaTablosu.ContextMenu = kasaMenu;
				// Only a single member gets a picture and an editable number; with several members
				// the number field is disabled so they are not all given the same number.
				if (uyeId.Length == 1)
				{
					Image image = null;
					if (!string.IsNullOrEmpty(Uyeler[0].Resim))
					{
						image = Image.FromStream(new MemoryStream(Convert.FromBase64String(Uyeler[0].Resim)));
					}
					pboxResim.Image = ((image == null) ? Resources.uye : image);
					// Tag marks whether a real stored picture was loaded (1) or the default image
					// is shown (0).
					pboxResim.Tag = ((image != null) ? 1 : 0);
				}
				else
				{
					uiUyeEkleAyrintilar.TxtNumara.Enabled = false;
				}
				Text = (lblUye.Text = uyeId.Length + " Üyeyi Güncelle");
				btnKEKaydet.Text = "Üyeleri güncelle";
				uiSekme.OkumaButon.Text = "Okuduğu Kitaplar";
				// Runs before EventBagla, which is called from Load, so the header labels are set
				// directly inside TekrarEtmisMi rather than through TextChanged.
				GuncellenecekUyeleriBelirle();
				// Without TcGor permission the box is emptied and given a cue text; DegismisMi
				// then treats it as unchanged, so the stored TC values are kept on update.
				if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.TcGor))
				{
					uiUyeEkleAyrintilar.TxtTc.Text = "";
					uiUyeEkleAyrintilar.TxtTc.Enabled = false;
					uiUyeEkleAyrintilar.TxtTc.CueText = "Görmeye Yetkiniz Yok";
				}
				uiUyeEkleAyrintilar.uyeId = UyeId[0];
				// Each grid reapplies its saved column layout once its background load finishes.
				veriTablosu.veriTablosuArkaci.RunWorkerCompleted += VeriTablosuArkaci_RunWorkerCompleted;
				kasaTablosu.veriTablosuArkaci.RunWorkerCompleted += KasaTablosuArkaci_RunWorkerCompleted;
			}
		}

		private void VeriTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			DataGridAyarYoneticisi.DgDurumlariYerlestir(veriTablosu.TabloGridView, "Tablo_UyeEkleGuncelle.json", false);
		}

		private void KasaTablosuArkaci_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			DataGridAyarYoneticisi.DgDurumlariYerlestir(kasaTablosu.TabloGridView, "Tablo_UyeKasa.json", false);
		}

		/// <summary>
		/// Fills one field from a single okuyucular column across all edited ids. If DISTINCT
		/// returns more than one row the members differ, so the box is cleared and given the cue
		/// "değiştirilmedi", which later tells DegismisMi to leave that column alone. For sinifi
		/// the stored value is an id, so the class name is looked up from siniflar and also shown
		/// in the header.
		/// </summary>
		private void TekrarEtmisMi(string sutun, CueMetinKutusu kutu)
		{
			string inQuery = (UyeId != null) ? string.Join(",", UyeId) : string.Empty;
			DataTable dataTable = Database.DtVeriCek("SELECT DISTINCT " + sutun + " FROM okuyucular WHERE id IN(" + inQuery + ")");
			if (dataTable.Rows.Count > 1)
			{
				kutu.Text = string.Empty;
				kutu.CueText = "değiştirilmedi";
				return;
			}
			kutu.CueText = string.Empty;
			if (sutun == "sinifi")
			{
				dataTable = Database.DtVeriCek("SELECT ad FROM siniflar WHERE id=" + dataTable.Rows[0][0]);
				lblSinif.Text = (kutu.Text = ((dataTable.Rows.Count > 0) ? dataTable.Rows[0][0].ToString() : string.Empty));
			}
			else
			{
				kutu.Text = dataTable.Rows[0][0].ToString();
				if (sutun == "adi")
				{
					lblUye.Text = kutu.Text;
				}
				else if (sutun == "soyadi")
				{
					lblSoyad.Text = kutu.Text;
				}
			}
		}

		/// <summary>
		/// Shared-value detection for every field. Note and gender are applied only when exactly
		/// one distinct value exists; otherwise the note stays empty and the gender combo is
		/// disabled.
		/// </summary>
		private void GuncellenecekUyeleriBelirle()
		{
			TekrarEtmisMi("sinifi", uiUyeEkleAyrintilar.TxtSinif);
			TekrarEtmisMi("adi", uiUyeEkleAyrintilar.TxtAd);
			TekrarEtmisMi("soyadi", uiUyeEkleAyrintilar.TxtSoyad);
			TekrarEtmisMi("tc", uiUyeEkleAyrintilar.TxtTc);
			TekrarEtmisMi("ozelAlan", uiUyeEkleAyrintilar.TxtGruplama);
			TekrarEtmisMi("telefon", uiUyeEkleAyrintilar.TxtTelefon);
			TekrarEtmisMi("numarasi", uiUyeEkleAyrintilar.TxtNumara);
			string inQuery = (UyeId != null) ? string.Join(",", UyeId) : string.Empty;
			DataTable dataTable = Database.DtVeriCek("SELECT DISTINCT okuyucuNot FROM okuyucular WHERE id IN(" + inQuery + ")");
			if (dataTable.Rows.Count == 1)
			{
				rchOzet.Text = dataTable.Rows[0][0].ToString();
			}
			dataTable = Database.DtVeriCek("SELECT DISTINCT cinsiyet FROM okuyucular WHERE id IN(" + inQuery + ")");
			if (dataTable.Rows.Count == 1)
			{
				// Gender is stored starting at 1 and the combo starts at 0, so a stored 2 selects
				// index 1; UyeGuncelle and UyeEkle add the 1 back.
				uiUyeEkleAyrintilar.CmbCinsiyet.SelectedIndex = Convert.ToInt32(dataTable.Rows[0][0]) - 1;
			}
			else
			{
				uiUyeEkleAyrintilar.CmbCinsiyet.Enabled = false;
			}
			dataTable = Database.DtVeriCek("SELECT DISTINCT dogumTarihi FROM okuyucular WHERE id IN(" + inQuery + ")");
			// MinDate stands for "no common date": differing dates, a null, or a date not after
			// MinDate all show MinDate, and UyeGuncelle skips writing the birth date while it
			// still equals MinDate.
			uiUyeEkleAyrintilar.DtDogumTarihi.Value = ((dataTable.Rows.Count == 1) ? ((!(dataTable.Rows[0][0] is DBNull) && Convert.ToDateTime(dataTable.Rows[0][0]) > uiUyeEkleAyrintilar.DtDogumTarihi.MinDate) ? Convert.ToDateTime(dataTable.Rows[0][0]) : uiUyeEkleAyrintilar.DtDogumTarihi.MinDate) : uiUyeEkleAyrintilar.DtDogumTarihi.MinDate);
		}

		/// <summary>
		/// Order matters: handlers are attached before the first tab is selected, and
		/// SekmeButon_Click is given the reading button directly when _okumaBilgisi is set.
		/// </summary>
		private void UyeEkleGuncelle_Load(object sender, EventArgs e)
		{
			UstYaziSigdir();
			uiUyeEkleAyrintilar.Dock = DockStyle.Fill;
			uiSekme.OzetButon.Text = "Açıklama";
			PnlSekme_Resize(uiSekme, EventArgs.Empty);
			EventBagla();
			SekmeButon_Click(_okumaBilgisi ? uiSekme.OkumaButon : uiSekme.AyrintiButon, EventArgs.Empty);
			rchOzet.Font = new Font("Arial", 12f);
		}

		/// <summary>
		/// Every child of the tab strip gets the click handler; the three name boxes keep the
		/// header labels in sync while typing.
		/// </summary>
		private void EventBagla()
		{
			foreach (Control control in uiSekme.Controls)
			{
				control.Click += SekmeButon_Click;
			}
			uiUyeEkleAyrintilar.TxtAd.TextChanged += UstBilgiGuncelleme;
			uiUyeEkleAyrintilar.TxtSoyad.TextChanged += UstBilgiGuncelleme;
			uiUyeEkleAyrintilar.TxtSinif.TextChanged += UstBilgiGuncelleme;
		}

		/// <summary>
		/// Highlights the clicked button in gray with white text, resets the others, then puts only
		/// that tab's view into pnlAna. The note tab alone gets 15-pixel side padding.
		/// </summary>
		private void SekmeButon_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button == _seciliButon)
			{
				return;
			}
			_seciliButon = button;
			foreach (Control control in uiSekme.Controls)
			{
				Color backColor = Color.FromArgb(236, 236, 236);
				Color foreColor = Color.Black;
				if (control == button)
				{
					backColor = Color.Gray;
					foreColor = Color.White;
				}
				control.BackColor = backColor;
				control.ForeColor = foreColor;
			}
			pnlAna.Controls.Clear();
			pnlAna.Padding = new Padding(0);
			if (button == uiSekme.AyrintiButon)
			{
				pnlAna.Controls.Add(uiUyeEkleAyrintilar);
				uiUyeEkleAyrintilar.Dock = DockStyle.Fill;
			}
			else if (button == uiSekme.OzetButon)
			{
				pnlAna.Padding = new Padding(15, 0, 15, 0);
				pnlAna.Controls.Add(rchOzet);
				rchOzet.Dock = DockStyle.Fill;
			}
			else if (button == uiSekme.OkumaButon)
			{
				pnlAna.Controls.Add(veriTablosu);
				veriTablosu.Dock = DockStyle.Fill;
			}
			else if (button == uiSekme.KasaButon)
			{
				pnlAna.Controls.Add(kasaTablosu);
				kasaTablosu.Dock = DockStyle.Fill;
			}
		}

		private void TabloGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int rowIndex = e.RowIndex;
			}
		}

		/// <summary>
		/// Matches by control Name, so it depends on the details editor naming its boxes txtAd,
		/// txtSoyad and txtSinif.
		/// </summary>
		private void UstBilgiGuncelleme(object sender, EventArgs e)
		{
			Control control = sender as Control;
			if (control != null)
			{
				switch (control.Name)
				{
				case "txtAd":
					lblUye.Text = control.Text;
					break;
				case "txtSoyad":
					lblSoyad.Text = control.Text;
					break;
				case "txtSinif":
					lblSinif.Text = control.Text;
					break;
				}
			}
		}

		/// <summary>
		/// Without UyeEkle permission an error is shown and every top-level control is hidden,
		/// leaving the form blank.
		/// </summary>
		private void BtnKEKaydet_Click(object sender, EventArgs e)
		{
			if (!Kullanici.AktifKullanici.YetkisiVarMi(Yetki.UyeEkle))
			{
				Sabit.MesajGoster("Yetkiniz yok", Sabit.MesajTipi.Hata);
				foreach (Control control in Controls)
				{
					control.Visible = false;
				}
				return;
			}
			if (UyeId == null)
			{
				UyeEkle();
			}
			else
			{
				UyeGuncelle();
			}
		}

		/// <summary>
		/// Applies the edited fields to every loaded member and calls Update on each one. Fields
		/// are written only where DegismisMi returns true, so columns that differed and were left
		/// empty keep each member's own value.
		/// </summary>
		private void UyeGuncelle()
		{
			if (uiUyeEkleAyrintilar.HataVar())
			{
				PanelYazisi(Color.Tomato, "Üyeler güncellenemedi. Hataları giderip tekrar deneyin.");
				return;
			}
			UiUyeEkleAyrintilar ayrinti = uiUyeEkleAyrintilar;
			foreach (Uye uye in Uyeler)
			{
				// Keys are Uye property names; reflection sets each one and converts the text to
				// that property's type with Convert.ChangeType.
				Dictionary<string, CueMetinKutusu> dictionary = new Dictionary<string, CueMetinKutusu>
				{
					{ "TC", ayrinti.TxtTc },
					{ "Adi", ayrinti.TxtAd },
					{ "Soyadi", ayrinti.TxtSoyad },
					{ "Numarasi", ayrinti.TxtNumara },
					{ "Telefon", ayrinti.TxtTelefon },
					{ "OzelAlan", ayrinti.TxtGruplama }
				};
				foreach (KeyValuePair<string, CueMetinKutusu> item in dictionary)
				{
					CueMetinKutusu kutu = item.Value;
					PropertyInfo property = typeof(Uye).GetProperty(item.Key);
					if (DegismisMi(kutu))
					{
						property.SetValue(uye, Convert.ChangeType(kutu.Text, property.PropertyType));
					}
				}
				// A changed class name is added as a class and the resulting object is assigned to
				// the member.
				if (DegismisMi(ayrinti.TxtSinif))
				{
					Sinif sinif = new Sinif
					{
						Ad = ayrinti.TxtSinif.Text
					};
					sinif.Add();
					uye.Sinif = sinif;
				}
				if (ayrinti.DtDogumTarihi.Value != ayrinti.DtDogumTarihi.MinDate)
				{
					uye.DogumTarihi = ayrinti.DtDogumTarihi.Value;
				}
				if (ayrinti.CmbCinsiyet.SelectedIndex != -1)
				{
					uye.Cinsiyet = (Uye.Cins)(ayrinti.CmbCinsiyet.SelectedIndex + 1);
				}
				// With a single member, whatever image the box holds, chosen or default, is saved
				// as a JPEG in base64.
				if (Uyeler.Count == 1)
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						pboxResim.Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						uye.Resim = Convert.ToBase64String(memoryStream.ToArray());
					}
				}
				uye.Update();
			}
			PanelYazisi(Color.SeaGreen, UyeId.Length + " adet veri güncellendi!");
		}

		/// <summary>
		/// Returns false only when the box has a cue text and is empty. For example, a field
		/// cleared with "değiştirilmedi" and left blank is false, while the same field with typed
		/// text is true, and a box with no cue text is always true.
		/// </summary>
		private bool DegismisMi(CueMetinKutusu kutu)
		{
			if ((string.IsNullOrEmpty(kutu.CueText) || kutu.Text.Length <= 0) && !string.IsNullOrEmpty(kutu.CueText))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the new member from the form. The class is added first and then reloaded by its
		/// returned id so that the member refers to that class.
		/// </summary>
		private void UyeEkle()
		{
			Sinif sinif = new Sinif
			{
				Ad = uiUyeEkleAyrintilar.TxtSinif.Text
			};
			int id = sinif.Add();
			Uyeler[0] = new Uye
			{
				Adi = uiUyeEkleAyrintilar.TxtAd.Text,
				Soyadi = uiUyeEkleAyrintilar.TxtSoyad.Text,
				TC = uiUyeEkleAyrintilar.TxtTc.Text,
				Sinif = new Sinif().GetById(id),
				Numarasi = uiUyeEkleAyrintilar.TxtNumara.Text,
				Telefon = uiUyeEkleAyrintilar.TxtTelefon.Text,
				Cinsiyet = (Uye.Cins)(uiUyeEkleAyrintilar.CmbCinsiyet.SelectedIndex + 1),
				DogumTarihi = uiUyeEkleAyrintilar.DtDogumTarihi.Value,
				OkuyucuNot = rchOzet.Text,
				OzelAlan = uiUyeEkleAyrintilar.TxtGruplama.Text,
				KayitTarihi = DateTime.Now,
				Kullanici = Kullanici.AktifKullanici
			};
			if (!uiUyeEkleAyrintilar.HataVar())
			{
				// A chosen picture goes with the record; the server files it under the new id.
				if (pboxResim.Tag?.ToString() == "1")
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						pboxResim.Image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
						Uyeler[0].Resim = Convert.ToBase64String(memoryStream.ToArray());
					}
				}
				// Add returns -1 on failure, and that value is also what the branch below tests.
				EklenenId = Uyeler[0].Add();
				if (EklenenId != -1)
				{
					// If the main window is currently listing members, a row mirroring the new
					// record is appended and the page refreshed. The column names must match that
					// table.
					if (AnaForm.SayfaYoneticisi.DataGridOutlook.Tip == DataGridOutlook.TabloTipi.Uye && AnaForm.SayfaYoneticisi.Table?.Columns?.Count > 0)
					{
						DataRow dataRow = AnaForm.SayfaYoneticisi.Table.NewRow();
						dataRow["ID"] = EklenenId;
						dataRow["TC"] = Uyeler[0].TC;
						dataRow["Adı"] = Uyeler[0].Adi;
						dataRow["Soyadı"] = Uyeler[0].Soyadi;
						dataRow["Sınıfı"] = Uyeler[0].Sinif?.Ad;
						dataRow["Numarası"] = Uyeler[0].Numarasi;
						dataRow["Doğum Tarihi"] = Uyeler[0].DogumTarihi.ToString("yyyy-MM-dd");
						dataRow["Telefon"] = Uyeler[0].Telefon;
						dataRow["Gruplandırma"] = Uyeler[0].OzelAlan;
						dataRow["Cinsiyet"] = ((Uyeler[0].Cinsiyet == Uye.Cins.Erkek) ? "ERKEK" : "KADIN");
						dataRow["Kayıt Tarihi"] = DateTime.Today.ToString("yyyy-MM-dd");
						dataRow["Ekleyen"] = Kullanici.AktifKullanici.Ad;
						AnaForm.SayfaYoneticisi.Table.Rows.Add(dataRow);
						AnaForm.SayfaYoneticisi.SayfayiGuncelle();
					}
					PanelYazisi(Color.SeaGreen, EklenenId + " " + Uyeler[0].Adi + " " + Uyeler[0].Soyadi + " kayıt edildi!");
					// Only the text fields and note are cleared; class, gender, birth date and
					// picture stay for the next entry.
					AlanlariTemizle();
					if (_ekleninceKapansin || Settings.Default.UyeEkleninceKapat)
					{
						base.DialogResult = DialogResult.OK;
						Close();
					}
				}
				else
				{
					PanelYazisi(Color.Tomato, "Üye kayıt edilemedi. Hataları giderip tekrar deneyin.");
				}
			}
			else
			{
				PanelYazisi(Color.Tomato, "Üye kayıt edilemedi. Hataları giderip tekrar deneyin.");
			}
		}

		/// <summary>
		/// Resets the fields for the next add. The class box is left alone, so consecutive members
		/// can share a class.
		/// </summary>
		private void AlanlariTemizle()
		{
			uiUyeEkleAyrintilar.TxtAd.Text = string.Empty;
			uiUyeEkleAyrintilar.TxtSoyad.Text = string.Empty;
			uiUyeEkleAyrintilar.TxtTc.Text = string.Empty;
			uiUyeEkleAyrintilar.TxtNumara.Text = string.Empty;
			uiUyeEkleAyrintilar.TxtTelefon.Text = string.Empty;
			rchOzet.Text = string.Empty;
			uiUyeEkleAyrintilar.TxtGruplama.Text = string.Empty;
		}

		/// <summary>
		/// Shows the status strip under the save button in the given color; it stays visible until
		/// the next message.
		/// </summary>
		private void PanelYazisi(Color renk, string yazi)
		{
			pnlBildirim.Visible = true;
			pnlBildirim.BackColor = renk;
			lblDurum.Text = yazi;
		}

		/// <summary>
		/// Only file drops are accepted; anything else shows the no-drop cursor.
		/// </summary>
		private void FormYeniKitap_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None);
		}

		private void FormYeniKitap_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] dosyalar = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (dosyalar != null)
				{
					// Only the first dropped file is used. A file that cannot be opened as an
					// image is logged and the picture stays as it was. The file is read whole, so it
					// stays free, and the picture before it is disposed.
					Image resim = Image.FromStream(new MemoryStream(File.ReadAllBytes(dosyalar[0])));
					pboxResim.Image?.Dispose();
					pboxResim.Image = resim;
					pboxResim.Tag = "1";
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Üye resmi sürükle bırak işleminde hata", ex);
			}
		}

		/// <summary>
		/// Centers the tab strip on its visible width by subtracting hidden buttons. For example,
		/// with a 328-pixel strip and 100 pixels of hidden buttons in an 804-pixel panel, x = 402 -
		/// 114 = 288.
		/// </summary>
		private void PnlSekme_Resize(object sender, EventArgs e)
		{
			int fazlaliklar = 0;
			if (!uiSekme.KasaButon.Visible)
			{
				fazlaliklar += uiSekme.KasaButon.Width;
			}
			if (!uiSekme.OkumaButon.Visible)
			{
				fazlaliklar += uiSekme.OkumaButon.Width;
			}
			uiSekme.Location = new Point(pnlSekme.Width / 2 - (uiSekme.Width - fazlaliklar) / 2, pnlSekme.Height / 2 - uiSekme.Height / 2);
			UstYaziSigdir();
		}

		/// <summary>
		/// Stretches each header label to the right edge of pnlUst so AutoEllipsis trims long text;
		/// with a width of 804 and a Left of 112, lblUye becomes 692 wide.
		/// </summary>
		private void UstYaziSigdir()
		{
			lblUye.Size = new Size(pnlUst.Width - lblUye.Left, lblUye.Height);
			lblSoyad.Size = new Size(pnlUst.Width - lblSoyad.Left, lblSoyad.Height);
			lblSinif.Size = new Size(pnlUst.Width - lblSinif.Left, lblSinif.Height);
		}

		/// <summary>
		/// Lets the user pick one image file. Only ArgumentException is caught, which
		/// Image.FromStream raises for data that is not an image.
		/// </summary>
		private void pboxResim_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				Filter = "Resim Dosyaları(*.JPG;*.PNG;*.BMP;*.GIF)|*.JPG;*.PNG;*.BMP;*.GIF",
				RestoreDirectory = true,
				Multiselect = false,
				Title = "Fotoğraf Yükle"
			};
			try
			{
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// As with a dropped file: read whole, the picture before it disposed.
					Image resim = Image.FromStream(new MemoryStream(File.ReadAllBytes(openFileDialog.FileName)));
					pboxResim.Image?.Dispose();
					pboxResim.Image = resim;
					pboxResim.Tag = "1";
				}
			}
			catch (ArgumentException ex)
			{
				Logger.Error("Üye resmi seçilirken hata", ex);
			}
			openFileDialog.Dispose();
		}

		/// <summary>
		/// Saves both grids' column layouts under the same file names that the RunWorkerCompleted
		/// handlers restore from.
		/// </summary>
		private void UyeEkleGuncelle_FormClosing(object sender, FormClosingEventArgs e)
		{
			DataGridAyarYoneticisi.DgDurumlariDegistir(veriTablosu.TabloGridView, "Tablo_UyeEkleGuncelle.json");
			DataGridAyarYoneticisi.DgDurumlariDegistir(kasaTablosu.TabloGridView, "Tablo_UyeKasa.json");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It also sets AllowDrop on the form, wires the load, closing and drag
		/// handlers, and starts the picture Tag at "0".
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UyeEkleGuncelle));
			this.btnKEKaydet = new System.Windows.Forms.Button();
			this.pnlBildirim = new System.Windows.Forms.Panel();
			this.lblDurum = new System.Windows.Forms.Label();
			this.pnlUst = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.lblSinif = new System.Windows.Forms.Label();
			this.lblUye = new System.Windows.Forms.Label();
			this.lblSoyad = new System.Windows.Forms.Label();
			this.pboxResim = new System.Windows.Forms.PictureBox();
			this.pnlAlt = new System.Windows.Forms.Panel();
			this.pnlAna = new System.Windows.Forms.Panel();
			this.pnlSekme = new System.Windows.Forms.Panel();
			this.uiSekme = new Kutuphane.uiSekmeler();
			this.bilgiKutusu = new System.Windows.Forms.ToolTip(this.components);
			this.pnlBildirim.SuspendLayout();
			this.pnlUst.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pboxResim)).BeginInit();
			this.pnlAlt.SuspendLayout();
			this.pnlSekme.SuspendLayout();
			this.SuspendLayout();
			this.btnKEKaydet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnKEKaydet.FlatAppearance.BorderSize = 0;
			this.btnKEKaydet.Font = new System.Drawing.Font("Arial", 10F);
			this.btnKEKaydet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnKEKaydet.Location = new System.Drawing.Point(650, 6);
			this.btnKEKaydet.Name = "btnKEKaydet";
			this.btnKEKaydet.Size = new System.Drawing.Size(131, 31);
			this.btnKEKaydet.TabIndex = 0;
			this.btnKEKaydet.Text = "Üye Ekle";
			this.btnKEKaydet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnKEKaydet.UseVisualStyleBackColor = true;
			this.btnKEKaydet.Click += new System.EventHandler(this.BtnKEKaydet_Click);
			this.pnlBildirim.BackColor = System.Drawing.Color.SeaGreen;
			this.pnlBildirim.Controls.Add(this.lblDurum);
			this.pnlBildirim.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBildirim.Location = new System.Drawing.Point(0, 41);
			this.pnlBildirim.Name = "pnlBildirim";
			this.pnlBildirim.Size = new System.Drawing.Size(804, 24);
			this.pnlBildirim.TabIndex = 84;
			this.pnlBildirim.Visible = false;
			this.lblDurum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDurum.Font = new System.Drawing.Font("Arial", 9F);
			this.lblDurum.ForeColor = System.Drawing.Color.LavenderBlush;
			this.lblDurum.Location = new System.Drawing.Point(0, 0);
			this.lblDurum.Name = "lblDurum";
			this.lblDurum.Size = new System.Drawing.Size(804, 24);
			this.lblDurum.TabIndex = 0;
			this.lblDurum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlUst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pnlUst.Controls.Add(this.label2);
			this.pnlUst.Controls.Add(this.lblSinif);
			this.pnlUst.Controls.Add(this.lblUye);
			this.pnlUst.Controls.Add(this.lblSoyad);
			this.pnlUst.Controls.Add(this.pboxResim);
			this.pnlUst.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUst.Location = new System.Drawing.Point(0, 0);
			this.pnlUst.Name = "pnlUst";
			this.pnlUst.Size = new System.Drawing.Size(804, 100);
			this.pnlUst.TabIndex = 107;
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Italic);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
			this.label2.Location = new System.Drawing.Point(451, 84);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(350, 13);
			this.label2.TabIndex = 143;
			this.label2.Text = "fotoğrafı değiştirmek için mevcut fotoğrafa tıklayın veya sürükleyip bırakın";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblSinif.AutoEllipsis = true;
			this.lblSinif.Font = new System.Drawing.Font("Arial", 9F);
			this.lblSinif.ForeColor = System.Drawing.Color.Black;
			this.lblSinif.Location = new System.Drawing.Point(113, 66);
			this.lblSinif.Name = "lblSinif";
			this.lblSinif.Size = new System.Drawing.Size(0, 15);
			this.lblSinif.TabIndex = 109;
			this.lblSinif.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUye.AutoEllipsis = true;
			this.lblUye.Font = new System.Drawing.Font("Arial", 14F);
			this.lblUye.ForeColor = System.Drawing.Color.Black;
			this.lblUye.Location = new System.Drawing.Point(112, 22);
			this.lblUye.Name = "lblUye";
			this.lblUye.Size = new System.Drawing.Size(125, 22);
			this.lblUye.TabIndex = 108;
			this.lblUye.Text = "Yeni Üye Ekle";
			this.lblUye.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSoyad.AutoEllipsis = true;
			this.lblSoyad.Font = new System.Drawing.Font("Arial", 9F);
			this.lblSoyad.ForeColor = System.Drawing.Color.Black;
			this.lblSoyad.Location = new System.Drawing.Point(113, 47);
			this.lblSoyad.Name = "lblSoyad";
			this.lblSoyad.Size = new System.Drawing.Size(0, 15);
			this.lblSoyad.TabIndex = 110;
			this.lblSoyad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.pboxResim.BackColor = System.Drawing.Color.Transparent;
			this.pboxResim.Image = Kutuphane.Properties.Resources.uye;
			this.pboxResim.Location = new System.Drawing.Point(12, 12);
			this.pboxResim.Name = "pboxResim";
			this.pboxResim.Size = new System.Drawing.Size(80, 80);
			this.pboxResim.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pboxResim.TabIndex = 81;
			this.pboxResim.TabStop = false;
			this.pboxResim.Tag = "0";
			this.bilgiKutusu.SetToolTip(this.pboxResim, "Bilgisayarınızdaki resmi buraya sürükleyip bırakın");
			this.pboxResim.Click += new System.EventHandler(this.pboxResim_Click);
			this.pnlAlt.Controls.Add(this.pnlBildirim);
			this.pnlAlt.Controls.Add(this.btnKEKaydet);
			this.pnlAlt.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAlt.Location = new System.Drawing.Point(0, 496);
			this.pnlAlt.Name = "pnlAlt";
			this.pnlAlt.Size = new System.Drawing.Size(804, 65);
			this.pnlAlt.TabIndex = 111;
			this.pnlAna.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAna.Location = new System.Drawing.Point(0, 150);
			this.pnlAna.Name = "pnlAna";
			this.pnlAna.Size = new System.Drawing.Size(804, 346);
			this.pnlAna.TabIndex = 113;
			this.pnlSekme.Controls.Add(this.uiSekme);
			this.pnlSekme.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSekme.Location = new System.Drawing.Point(0, 100);
			this.pnlSekme.Name = "pnlSekme";
			this.pnlSekme.Size = new System.Drawing.Size(804, 50);
			this.pnlSekme.TabIndex = 114;
			this.pnlSekme.Resize += new System.EventHandler(this.PnlSekme_Resize);
			this.uiSekme.AutoSize = true;
			this.uiSekme.Location = new System.Drawing.Point(283, 13);
			this.uiSekme.Name = "uiSekme";
			this.uiSekme.Size = new System.Drawing.Size(328, 30);
			this.uiSekme.TabIndex = 0;
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(804, 561);
			this.Controls.Add(this.pnlAna);
			this.Controls.Add(this.pnlSekme);
			this.Controls.Add(this.pnlAlt);
			this.Controls.Add(this.pnlUst);
			this.Font = new System.Drawing.Font("Arial", 8.25F);
			this.Icon = Kutuphane.Siniflar.Sabit._Icon;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1205, 745);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(650, 530);
			this.Name = "UyeEkleGuncelle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Yeni Üye Kaydı";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UyeEkleGuncelle_FormClosing);
			this.Load += new System.EventHandler(this.UyeEkleGuncelle_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormYeniKitap_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormYeniKitap_DragEnter);
			this.pnlBildirim.ResumeLayout(false);
			this.pnlUst.ResumeLayout(false);
			this.pnlUst.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pboxResim)).EndInit();
			this.pnlAlt.ResumeLayout(false);
			this.pnlSekme.ResumeLayout(false);
			this.pnlSekme.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
