/*
 * Connects the ribbon's advanced-search controls to the filter list of the page selected in the
 * main window's page manager. The filters live on that page, not in this class, so switching pages
 * switches which list is edited. Each change to the filters is followed by FiltreleriUygula on the
 * page manager, and this class rebuilds the ListView only in FiltreListesiniDoldur.
 * DuzenlenenFiltre marks the filter being edited, and setting or clearing it toggles which of the
 * add, edit and cancel buttons are visible.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using WebApi.DAL;

namespace Kutuphane.Siniflar
{
    /// <summary>
    /// Ana penceredeki Gelişmiş Arama sekmesi: hızlı arama, sütun filtresi ekleme ve düzenleme,
    /// filtre listesi.
    /// </summary>
    public class Arama
    {
        private readonly KryptonRibbonGroupTextBox _txtArama;
        private readonly KryptonRibbonGroupComboBox _cmbSutun;
        private readonly KryptonRibbonGroupComboBox _cmbIslem;
        private readonly KryptonRibbonGroupComboBox _cmbDeger;
        private readonly KryptonRibbonGroupDateTimePicker _dtDeger;
        private readonly KryptonRibbonGroupCheckBox _chkTersi;
        private readonly KryptonRibbonGroupRadioButton _rdbVe;
        private readonly KryptonRibbonGroupRadioButton _rdbVeya;
        private readonly KryptonRibbonGroupButton _btnEkle;
        private readonly KryptonRibbonGroupButton _btnDuzenle;
        private readonly KryptonRibbonGroupButton _btnIptal;
        private readonly ListView _lstFiltre;

        /// <summary>
        /// Düzenlenmekte olan filtre; düzenleme yoksa null.
        /// </summary>
        public Filtre DuzenlenenFiltre { get; private set; }

        /// <summary>
        /// Stores the controls, fills the operation box from Filtre.IslemStringIkilileri with
        /// Icerir selected, and hides the date picker until a date column is chosen. The list
        /// column is added only if the ListView has none, so building a second instance over the
        /// same list adds no extra column.
        /// </summary>
        public Arama(KryptonRibbonGroupTextBox txtArama, KryptonRibbonGroupComboBox cmbSutun, KryptonRibbonGroupComboBox cmbIslem,
            KryptonRibbonGroupComboBox cmbDeger, KryptonRibbonGroupDateTimePicker dtDeger, KryptonRibbonGroupCheckBox chkTersi,
            KryptonRibbonGroupRadioButton rdbVe, KryptonRibbonGroupRadioButton rdbVeya, KryptonRibbonGroupButton btnEkle,
            KryptonRibbonGroupButton btnDuzenle, KryptonRibbonGroupButton btnIptal, ListView lstFiltre)
        {
            _txtArama = txtArama;
            _cmbSutun = cmbSutun;
            _cmbIslem = cmbIslem;
            _cmbDeger = cmbDeger;
            _dtDeger = dtDeger;
            _chkTersi = chkTersi;
            _rdbVe = rdbVe;
            _rdbVeya = rdbVeya;
            _btnEkle = btnEkle;
            _btnDuzenle = btnDuzenle;
            _btnIptal = btnIptal;
            _lstFiltre = lstFiltre;

            foreach (string islem in Filtre.IslemStringIkilileri.Values)
            {
                _cmbIslem.Items.Add(islem);
            }
            _cmbIslem.SelectedItem = Filtre.IslemStringIkilileri[Filtre.Islemler.Icerir];
            _dtDeger.Visible = false;

            if (_lstFiltre.Columns.Count == 0)
            {
                _lstFiltre.Columns.Add("Filtre", 240);
            }
        }

        /// <summary>
        /// Null when there is no page manager or no selected page; the filter methods check this
        /// before touching filters.
        /// </summary>
        private static Sayfa SeciliSayfa => AnaForm.SayfaYoneticisi?.DataGridOutlook.SeciliSayfa;

        /// <summary>
        /// Creates the page's collection on first access, so this is null only when no page is
        /// selected.
        /// </summary>
        private static ObservableCollection<Filtre> Filtreler
        {
            get
            {
                Sayfa sayfa = SeciliSayfa;
                if (sayfa == null) return null;
                if (sayfa.Filtreler == null) sayfa.Filtreler = new ObservableCollection<Filtre>();
                return sayfa.Filtreler;
            }
        }

        /// <summary>
        /// Liste sayfası değişince sütunlar ve filtre listesi yenilenir.
        /// </summary>
        public void SayfaDegisti()
        {
            // A filter under edit belongs to the old page, so editing is cancelled first.
            DuzenlemeyiIptalEt();
            _cmbSutun.Items.Clear();
            DataTable tablo = AnaForm.SayfaYoneticisi?.Table;
            if (tablo != null)
            {
                foreach (DataColumn sutun in tablo.Columns)
                {
                    // Only visible columns that the page marks as searchable are offered; a column
                    // missing from SeciliSayfa.Columns is skipped.
                    if (sutun.ColumnMapping != MappingType.Hidden && SeciliSayfa.Columns.TryGetValue(sutun.ColumnName, out bool aranabilir) && aranabilir)
                        _cmbSutun.Items.Add(sutun.ColumnName);
                }
            }
            if (_cmbSutun.Items.Count > 0)
            {
                _cmbSutun.SelectedItem = _cmbSutun.Items[0];
            }
            FiltreListesiniDoldur();
        }

        #region Hızlı arama
        public void HemenAra()
        {
            if (SeciliSayfa == null) return;
            // The search text is set on the page through TabloAramasi and takes effect only when
            // the page manager reapplies the filters.
            TabloAramasi.AramaFiltresiKoy(SeciliSayfa, _txtArama.Text, string.Empty);
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        public void AramayiTemizle()
        {
            // Searching again after clearing the text reapplies the filters with an empty search.
            _txtArama.Text = string.Empty;
            HemenAra();
        }
        #endregion

        #region Filtre düzenleyici
        /// <summary>
        /// Tarih sütunlarında değer tarih seçiciden, diğerlerinde değer kutusundan girilir.
        /// </summary>
        public void SutunDegisti()
        {
            string sutun = _cmbSutun.Text;
            // Date columns are those listed in Database.TarihliSutunlar. Exactly one of the two
            // value controls is visible, and GirilenDeger reads whichever one it is.
            bool tarihli = Database.TarihliSutunlar.Contains(sutun);
            _dtDeger.Visible = tarihli;
            _cmbDeger.Visible = !tarihli;

            // Değer kutusu sütunun tablodaki değerlerini önerir.
            _cmbDeger.Items.Clear();
            DataTable tablo = AnaForm.SayfaYoneticisi?.Table;
            if (!tarihli && tablo != null && tablo.Columns.Contains(sutun))
            {
                // Suggestions are the column's distinct non-empty values as text, sorted as
                // strings, so "10" comes before "9".
                foreach (string deger in tablo.Rows.Cast<DataRow>().Select(x => x[sutun]?.ToString()).Where(x => !string.IsNullOrEmpty(x)).Distinct().OrderBy(x => x))
                {
                    _cmbDeger.Items.Add(deger);
                }
            }
        }

        public void IslemDegisti()
        {
            // The operation box is never left without a selection: a cleared selection falls back
            // to Icerir.
            if (_cmbIslem.SelectedItem == null)
            {
                _cmbIslem.SelectedItem = Filtre.IslemStringIkilileri[Filtre.Islemler.Icerir];
            }
        }

        private Filtre.Islemler SeciliIslem
        {
            // Maps the shown text back to its operation; text that matches no entry gives the
            // enum's default value, because FirstOrDefault returns a default pair.
            get { return Filtre.IslemStringIkilileri.FirstOrDefault(x => x.Value == _cmbIslem.Text).Key; }
        }

        private string GirilenDeger
        {
            // Dates are stored as invariant yyyy-MM-dd text, the format DuzenlemeyeBasla parses
            // back.
            get { return _dtDeger.Visible ? _dtDeger.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : _cmbDeger.Text; }
        }

        /// <summary>
        /// Düzenleyicideki sütun, işlem ve değerden bir filtre ekler.
        /// </summary>
        public void FiltreEkle()
        {
            if (Filtreler == null) return;
            if (string.IsNullOrEmpty(_cmbSutun.Text))
            {
                Sabit.MesajGoster("Filtre için bir sütun seçin.", Sabit.MesajTipi.Uyari);
                return;
            }
            // Sira is the count before adding, so filters are numbered 0, 1, 2 in order of
            // creation.
            Filtre filtre = new Filtre
            {
                Guid = Guid.NewGuid(),
                Tablo = SeciliSayfa.TabloAdi,
                Aktif = true,
                Sira = Filtreler.Count
            };
            DuzenleyicidenAl(filtre);
            Filtreler.Add(filtre);
            // Uygulanamayan filtre sayfanın filtreleri arasında kalmaz.
            if (!AnaForm.SayfaYoneticisi.FiltreleriUygula())
            {
                Filtreler.Remove(filtre);
                // Applied again so the page reflects the list without the rejected filter.
                AnaForm.SayfaYoneticisi.FiltreleriUygula();
            }
        }

        /// <summary>
        /// Düzenlenen filtreyi düzenleyicideki değerlerle günceller.
        /// </summary>
        public void FiltreyiDuzenle()
        {
            // Does nothing unless DuzenlemeyeBasla has set a filter. The filter is changed in
            // place, so it keeps its position and its Aktif state.
            if (DuzenlenenFiltre == null) return;
            DuzenleyicidenAl(DuzenlenenFiltre);
            DuzenlemeyiIptalEt();
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        public void DuzenlemeyeBasla(Filtre filtre)
        {
            DuzenlenenFiltre = filtre;
            // Text is set as well as SelectedItem, so the field name shows even when it is not
            // among the offered columns.
            _cmbSutun.Text = filtre.Alan;
            _cmbSutun.SelectedItem = filtre.Alan;
            _cmbIslem.SelectedItem = Filtre.IslemStringIkilileri[filtre.Islem];
            // The date picker receives the value only if it is already visible, as set by the last
            // SutunDegisti, and the text parses as a date; otherwise the text goes to the value
            // box.
            if (_dtDeger.Visible && DateTime.TryParse(filtre.Deger, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime tarih))
                _dtDeger.Value = tarih;
            else
                _cmbDeger.Text = filtre.Deger;
            _chkTersi.Checked = filtre.Tersi;
            _rdbVe.Checked = filtre.MantiksalIslem == Filtre.MantiksalIslemler.Ve;
            _rdbVeya.Checked = !_rdbVe.Checked;
            // Add is hidden and Edit and Cancel are shown until DuzenlemeyiIptalEt reverses this.
            _btnEkle.Visible = false;
            _btnDuzenle.Visible = true;
            _btnIptal.Visible = true;
        }

        public void DuzenlemeyiIptalEt()
        {
            DuzenlenenFiltre = null;
            _btnEkle.Visible = true;
            _btnDuzenle.Visible = false;
            _btnIptal.Visible = false;
        }

        private void DuzenleyicidenAl(Filtre filtre)
        {
            filtre.Alan = _cmbSutun.Text;
            filtre.Islem = SeciliIslem;
            filtre.Deger = GirilenDeger;
            filtre.Tersi = _chkTersi.Checked;
            filtre.MantiksalIslem = _rdbVeya.Checked ? Filtre.MantiksalIslemler.Veya : Filtre.MantiksalIslemler.Ve;
            // Filters taken from the editor are never marked as the quick-search filter, so
            // editing a search filter turns it into an ordinary one.
            filtre.AramaFiltresiMi = false;
        }
        #endregion

        #region Filtre listesi
        public void FiltreleriTersineCevir()
        {
            if (Filtreler == null) return;
            // Every filter's Tersi is flipped, inactive ones included.
            foreach (Filtre filtre in Filtreler)
            {
                filtre.Tersi = !filtre.Tersi;
            }
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        public void TumFiltreleriTemizle()
        {
            if (Filtreler == null) return;
            DuzenlemeyiIptalEt();
            // The search box is cleared too, since its filter was removed with the rest.
            Filtreler.Clear();
            _txtArama.Text = string.Empty;
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        public void TumunuDevreDisiBirak()
        {
            if (Filtreler == null) return;
            // Filters stay in the list with only Aktif cleared, so SeciliFiltreyiDevreDisiBirak
            // can switch them back one at a time.
            foreach (Filtre filtre in Filtreler)
            {
                filtre.Aktif = false;
            }
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        /// <summary>
        /// Listede seçili filtre; seçim yoksa null.
        /// </summary>
        public Filtre SeciliFiltre => _lstFiltre.SelectedItems.Count > 0 ? _lstFiltre.SelectedItems[0].Tag as Filtre : null;

        public void SeciliFiltreyiDevreDisiBirak()
        {
            Filtre filtre = SeciliFiltre;
            if (filtre == null) return;
            // Toggles rather than only disabling, so the same call also re-enables a disabled
            // filter.
            filtre.Aktif = !filtre.Aktif;
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        /// <summary>
        /// Seçili filtreyi listede bir yukarı (-1) veya aşağı (+1) taşır.
        /// </summary>
        public void SeciliFiltreyiTasi(int yon)
        {
            Filtre filtre = SeciliFiltre;
            if (filtre == null) return;
            // yon is -1 or +1, and a move past either end is ignored; e.g. the first filter with
            // -1 stays first.
            int eski = Filtreler.IndexOf(filtre);
            int yeni = eski + yon;
            if (yeni < 0 || yeni >= Filtreler.Count) return;
            Filtreler.Move(eski, yeni);
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
            // Relies on the ListView listing filters in collection order, as FiltreListesiniDoldur
            // does, so the new index selects the moved filter.
            _lstFiltre.Items[yeni].Selected = true;
        }

        public void SeciliFiltreyiSil()
        {
            Filtre filtre = SeciliFiltre;
            if (filtre == null) return;
            // Deleting the filter under edit ends editing, so FiltreyiDuzenle cannot write to a
            // removed filter. Deleting the quick-search filter also clears the search box.
            if (filtre == DuzenlenenFiltre) DuzenlemeyiIptalEt();
            if (filtre.AramaFiltresiMi) _txtArama.Text = string.Empty;
            Filtreler.Remove(filtre);
            AnaForm.SayfaYoneticisi.FiltreleriUygula();
        }

        /// <summary>
        /// Sayfanın filtrelerini, açık ya da kapalı oldukları simgeyle listeler.
        /// </summary>
        public void FiltreListesiniDoldur()
        {
            // BeginUpdate and EndUpdate suspend repainting while the list is rebuilt.
            _lstFiltre.BeginUpdate();
            _lstFiltre.Items.Clear();
            if (Filtreler != null)
            {
                foreach (Filtre filtre in Filtreler)
                {
                    // The first row has no conjunction, and each later row shows its own
                    // MantiksalIslem; e.g. filters a (Ve), b (Veya), c (Ve) read "a", "VEYA b",
                    // "VE c".
                    string baglac = _lstFiltre.Items.Count == 0 ? string.Empty : (filtre.MantiksalIslem == Filtre.MantiksalIslemler.Ve ? "VE " : "VEYA ");
                    // Image 1 marks an active filter and image 0 an inactive one; Tag keeps the
                    // filter so SeciliFiltre can return it.
                    _lstFiltre.Items.Add(new ListViewItem(baglac + filtre.FiltreAciklamasi, filtre.Aktif ? 1 : 0) { Tag = filtre });
                }
            }
            _lstFiltre.EndUpdate();
        }
        #endregion
    }
}
