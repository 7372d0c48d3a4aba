/*
 * Main window shown after login, for a user already set as active. Load builds the shared page
 * manager and the search helper, enables each control by that user's permissions, wires the ribbon
 * and menu items to handlers in code, then opens the first page the user may see. Most buttons
 * check that the grid shows the right kind of record with rows selected, then hand off to the
 * grid, a modal dialog or the login form's presenter. The form also shares data on the local
 * network: it starts the Web API server, and it serves a read-only HTML book catalogue from an
 * HttpListener on a background thread, opening a firewall rule for each. Closing either logs out
 * and shows the login form again, or fully exits after saving state and taking an optional backup.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using GenericParser;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Formlar;
using Kutuphane.Kullanici_Denetimleri;
using Kutuphane.Properties;
using Kutuphane.Siniflar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using WebApi;
using WebApi.DAL;
using WebApi.Entities;
using WindowsFirewallHelper;

namespace Kutuphane
{
    public partial class AnaForm : KryptonForm
    {
        /// <summary>
        /// The login form that created this window; it is shown again on logout, closed on full
        /// exit, and its Presenter opens the licence, update, about and sharing dialogs.
        /// </summary>
        private readonly Giris _girisForm;
        /// <summary>
        /// Search and filter logic over the advanced-search ribbon controls; null until Load
        /// creates it, so handlers that can fire earlier use the null-conditional call.
        /// </summary>
        private Arama _arama;
        /// <summary>
        /// Shared page manager for the grid and status labels, created in Load; FormClosing and
        /// several handlers rely on Load having run first.
        /// </summary>
        public static SayfaYoneticisi SayfaYoneticisi;
        /// <summary>
        /// Container for designer components; Dispose frees it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip menuAltBilgiCubugu;
        private ToolStripStatusLabel tsToplam;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsSecili;
        private ToolStripStatusLabel tsBilgilendirme;
        private ToolTip bilgiKutusu;
        /// <summary>
        /// Shows the catalogue address while the network share runs and is emptied when it stops.
        /// </summary>
        private ToolStripStatusLabel menuAltBilgiCubuguAgPaylasimi;
        /// <summary>
        /// Trial banner; Load makes it visible only while the licence is not a paid one.
        /// </summary>
        private Panel pnlDeneme;
        private Button btnLisansEtkinlestir;
        private Label lblDeneme;
        private PictureBox pictureBox3;
        private ToolStripStatusLabel tsKullanici;
        private ToolStripStatusLabel tsBilgi;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private Timer timer1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton9;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton7;
        private ContextMenuStrip ctxRibbonKitap;
        private ToolStripMenuItem rbBtnKitapGoruntule;
        private ToolStripMenuItem rbBtnKitapOkuyanlariGoster;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem rbBtnKitapBarkodYazdir;
        private ContextMenuStrip ctxRibbonUye;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private KryptonContextMenuColorColumns kryptonContextMenuColorColumns1;
        private ContextMenuStrip ctxRibbonKopyala;
        private ToolStripMenuItem rbBtnSeciliSatirlariKopyala;
        private ToolStripMenuItem rbBtnTumunuKopyala;
        private KryptonManager kryptonManager1;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton6;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton4;
        private ContextMenuStrip ctxRibbonInternetteAra;
        private KryptonRibbonTab kryptonRibbonTab1;
        private KryptonRibbonGroup kryptonRibbonGroup1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton2;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton36;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton37;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton44;
        private KryptonRibbonGroup kryptonRibbonGroup3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton45;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton46;
        private KryptonRibbonGroup kryptonRibbonGroup4;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton12;
        private KryptonRibbonTab kryptonRibbonTab2;
        private KryptonRibbonGroup kryptonRibbonGroup5;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton13;
        private KryptonRibbonGroup kryptonRibbonGroup6;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton16;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton17;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton14;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton18;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton19;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton20;
        private KryptonRibbonTab kryptonRibbonTab3;
        private KryptonRibbonGroup kryptonRibbonGroup7;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton15;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton21;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton22;
        private KryptonRibbonGroup kryptonRibbonGroup8;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton23;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton24;
        private KryptonRibbonGroup kryptonRibbonGroup9;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton26;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton27;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton28;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton29;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton30;
        private KryptonRibbonTab kryptonRibbonTab4;
        private KryptonRibbonGroup kryptonRibbonGroup10;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton25;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton31;
        private KryptonRibbonGroup kryptonRibbonGroup11;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton32;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton33;
        private KryptonRibbonGroup kryptonRibbonGroup12;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton34;
        private KryptonRibbonTab kryptonRibbonTab5;
        private KryptonRibbonGroup kryptonRibbonGroup13;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton35;
        private KryptonRibbonGroup kryptonRibbonGroup14;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton38;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton39;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton40;
        private KryptonRibbonGroup kryptonRibbonGroup15;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton41;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton42;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton43;
        private KryptonRibbon ribbon;
        private KryptonRibbonTab rbTabGiris;
        private KryptonRibbonGroup kryptonRibbonGroup16;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
        private KryptonRibbonGroupButton rbBtnUyeyeKitapVer;
        private KryptonRibbonGroupButton rbBtnKitabiTeslimAl;
        private KryptonRibbonGroup kryptonRibbonGroup17;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple21;
        private KryptonRibbonGroupButton rbBtnKitap;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple22;
        private KryptonRibbonGroupButton rbBtnYeniKitap;
        private KryptonRibbonGroupButton rbBtnKitabiSil;
        private KryptonRibbonGroupButton rbBtnInternetteAra;
        private KryptonRibbonGroup kryptonRibbonGroup18;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple23;
        private KryptonRibbonGroupButton rbBtnUye;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple24;
        private KryptonRibbonGroupButton rbBtnYeniUye;
        private KryptonRibbonGroupButton rbBtnUyeyiSil;
        private KryptonRibbonGroup kryptonRibbonGroup19;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple25;
        private KryptonRibbonGroupButton rbBtnKopyala;
        private KryptonRibbonTab rbTabRapor;
        private KryptonRibbonGroup kryptonRibbonGroup20;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple26;
        private KryptonRibbonGroupButton rbBtnYazdir;
        private KryptonRibbonGroup kryptonRibbonGroup21;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple27;
        private KryptonRibbonGroupButton rbBtnRaporExcel;
        private KryptonRibbonGroupButton rbBtnRaporHTML;
        private KryptonRibbonGroupButton rbBtnRaporTxt;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple28;
        private KryptonRibbonGroupButton rbBtnRaporJSON;
        private KryptonRibbonGroupButton rbBtnRaporXML;
        private KryptonRibbonGroupButton rbBtnRaporCSV;
        private KryptonRibbonTab rbTabAraclar;
        private KryptonRibbonGroup kryptonRibbonGroup22;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple29;
        private KryptonRibbonGroupButton rbBtnAyarlar;
        private KryptonRibbonGroupButton rbBtnLisans;
        private KryptonRibbonGroupButton rbBtnGuncellemeleriDenetle;
        private KryptonRibbonGroup kryptonRibbonGroup23;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple30;
        private KryptonRibbonGroupButton rbBtnVeriAktarmaSihirbazi;
        private KryptonRibbonGroupButton rbBtnBarkodYazdir;
        private KryptonRibbonGroup kryptonRibbonGroup24;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple31;
        private KryptonRibbonGroupButton rbBtnDuzenRaf;
        private KryptonRibbonGroupButton rbBtnDuzenSinif;
        private KryptonRibbonGroupButton rbBtnDuzenYayinevi;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple32;
        private KryptonRibbonGroupButton rbBtnDuzenYazar;
        private KryptonRibbonGroupButton rbBtnDuzenTur;
        private KryptonRibbonTab rbTabVeritabani;
        private KryptonRibbonGroup kryptonRibbonGroup25;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple33;
        private KryptonRibbonGroupButton rbBtnYedekle;
        private KryptonRibbonGroupButton rbBtnGeriYukle;
        private KryptonRibbonGroup kryptonRibbonGroup26;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple34;
        private KryptonRibbonGroupButton rbBtnSunucuAyar;
        private KryptonRibbonGroupButton rbBtnVeritabaniAyar;
        private KryptonRibbonGroup kryptonRibbonGroup27;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple35;
        private KryptonRibbonGroupButton rbBtnYedekKlasoruAc;
        private KryptonRibbonTab rbTabYardim;
        private KryptonRibbonGroup kryptonRibbonGroup28;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple36;
        private KryptonRibbonGroupButton rbBtnGeriBildirim;
        private KryptonRibbonGroup kryptonRibbonGroup29;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple37;
        private KryptonRibbonGroupButton rbBtnKullanimKilavuzu;
        private KryptonRibbonGroupButton rbBtnKullanimVideolari;
        private KryptonRibbonGroupButton rbBtnKlavyeKisayollari;
        private KryptonRibbonGroup kryptonRibbonGroup30;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple38;
        private KryptonRibbonGroupButton rbBtnKullanimKosullari;
        private KryptonRibbonGroupButton rbBtnGizlilikSozlesmesi;
        private KryptonRibbonGroupButton rbBtnHakkinda;
        private KryptonPanel panelFill;
        /// <summary>
        /// Side panel holding the page buttons and the filter list; hidden and shown together with
        /// splitter1.
        /// </summary>
        private KryptonNavigator Navigator;
        private KryptonPage PageNavigation;
        private DataGridOutlook OutlookGrid;
        private KryptonCheckButton btnNavListe4;
        private KryptonCheckButton btnNavListe3;
        private KryptonCheckButton btnNavListe2;
        private KryptonCheckButton btnNavListe1;
        private Label label4;
        private KryptonCheckButton btnNavUyeler;
        private KryptonCheckButton btnNavKitaplar;
        private KryptonCheckButton btnNavIslemler;
        private Label label3;
        private KryptonButton btnNavYeniListeOner;
        private KryptonCheckButton btnNavListe10;
        private KryptonCheckButton btnNavListe9;
        private KryptonCheckButton btnNavListe8;
        private KryptonCheckButton btnNavListe7;
        private KryptonCheckButton btnNavListe6;
        private KryptonCheckButton btnNavListe5;
        /// <summary>
        /// Groups the page buttons so only one is checked at a time; changing its checked button
        /// opens that page.
        /// </summary>
        private KryptonCheckSet NavCheckSet;
        private KryptonRibbonTab rbTabGelismisArama;
        private KryptonRibbonGroup kryptonRibbonGroup31;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel1;
        private KryptonRibbonGroupTextBox rbTxtArama;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple39;
        private KryptonRibbonGroupButton rbBtnHemenAra;
        private KryptonRibbonGroupButton rbBtnAramayiTemizle;
        private KryptonRibbonGroup kryptonRibbonGroup32;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple40;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel2;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel3;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel4;
        /// <summary>
        /// Ribbon triple that Load extends with the filter value box beside the date picker.
        /// </summary>
        private KryptonRibbonGroupTriple rbFilterGroup;
        private KryptonRibbonGroupComboBox rbCmbSutun;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupRadioButton rbRdbVe;
        private KryptonRibbonGroupRadioButton rbRdbVeya;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple42;
        private KryptonRibbonGroupButton rbBtnFiltreEkle;
        private KryptonRibbonGroupButton rbBtnFiltreyiDuzenle;
        private KryptonRibbonGroupButton rbBtnDuzenlemeyiIptalEt;
        private KryptonRibbonGroup kryptonRibbonGroup33;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple43;
        private KryptonRibbonGroupButton rbBtnFiltreleriTersineCevir;
        private KryptonRibbonGroupButton rbBtnTumFiltreleriTemizle;
        private KryptonRibbonGroupButton rbBtnFiltreListesiniGoster;
        private KryptonPage PageFilters;
        private Label label5;
        private KryptonContextMenu ctxFilter;
        private KryptonContextMenuItems kryptonContextMenuItems12;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonContextMenuItem kryptonContextMenuItem7;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuItems kryptonContextMenuItems9;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonRibbonGroupComboBox rbCmbIslem;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple44;
        private KryptonRibbonGroupLabel kryptonRibbonGroupLabel5;
        private KryptonRibbonGroupCheckBox rbChkTersi;
        /// <summary>
        /// Filter value box; it is not in any group after InitializeComponent and is added to
        /// rbFilterGroup in Load.
        /// </summary>
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox1;
        private KryptonRibbonGroupDateTimePicker kryptonRibbonGroupDateTimePicker1;
        private ToolStripMenuItem rbBtnUyeGoruntule;
        private ToolStripMenuItem rbBtnUyeOkuduklariniGoster;
        private Splitter splitter1;
        private KryptonRibbonGroupButton rbBtnKullanici;
        private KryptonRibbonTab kryptonRibbonTab6;
        private KryptonRibbonGroup kryptonRibbonGroup34;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple41;
        private KryptonRibbonGroupButton rbBtnNavigasyonuGizle;
        private KryptonRibbonGroupButton rbBtnAltCubuguGizle;
        private KryptonRibbonGroupButton rbBtnUstMenuyuGizle;
        /// <summary>
        /// Lists the active filters; right-clicking an item opens ctxFilter for that filter.
        /// </summary>
        private ListView navLstFilter;
        private ImageList filterImageList;
        /// <summary>
        /// Grid passed to the page manager alongside the main grid in Load.
        /// </summary>
        private uiBosDatagrid BosDataGrid;
        private ToolStripStatusLabel tsIsFilterAppliedImage;
        private KryptonRibbonGroup kryptonRibbonGroup35;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple45;
        private KryptonRibbonGroupButton rbBtnAgPaylasimi;
        /// <summary>
        /// Shows this computer's address and server port while the Web API server is shared.
        /// </summary>
        private ToolStripStatusLabel tsSunucuLabel;
        private KryptonRibbonGroupButton rbBtnSunucuBaslat;
        private KryptonRibbonQATButton rbQATYazdir;
        private KryptonRibbonQATButton rbQATBarkodYazdir;
        private KryptonRibbonQATButton rbQATVeriAktar;
        private KryptonContextMenuItem rbContextYedekle;
        private KryptonContextMenuItem rbContextGeriYukle;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator6;
        private KryptonContextMenuItem rbContextGuncelleme;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator5;
        private KryptonContextMenuItem rbContextOturumuKapat;
        private KryptonContextMenuItem rbContextTamamenKapat;
        private KryptonContextMenuItem rbContextAyarlar;
        /// <summary>
        /// "Oturumu Kapat" ile kapanırken program bitmez, giriş penceresi yeniden açılır.
        /// </summary>
        private bool _oturumKapatiliyor;
        /// <summary>
        /// Kitap kataloğunu (OPAC) yerel ağda bir sayfa olarak sunan dinleyici; paylaşım kapalıyken
        /// null.
        /// </summary>
        private HttpListener _opacDinleyici;
        /// <summary>
        /// Firewall rule name for the Web API server port; PortuAc and PortuKapat find the rule by
        /// this name, so it must stay the same between runs to be removed later.
        /// </summary>
        private const string SunucuKuralAdi = "Welmefen Kütüphane Sunucusu";
        /// <summary>
        /// Firewall rule name for the catalogue port, found and removed by name in the same way.
        /// </summary>
        private const string OpacKuralAdi = "Welmefen Kütüphane OPAC";

        /// <summary>
        /// Keeps the login form before building controls, because Load and the close path use it
        /// through _girisForm.
        /// </summary>
        public AnaForm(Giris girisForm)
        {
            _girisForm = girisForm;
            InitializeComponent();
        }

        /// <summary>
        /// Standard designer cleanup: managed components are released only when called from
        /// Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Açılış ve kapanış
        /// <summary>
        /// Order matters here: the page manager must exist before the search helper subscribes to
        /// it and before any page is opened, and permissions must be applied before the checked
        /// page button is tested for Enabled.
        /// </summary>
        private void AnaForm_Load(object sender, EventArgs e)
        {
            // Creates the single shared page manager over the main grid, the grid SayfaYoneticisi
            // receives as its other grid, and the total, selected and filter-applied status
            // labels.
            SayfaYoneticisi = new SayfaYoneticisi(OutlookGrid, BosDataGrid, tsToplam, tsSecili, tsIsFilterAppliedImage);
            // Değer kutusu tasarımda hiçbir gruba eklenmemiş: tarih seçicinin yanına konur,
            // ikisinden biri görünür.
            rbFilterGroup.Items.Add(kryptonRibbonGroupComboBox1);
            // The search helper only receives the ribbon controls and the filter list; it reads
            // and updates them itself.
            _arama = new Arama(rbTxtArama, rbCmbSutun, rbCmbIslem, kryptonRibbonGroupComboBox1, kryptonRibbonGroupDateTimePicker1, rbChkTersi,
                rbRdbVe, rbRdbVeya, rbBtnFiltreEkle, rbBtnFiltreyiDuzenle, rbBtnDuzenlemeyiIptalEt, navLstFilter);
            // Each time the page manager reports applied filters, the filter list in the side
            // panel is rebuilt so it matches the grid.
            SayfaYoneticisi.FiltrelerUygulandi += (s, a) => _arama.FiltreListesiniDoldur();
            DataGridAyarYoneticisi.DgDurumlarDoldur();

            // Kullanici.AktifKullanici must already be set by the login form; its name fills the
            // status bar.
            tsKullanici.Text = "Kullanıcı: " + Kullanici.AktifKullanici.Ad;
            Text = Sabit.ProgramBasligi;
            Icon = Sabit._Icon;

            // Deneme sürümünde kalan gün alttaki şeritte gösterilir.
            if (Sabit.Lisans != null && !(Sabit.Lisans is Paid))
            {
                // KalanGun is shown as given, for example 12 gives a banner saying twelve days
                // remain.
                lblDeneme.Text = $"Ücretsiz deneme sürümünüzün bitmesine {Sabit.Lisans.KalanGun} gün kaldı. Lisansınızı etkinleştirmek ister misiniz?";
                pnlDeneme.Visible = true;
            }

            if (Settings.Default.TamEkran)
            {
                WindowState = FormWindowState.Maximized;
            }

            // YetkileriUygula must run before OlaylariBagla and page selection so disabled buttons
            // are already disabled when the first page is chosen.
            YetkileriUygula();
            OlaylariBagla();
            // Adds the grid's internet search entries to the ribbon's internet search menu.
            ctxRibbonInternetteAra.Items.AddRange(OutlookGrid.InternetteAramaMenuItemleriGetir().ToArray());

            // Restores the server share saved in settings: the button is checked first because
            // SunucuPaylasiminiAyarla decides from its Checked state.
            if (Settings.Default.WebApiSunucusuMu)
            {
                rbBtnSunucuBaslat.Checked = true;
                SunucuPaylasiminiAyarla();
            }
            // The catalogue share is restored by checking the button and calling its click handler
            // directly, since the handler reads Checked to decide whether to start or stop.
            if (Settings.Default.OtomatikAgPaylasimi)
            {
                rbBtnAgPaylasimi.Checked = true;
                rbBtnAgPaylasimi_Click(rbBtnAgPaylasimi, EventArgs.Empty);
            }

            // Yetkisi olmayan sayfa yerine ilk açılabilen sayfa açılır.
            if (!NavCheckSet.CheckedButton.Enabled)
            {
                // For example, a user without the Islemler permission whose saved page is Islemler
                // lands on Kitaplar if that is the first enabled button; if none is enabled the
                // checked button stays as it was.
                KryptonCheckButton ilk = NavCheckSet.CheckButtons.FirstOrDefault(x => x.Enabled);
                if (ilk != null) NavCheckSet.CheckedButton = ilk;
            }
            // Called directly so the selected page opens even when the checked button did not
            // change.
            NavCheckSet_CheckedButtonChanged(NavCheckSet, EventArgs.Empty);
        }

        /// <summary>
        /// Maps each permission of the active user onto the Enabled state of the controls it
        /// guards; controls sharing one permission, such as all ten list buttons or all six report
        /// formats, are set from one check.
        /// </summary>
        private void YetkileriUygula()
        {
            Kullanici kullanici = Kullanici.AktifKullanici;
            btnNavIslemler.Enabled = kullanici.YetkisiVarMi(Yetki.Islem);
            btnNavKitaplar.Enabled = kullanici.YetkisiVarMi(Yetki.Kitap);
            btnNavUyeler.Enabled = kullanici.YetkisiVarMi(Yetki.Uye);
            foreach (KryptonCheckButton liste in new[] { btnNavListe1, btnNavListe2, btnNavListe3, btnNavListe4, btnNavListe5, btnNavListe6, btnNavListe7, btnNavListe8, btnNavListe9, btnNavListe10 })
            {
                liste.Enabled = kullanici.YetkisiVarMi(Yetki.Liste);
            }
            rbBtnUyeyeKitapVer.Enabled = kullanici.YetkisiVarMi(Yetki.KitapVerme);
            rbBtnKitabiTeslimAl.Enabled = kullanici.YetkisiVarMi(Yetki.KitapGeriAl);
            rbBtnYeniKitap.Enabled = kullanici.YetkisiVarMi(Yetki.KitapEkle);
            rbBtnKitabiSil.Enabled = kullanici.YetkisiVarMi(Yetki.KitapSil);
            rbBtnYeniUye.Enabled = kullanici.YetkisiVarMi(Yetki.UyeEkle);
            rbBtnUyeyiSil.Enabled = kullanici.YetkisiVarMi(Yetki.UyeSil);
            rbBtnKitapGoruntule.Enabled = kullanici.YetkisiVarMi(Yetki.KitapGoruntule);
            rbBtnUyeGoruntule.Enabled = kullanici.YetkisiVarMi(Yetki.UyeGoruntule);
            rbBtnYazdir.Enabled = kullanici.YetkisiVarMi(Yetki.ListeYazdir);
            foreach (KryptonRibbonGroupButton rapor in new[] { rbBtnRaporExcel, rbBtnRaporHTML, rbBtnRaporTxt, rbBtnRaporJSON, rbBtnRaporXML, rbBtnRaporCSV })
            {
                rapor.Enabled = kullanici.YetkisiVarMi(Yetki.Raporla);
            }
            // The ribbon barcode button and the book context menu entry share the BarkodYazdir
            // permission; the quick access barcode button is not disabled here.
            rbBtnBarkodYazdir.Enabled = rbBtnKitapBarkodYazdir.Enabled = kullanici.YetkisiVarMi(Yetki.BarkodYazdir);
            rbBtnVeriAktarmaSihirbazi.Enabled = kullanici.YetkisiVarMi(Yetki.TopluVeriEkle);
            // Settings may be opened from the ribbon, the database tab and the application menu,
            // so all three follow AyarlariDegistir.
            rbBtnAyarlar.Enabled = rbBtnVeritabaniAyar.Enabled = rbContextAyarlar.Enabled = kullanici.YetkisiVarMi(Yetki.AyarlariDegistir);
            rbBtnKullanici.Enabled = kullanici.YetkisiVarMi(Yetki.KullaniciIslemleri);
            rbBtnYedekle.Enabled = rbContextYedekle.Enabled = kullanici.YetkisiVarMi(Yetki.Yedekle);
            rbBtnGeriYukle.Enabled = rbContextGeriYukle.Enabled = kullanici.YetkisiVarMi(Yetki.GeriYukle);
            rbBtnDuzenRaf.Enabled = kullanici.YetkisiVarMi(Yetki.Dolap);
            rbBtnDuzenSinif.Enabled = kullanici.YetkisiVarMi(Yetki.Sinif);
            rbBtnDuzenYayinevi.Enabled = kullanici.YetkisiVarMi(Yetki.Yayinevi);
            rbBtnDuzenYazar.Enabled = kullanici.YetkisiVarMi(Yetki.Yazar);
            rbBtnDuzenTur.Enabled = kullanici.YetkisiVarMi(Yetki.Tur);
        }

        /// <summary>
        /// Both the logout and the full exit path pass through here; state is saved and the
        /// catalogue share stopped on both, while backup and server shutdown happen only on full
        /// exit.
        /// </summary>
        private void AnaForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Bilgisayar da kapatılacaksa kullanıcıya son bir şans verilir.
            if (!_oturumKapatiliyor && Settings.Default.TamamenKapat)
            {
                // The dialog decides through Iptal; if it is cancelled the close is cancelled and
                // nothing below runs.
                using (Kapatiliyor kapatiliyor = new Kapatiliyor())
                {
                    kapatiliyor.ShowDialog();
                    if (kapatiliyor.Iptal)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            // Saves the page state and grid layouts before either branch so a logout keeps them
            // too.
            SayfaYoneticisi.DurumuKaydet();
            DataGridAyarYoneticisi.DataGridDurumlariDosyayaKaydet();
            // Closes the catalogue listener and removes its firewall rule so the port is free for
            // the next session.
            OpacPaylasiminiDurdur();

            // Logout: the active user is cleared and the login form refills its user names and is
            // shown again; the Web API server is left running and no backup is taken.
            if (_oturumKapatiliyor)
            {
                Kullanici.AktifKullanici = null;
                _girisForm.KullaniciAdlariniDoldur();
                _girisForm.Show();
                return;
            }

            // Backup runs only on full exit and only when the setting is on.
            if (Settings.Default.OtomatikYedekle)
            {
                Database.Yedekle(null);
            }
            // Stops the Web API server before the login form is closed.
            WebApiManager.StopServer();
            Logger.Info("Program kapatıldı");
            // Giriş penceresi programın ana penceresidir: o kapanınca program biter.
            _girisForm.Close();
        }
        #endregion

        #region Sayfalar
        /// <summary>
        /// Turns the checked page button into a page key: its Tag when set, otherwise its trimmed
        /// caption, then opens that page and lets the search helper refresh its column lists for
        /// it.
        /// </summary>
        private void NavCheckSet_CheckedButtonChanged(object sender, EventArgs e)
        {
            KryptonCheckButton buton = NavCheckSet.CheckedButton;
            // CheckedButton can be null while the check set is being switched, so nothing is
            // opened then.
            if (buton == null) return;
            string anahtar = buton.Tag?.ToString() ?? buton.Values.Text.Trim();
            SayfaYoneticisi.SayfaAc(anahtar);
            _arama.SayfaDegisti();
        }

        /// <summary>
        /// Seçili sayfa verilen tipte değilse ya da seçili satır yoksa uyarır.
        /// </summary>
        private bool SeciliKayitVarMi(string uyari, params DataGridOutlook.TabloTipi[] tipler)
        {
            // True only when the grid shows one of the given table kinds and has at least one
            // selected row; for example an Emanet page with two selected rows passes for tipler
            // {Kitap, Emanet}, while a Kitap page with no selection shows the warning and returns
            // false.
            if (tipler.Contains(OutlookGrid.Tip) && OutlookGrid.Grid.SelectedRows.Count > 0)
            {
                return true;
            }
            Sabit.MesajGoster(uyari, Sabit.MesajTipi.Uyari);
            return false;
        }
        #endregion

        #region Arama ve filtreler
        /// <summary>
        /// Enter in the search box runs the search; SuppressKeyPress keeps the key from reaching
        /// the text box.
        /// </summary>
        private void rbTxtArama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                _arama.HemenAra();
            }
        }

        private void rbBtnHemenAra_Click(object sender, EventArgs e) => _arama.HemenAra();

        private void rbBtnAramayiTemizle_Click(object sender, EventArgs e) => _arama.AramayiTemizle();

        /// <summary>
        /// The combo boxes can raise change events before Load creates _arama, so the
        /// null-conditional call skips them then.
        /// </summary>
        private void rbCmbSutun_SelectedValueChanged(object sender, EventArgs e) => _arama?.SutunDegisti();

        private void rbCmbIslem_SelectedValueChanged(object sender, EventArgs e) => _arama?.IslemDegisti();

        private void rbBtnFiltreEkle_Click(object sender, EventArgs e) => _arama.FiltreEkle();

        private void rbBtnFiltreyiDuzenle_Click(object sender, EventArgs e) => _arama.FiltreyiDuzenle();

        private void rbBtnDuzenlemeyiIptalEt_Click(object sender, EventArgs e) => _arama.DuzenlemeyiIptalEt();

        private void rbBtnFiltreleriTersineCevir_Click(object sender, EventArgs e) => _arama.FiltreleriTersineCevir();

        private void rbBtnTumFiltreleriTemizle_Click(object sender, EventArgs e) => _arama.TumFiltreleriTemizle();

        /// <summary>
        /// Showing the filter list also reveals the side panel and unchecks the hide-navigation
        /// button so the two stay in step.
        /// </summary>
        private void rbBtnFiltreListesiniGoster_Click(object sender, EventArgs e)
        {
            Navigator.Visible = splitter1.Visible = true;
            rbBtnNavigasyonuGizle.Checked = false;
            Navigator.SelectedPage = PageFilters;
        }

        /// <summary>
        /// Right-click only: the item under the cursor becomes the only selected filter, and
        /// clicking empty space leaves no filter selected.
        /// </summary>
        private void navLstFilter_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            ListViewItem item = navLstFilter.GetItemAt(e.X, e.Y);
            navLstFilter.SelectedItems.Clear();
            if (item != null) item.Selected = true;

            // Seçili filtreye ait işlemler yalnız bir filtre seçiliyken açıktır.
            Filtre filtre = _arama.SeciliFiltre;
            foreach (KryptonContextMenuItem menu in new[] { kryptonContextMenuItem4, kryptonContextMenuItem5, kryptonContextMenuItem6, kryptonContextMenuItem7, kryptonContextMenuItem8 })
            {
                menu.Enabled = filtre != null;
            }
            // The first entry toggles: "Etkinleştir" for an inactive filter, "Devre dışı bırak"
            // otherwise, including when no filter is selected and the entry is disabled.
            kryptonContextMenuItem4.Text = filtre != null && !filtre.Aktif ? "Etkinleştir" : "Devre dışı bırak";
            // The heading shows the selected filter's description, or nothing when none is
            // selected.
            kryptonContextMenuHeading1.ExtraText = filtre?.FiltreAciklamasi ?? string.Empty;
            ctxFilter.Show(navLstFilter);
        }
        #endregion

        #region Emanet, kitap ve üye
        /// <summary>
        /// Opens the lending dialog modally and disposes it when it closes.
        /// </summary>
        private void rbBtnUyeyeKitapVer_Click(object sender, EventArgs e)
        {
            using (KitapVer kitapVer = new KitapVer())
            {
                kitapVer.ShowDialog();
            }
        }

        /// <summary>
        /// The current page is reloaded after the wizard closes, whatever its result, so imported
        /// records appear in the grid.
        /// </summary>
        private void rbBtnVeriAktarmaSihirbazi_Click(object sender, EventArgs e)
        {
            using (VeriAktarmaSihirbazi sihirbaz = new VeriAktarmaSihirbazi())
            {
                sihirbaz.ShowDialog();
            }
            SayfaYoneticisi.SayfayiYukle();
        }
        #endregion

        #region Paylaşım
        /// <summary>
        /// Bu bilgisayar diğer bilgisayarların bağlanacağı sunucu olur (veya olmaktan çıkar).
        /// </summary>
        private void rbBtnSunucuBaslat_Click(object sender, EventArgs e)
        {
            // The checked state is saved first so the server start and later launches read the new
            // choice.
            Settings.Default.WebApiSunucusuMu = rbBtnSunucuBaslat.Checked;
            Settings.Default.Save();
            WebApiManager.StartServer();
            SunucuPaylasiminiAyarla();
        }

        private void SunucuPaylasiminiAyarla()
        {
            // The port setting is narrowed to ushort because the firewall rule takes a 16-bit
            // port.
            ushort port = (ushort)Settings.Default.ServerPortu;
            if (rbBtnSunucuBaslat.Checked)
            {
                PortuAc(SunucuKuralAdi, port);
                tsSunucuLabel.Text = "SUNUCU: " + YerelAgAdresi() + ":" + port;
                tsSunucuLabel.Visible = true;
                Logger.Info("Sunucu paylaşımı başlatıldı: " + tsSunucuLabel.Text);
            }
            else
            {
                PortuKapat(SunucuKuralAdi);
                tsSunucuLabel.Visible = false;
                Logger.Info("Sunucu paylaşımı durduruldu");
            }
        }

        /// <summary>
        /// Kitap kataloğu (OPAC) buton seçiliyken yerel ağda bir sayfa olarak sunulur.
        /// </summary>
        private void rbBtnAgPaylasimi_Click(object sender, EventArgs e)
        {
            // The click arrives after the button has toggled, so an unchecked button means the
            // user turned sharing off.
            if (!rbBtnAgPaylasimi.Checked)
            {
                OpacPaylasiminiDurdur();
                return;
            }
            // The catalogue uses the port after the server's, so both can be shared at once.
            int port = OpacPortu;
            try
            {
                // The "+" host prefix makes the listener accept requests for any host name on that
                // port.
                _opacDinleyici = new HttpListener();
                _opacDinleyici.Prefixes.Add($"http://+:{port}/");
                _opacDinleyici.Start();
            }
            catch (Exception hata)
            {
                // On failure the field is cleared and the button unchecked so the UI does not show
                // a share that is not running; no thread or firewall rule is created.
                _opacDinleyici = null;
                rbBtnAgPaylasimi.Checked = false;
                Logger.Error("Ağ paylaşımı başlatılamadı", hata);
                Sabit.MesajGoster("Ağ paylaşımı başlatılamadı. " + port + " portunu başka bir programın kullanmadığına emin olun.", Sabit.MesajTipi.Hata);
                return;
            }
            // The thread gets its own reference, so clearing the field when sharing stops does not
            // affect the loop, which ends through the listener being closed.
            HttpListener dinleyici = _opacDinleyici;
            // A background thread does not keep the process alive after the windows close.
            new System.Threading.Thread(() => OpacIstekleriniKarsila(dinleyici)) { IsBackground = true }.Start();
            PortuAc(OpacKuralAdi, (ushort)port);
            menuAltBilgiCubuguAgPaylasimi.Text = "Katalog: http://" + YerelAgAdresi() + ":" + port + "/";
            Logger.Info("Ağ paylaşımı başlatıldı: " + menuAltBilgiCubuguAgPaylasimi.Text);
        }

        /// <summary>
        /// Sharing options live on the login form's presenter; the database tab's server settings
        /// button reuses this handler.
        /// </summary>
        private void kryptonRibbonGroup35_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            _girisForm.Presenter.AgPaylasimAyarlariniAc();
        }

        /// <summary>
        /// Katalog sayfasının portu: sunucunun portundan bir sonraki.
        /// </summary>
        private static int OpacPortu => Settings.Default.ServerPortu + 1;

        /// <summary>
        /// Does nothing when no listener is running, so it can be called from FormClosing in every
        /// case.
        /// </summary>
        private void OpacPaylasiminiDurdur()
        {
            if (_opacDinleyici == null) return;
            // Closing the listener makes the blocked GetContext call on the serving thread throw,
            // which ends that loop.
            _opacDinleyici.Close();
            _opacDinleyici = null;
            PortuKapat(OpacKuralAdi);
            // Unchecked here as well because this method is also reached from FormClosing, not
            // only from the button.
            rbBtnAgPaylasimi.Checked = false;
            menuAltBilgiCubuguAgPaylasimi.Text = string.Empty;
            Logger.Info("Ağ paylaşımı durduruldu");
        }

        /// <summary>
        /// Serves requests one at a time until the listener stops; every request, whatever its
        /// path, gets the same freshly built catalogue page.
        /// </summary>
        private static void OpacIstekleriniKarsila(HttpListener dinleyici)
        {
            while (dinleyici.IsListening)
            {
                HttpListenerContext istek;
                try
                {
                    // Blocks until a request arrives; an exception here means the listener was
                    // closed, so the thread returns.
                    istek = dinleyici.GetContext();
                }
                catch (Exception)
                {
                    // Dinleyici kapatıldı.
                    return;
                }
                byte[] sayfa;
                try
                {
                    // The page is built per request so it reflects the current book data; any
                    // error while building it becomes a 500 response with a short text instead of
                    // ending the thread.
                    sayfa = Encoding.UTF8.GetBytes(OpacSayfasi());
                    istek.Response.StatusCode = 200;
                }
                catch (Exception hata)
                {
                    Logger.Error("Katalog sayfası hazırlanamadı", hata);
                    sayfa = Encoding.UTF8.GetBytes("Katalog şu anda gösterilemiyor.");
                    istek.Response.StatusCode = 500;
                }
                istek.Response.ContentType = "text/html; charset=utf-8";
                // The length is set before writing so the client knows the full body size.
                istek.Response.ContentLength64 = sayfa.Length;
                istek.Response.OutputStream.Write(sayfa, 0, sayfa.Length);
                // Closing the response sends it and frees the connection before waiting for the
                // next request.
                istek.Response.Close();
            }
        }

        /// <summary>
        /// Kitapların paylaşılan sütunlarından bir HTML tablosu.
        /// </summary>
        private static string OpacSayfasi()
        {
            // Column names come from the sharing settings; each is wrapped in brackets in the
            // query, for example [Ad] and [Yazar] give "SELECT [Ad], [Yazar] FROM v_kitaplar".
            List<string> sutunlar = OpacSutunlari();
            DataTable tablo = Database.DtVeriCek("SELECT " + string.Join(", ", sutunlar.Select(x => "[" + x + "]")) + " FROM v_kitaplar");
            StringBuilder html = new StringBuilder();
            // The title and every header and cell are HTML-encoded, so characters such as < or &
            // in book data are shown as text.
            string baslik = WebUtility.HtmlEncode(Sabit.ProgramBasligi + " - Kitaplar");
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>").Append(baslik).Append("</title></head><body>");
            html.Append("<h1>").Append(baslik).Append("</h1><table border=\"1\" cellspacing=\"0\" cellpadding=\"4\"><tr>");
            foreach (string sutun in sutunlar)
            {
                html.Append("<th>").Append(WebUtility.HtmlEncode(sutun)).Append("</th>");
            }
            html.Append("</tr>");
            foreach (DataRow satir in tablo.Rows)
            {
                html.Append("<tr>");
                foreach (string sutun in sutunlar)
                {
                    // A selected column missing from the result gives an empty cell, keeping each
                    // row as wide as the header.
                    html.Append("<td>").Append(WebUtility.HtmlEncode(tablo.Columns.Contains(sutun) ? satir[sutun]?.ToString() : string.Empty)).Append("</td>");
                }
                html.Append("</tr>");
            }
            html.Append("</table></body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Ağ paylaşımı ayarlarında seçilen katalog sütunları, sırasıyla.
        /// </summary>
        private static List<string> OpacSutunlari()
        {
            // Keeps only checked columns, ordered by their Order value; for example A (Order 2,
            // checked), B (Order 1, checked) and C (unchecked) give [B, A].
            return AgPaylasimiAyarlari.OpacSutunlari().Where(x => x.Checked).OrderBy(x => x.Order).Select(x => x.ColumnName).ToList();
        }

        /// <summary>
        /// Adds an inbound allow rule for TCP on the port unless a rule with that name already
        /// exists, in which case nothing changes, even if that rule's port differs.
        /// </summary>
        private static void PortuAc(string kuralAdi, ushort port)
        {
            if (FirewallManager.Instance.Rules[kuralAdi] != null) return;
            FirewallManager.Instance.Rules.Add(FirewallManager.Instance.CreatePortRule(kuralAdi, FirewallAction.Allow, port, FirewallProtocol.TCP));
        }

        /// <summary>
        /// Removes the named rule if present; a missing rule is not an error.
        /// </summary>
        private static void PortuKapat(string kuralAdi)
        {
            IFirewallRule kural = FirewallManager.Instance.Rules[kuralAdi];
            if (kural != null) FirewallManager.Instance.Rules.Remove(kural);
        }

        /// <summary>
        /// Bu bilgisayarın yerel ağdaki IPv4 adresi; ağ yoksa 127.0.0.1.
        /// </summary>
        private static string YerelAgAdresi()
        {
            foreach (NetworkInterface ag in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ag.OperationalStatus != OperationalStatus.Up || ag.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                foreach (UnicastIPAddressInformation adres in ag.GetIPProperties().UnicastAddresses)
                {
                    if (adres.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(adres.Address))
                        return adres.Address.ToString();
                }
            }
            // With no such interface the loopback address is returned, so the status bar still
            // shows a usable local address.
            return IPAddress.Loopback.ToString();
        }
        #endregion

        #region Şerit (ribbon) öğeleri
        /// <summary>
        /// Tasarımda olayı bağlanmamış şerit, hızlı erişim, uygulama menüsü ve filtre menüsü
        /// öğelerini programın ilgili bölümlerine bağlar.
        /// </summary>
        private void OlaylariBagla()
        {
            // Giriş
            rbBtnKitabiTeslimAl.Click += (s, e) =>
            {
                // Returning a loan goes through the grid's update action, and only when the Emanet
                // page is shown with rows selected.
                if (SeciliKayitVarMi("Teslim almak istediğiniz emanetleri İşlemler sayfasından seçin.", DataGridOutlook.TabloTipi.Emanet))
                    OutlookGrid.MenuGuncelle_Click(s, e);
            };
            // The table kind is passed in place of the sender so the grid knows which kind of
            // record to create.
            rbBtnYeniKitap.Click += (s, e) => OutlookGrid.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Kitap, e);
            rbBtnYeniUye.Click += (s, e) => OutlookGrid.MenuYeniKayit_Click(DataGridOutlook.TabloTipi.Uye, e);
            rbBtnKitabiSil.Click += (s, e) =>
            {
                if (SeciliKayitVarMi("Silmek istediğiniz kitapları Kitaplar sayfasından seçin.", DataGridOutlook.TabloTipi.Kitap))
                    OutlookGrid.MenuSil_Click(s, e);
            };
            rbBtnUyeyiSil.Click += (s, e) =>
            {
                if (SeciliKayitVarMi("Silmek istediğiniz üyeleri Üyeler sayfasından seçin.", DataGridOutlook.TabloTipi.Uye))
                    OutlookGrid.MenuSil_Click(s, e);
            };
            // Switching the checked page button raises CheckedButtonChanged, which opens the page.
            rbBtnKitap.Click += (s, e) => NavCheckSet.CheckedButton = btnNavKitaplar;
            rbBtnUye.Click += (s, e) => NavCheckSet.CheckedButton = btnNavUyeler;
            rbBtnKitapGoruntule.Click += (s, e) =>
            {
                if (SeciliKayitVarMi("Görüntülemek istediğiniz kitapları Kitaplar sayfasından seçin.", DataGridOutlook.TabloTipi.Kitap))
                    OutlookGrid.MenuGuncelle_Click(s, e);
            };
            rbBtnKitapOkuyanlariGoster.Click += (s, e) =>
            {
                // Either a book or a loan row is enough to show a book's readers, since both kinds
                // are accepted.
                if (SeciliKayitVarMi("Önce bir kitap veya emanet seçin.", DataGridOutlook.TabloTipi.Kitap, DataGridOutlook.TabloTipi.Emanet))
                    OutlookGrid.MenuKitapBilgileri_Click(s, e);
            };
            rbBtnKitapBarkodYazdir.Click += BarkodYazdir_Click;
            rbBtnUyeGoruntule.Click += (s, e) =>
            {
                if (SeciliKayitVarMi("Görüntülemek istediğiniz üyeleri Üyeler sayfasından seçin.", DataGridOutlook.TabloTipi.Uye))
                    OutlookGrid.MenuGuncelle_Click(s, e);
            };
            rbBtnUyeOkuduklariniGoster.Click += (s, e) =>
            {
                if (SeciliKayitVarMi("Önce bir üye veya emanet seçin.", DataGridOutlook.TabloTipi.Uye, DataGridOutlook.TabloTipi.Emanet))
                    OutlookGrid.MenuUyeBilgileri_Click(s, e);
            };
            // The ribbon copy button and the menu's selected-rows entry both copy only the
            // selection; only the copy-all entry selects every row first.
            rbBtnKopyala.Click += (s, e) => SatirlariKopyala(false);
            rbBtnSeciliSatirlariKopyala.Click += (s, e) => SatirlariKopyala(false);
            rbBtnTumunuKopyala.Click += (s, e) => SatirlariKopyala(true);

            // Rapor
            rbBtnYazdir.Click += Yazdir_Click;
            rbQATYazdir.Click += Yazdir_Click;
            // Each report format passes its format name and the save-dialog filter for its file
            // type.
            rbBtnRaporExcel.Click += (s, e) => RaporKaydet("Excel", "Excel Dosyası|*.xlsx");
            rbBtnRaporHTML.Click += (s, e) => RaporKaydet("HTML", "HTML Dosyası|*.html");
            rbBtnRaporTxt.Click += (s, e) => RaporKaydet("Txt", "Metin Dosyası|*.txt");
            rbBtnRaporJSON.Click += (s, e) => RaporKaydet("JSON", "Json Dosyası|*.json");
            rbBtnRaporXML.Click += (s, e) => RaporKaydet("XML", "XML Dosyası|*.xml");
            rbBtnRaporCSV.Click += (s, e) => RaporKaydet("CSV", "CSV Dosyası|*.csv");

            // Araçlar
            rbBtnAyarlar.Click += (s, e) => AyarlariAc(Ayarlar.Sayfa.Genel);
            rbContextAyarlar.Click += (s, e) => AyarlariAc(Ayarlar.Sayfa.Genel);
            rbBtnLisans.Click += (s, e) => _girisForm.Presenter.LisansFormunuAc();
            btnLisansEtkinlestir.Click += (s, e) => _girisForm.Presenter.LisansFormunuAc();
            rbBtnGuncellemeleriDenetle.Click += (s, e) => _girisForm.Presenter.GuncellemeKontroluYap();
            rbContextGuncelleme.Click += (s, e) => _girisForm.Presenter.GuncellemeKontroluYap();
            rbBtnBarkodYazdir.Click += BarkodYazdir_Click;
            rbQATBarkodYazdir.Click += BarkodYazdir_Click;
            rbQATVeriAktar.Click += rbBtnVeriAktarmaSihirbazi_Click;
            // Each edit button opens the same dialog on a different page.
            rbBtnDuzenRaf.Click += (s, e) => DuzenleAc(Duzenle.Sayfa.Dolap);
            rbBtnDuzenSinif.Click += (s, e) => DuzenleAc(Duzenle.Sayfa.Sinif);
            rbBtnDuzenYayinevi.Click += (s, e) => DuzenleAc(Duzenle.Sayfa.Yayinevi);
            rbBtnDuzenYazar.Click += (s, e) => DuzenleAc(Duzenle.Sayfa.Yazar);
            rbBtnDuzenTur.Click += (s, e) => DuzenleAc(Duzenle.Sayfa.Tur);
            rbBtnKullanici.Click += (s, e) =>
            {
                using (KullaniciIslemleri kullaniciIslemleri = new KullaniciIslemleri())
                    kullaniciIslemleri.ShowDialog();
            };

            // Görünüm
            rbBtnNavigasyonuGizle.Click += (s, e) => Navigator.Visible = splitter1.Visible = !rbBtnNavigasyonuGizle.Checked;
            rbBtnAltCubuguGizle.Click += (s, e) => menuAltBilgiCubugu.Visible = !rbBtnAltCubuguGizle.Checked;
            // Hiding the top menu minimises the ribbon rather than removing it.
            rbBtnUstMenuyuGizle.Click += (s, e) => ribbon.MinimizedMode = rbBtnUstMenuyuGizle.Checked;

            // Veritabanı
            rbBtnYedekle.Click += Yedekle_Click;
            rbContextYedekle.Click += Yedekle_Click;
            rbBtnGeriYukle.Click += GeriYukle_Click;
            rbContextGeriYukle.Click += GeriYukle_Click;
            // The server settings button opens the same sharing dialog as the group's dialog
            // launcher.
            rbBtnSunucuAyar.Click += kryptonRibbonGroup35_DialogBoxLauncherClick;
            rbBtnVeritabaniAyar.Click += (s, e) => AyarlariAc(Ayarlar.Sayfa.Veritabani);
            // Opens the backup folder under the app data location, the same folder the restore
            // dialog starts in.
            rbBtnYedekKlasoruAc.Click += (s, e) => Process.Start(Path.Combine(Sabit.AppDataKonum, "Yedek"));

            // Yardım
            rbBtnGeriBildirim.Click += GeriBildirim_Click;
            // The suggest-new-list button opens the feedback dialog.
            btnNavYeniListeOner.Click += GeriBildirim_Click;
            rbBtnKullanimKosullari.Click += (s, e) => Process.Start("http://www.jalribex.com/kullanim-kosullari");
            rbBtnGizlilikSozlesmesi.Click += (s, e) => Process.Start("http://www.jalribex.com/gizlilik-politikasi");
            rbBtnHakkinda.Click += (s, e) => _girisForm.Presenter.HakkindayiAc();

            // Uygulama menüsü
            rbContextOturumuKapat.Click += (s, e) =>
            {
                // The flag must be set before Close so FormClosing takes the logout path.
                _oturumKapatiliyor = true;
                Close();
            };
            // Full exit closes the form with the flag clear, so FormClosing takes the exit path.
            rbContextTamamenKapat.Click += (s, e) => Close();

            // Filtre listesinin menüsü
            kryptonContextMenuItem9.Click += (s, e) =>
            {
                // Adding a new filter first cancels any edit in progress, then switches to the
                // search tab.
                _arama.DuzenlemeyiIptalEt();
                ribbon.SelectedTab = rbTabGelismisArama;
            };
            kryptonContextMenuItem4.Click += (s, e) => _arama.SeciliFiltreyiDevreDisiBirak();
            // Moves the selected filter one place up (-1) or down (+1) in the list.
            kryptonContextMenuItem5.Click += (s, e) => _arama.SeciliFiltreyiTasi(-1);
            kryptonContextMenuItem6.Click += (s, e) => _arama.SeciliFiltreyiTasi(1);
            kryptonContextMenuItem7.Click += (s, e) =>
            {
                // Editing needs a selected filter; the tab is switched before editing starts.
                if (_arama.SeciliFiltre == null) return;
                ribbon.SelectedTab = rbTabGelismisArama;
                _arama.DuzenlemeyeBasla(_arama.SeciliFiltre);
            };
            kryptonContextMenuItem8.Click += (s, e) => _arama.SeciliFiltreyiSil();
            kryptonContextMenuItem2.Click += (s, e) => _arama.TumunuDevreDisiBirak();
            kryptonContextMenuItem3.Click += (s, e) => _arama.TumFiltreleriTemizle();
        }

        /// <summary>
        /// Copies grid rows to the clipboard with column headers; with tumu true every row is
        /// selected first, which leaves the whole grid selected afterwards.
        /// </summary>
        private void SatirlariKopyala(bool tumu)
        {
            DataGridView grid = OutlookGrid.Grid;
            if (tumu) grid.SelectAll();
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            DataObject veri = grid.GetClipboardContent();
            // GetClipboardContent returns null when nothing is selected, and then the clipboard is
            // left unchanged; passing true keeps the data on the clipboard after the program
            // exits.
            if (veri != null) Clipboard.SetDataObject(veri, true);
        }

        /// <summary>
        /// The report form is built over the current grid only to print it and is disposed right
        /// after.
        /// </summary>
        private void Yazdir_Click(object sender, EventArgs e)
        {
            using (RaporlaForm rapor = new RaporlaForm(OutlookGrid.Grid))
            {
                rapor.Yazdir();
            }
        }

        /// <summary>
        /// Seçili listeyi istenen biçimde, kullanıcının seçtiği dosyaya kaydeder.
        /// </summary>
        private void RaporKaydet(string bicim, string dosyaFiltresi)
        {
            // The suggested file name is the selected page's table name, or empty when no page is
            // selected; the dialog starts in My Documents.
            using (SaveFileDialog dosyaSec = new SaveFileDialog { Filter = dosyaFiltresi, FileName = SayfaYoneticisi.DataGridOutlook.SeciliSayfa?.TabloAdi, InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) })
            {
                // Cancelling the dialog writes nothing and shows no message.
                if (dosyaSec.ShowDialog() != DialogResult.OK) return;
                using (RaporlaForm rapor = new RaporlaForm(OutlookGrid.Grid))
                {
                    rapor.Kaydet(bicim, dosyaSec.FileName);
                }
                Sabit.MesajGoster("Rapor kaydedildi: " + dosyaSec.FileName, Sabit.MesajTipi.Basarili);
            }
        }

        /// <summary>
        /// Shared by the ribbon, quick access and book context menu barcode buttons; it needs the
        /// Kitaplar page with rows selected.
        /// </summary>
        private void BarkodYazdir_Click(object sender, EventArgs e)
        {
            if (SeciliKayitVarMi("Barkodunu yazdırmak istediğiniz kitapları Kitaplar sayfasından seçin.", DataGridOutlook.TabloTipi.Kitap))
                OutlookGrid.MenuBarkodYazdir_Click(sender, e);
        }

        /// <summary>
        /// Opens the settings dialog on the given page modally and disposes it afterwards.
        /// </summary>
        private void AyarlariAc(Ayarlar.Sayfa sayfa)
        {
            using (Ayarlar ayarlar = new Ayarlar(sayfa))
            {
                ayarlar.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the edit dialog on the given page, such as Dolap or Yazar, modally.
        /// </summary>
        private void DuzenleAc(Duzenle.Sayfa sayfa)
        {
            using (Duzenle duzenle = new Duzenle(sayfa))
            {
                duzenle.ShowDialog();
            }
        }

        private void GeriBildirim_Click(object sender, EventArgs e)
        {
            using (GeriBildirim geriBildirim = new GeriBildirim())
            {
                geriBildirim.ShowDialog();
            }
        }

        /// <summary>
        /// A null or empty path from the backup call counts as failure; otherwise the path is
        /// logged and shown.
        /// </summary>
        private void Yedekle_Click(object sender, EventArgs e)
        {
            string dosya = Database.Yedekle(null);
            if (string.IsNullOrEmpty(dosya))
            {
                Sabit.MesajGoster("Yedek alınamadı.", Sabit.MesajTipi.Hata);
                return;
            }
            Logger.Info("Yedek alındı: " + dosya);
            Sabit.MesajGoster("Veritabanı yedeklendi: " + dosya, Sabit.MesajTipi.Basarili);
        }

        private void GeriYukle_Click(object sender, EventArgs e)
        {
            // Only .db files are offered, starting in the backup folder.
            using (OpenFileDialog dosyaSec = new OpenFileDialog { Filter = "Yedek Dosyası|*.db", InitialDirectory = Path.Combine(Sabit.AppDataKonum, "Yedek") })
            {
                if (dosyaSec.ShowDialog() != DialogResult.OK) return;
                // A false result stops here with an error message, leaving the grid as it was.
                if (!Database.GeriYukle(dosyaSec.FileName))
                {
                    Sabit.MesajGoster("Yedek geri yüklenemedi.", Sabit.MesajTipi.Hata);
                    return;
                }
                Logger.Info("Yedek geri yüklendi: " + dosyaSec.FileName);
                // After a restore the current page is reloaded so the grid shows the restored
                // data.
                SayfaYoneticisi.SayfayiYukle();
                Sabit.MesajGoster("Yedek geri yüklendi.", Sabit.MesajTipi.Basarili);
            }
        }
        #endregion
    }
}
