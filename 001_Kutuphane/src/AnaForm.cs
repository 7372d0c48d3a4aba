using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Kutuphane.DataGridViewSettings;
using Kutuphane.Formlar;
using Kutuphane.Kullanici_Denetimleri;
using Kutuphane.Siniflar;
using System.Windows.Forms;

namespace Kutuphane
{
    public partial class AnaForm : KryptonForm
    {
        /// <summary>
        /// Every field in this part except this one can be reassigned, and each is null until
        /// something assigns it. A readonly field can only be set in a constructor or initializer,
        /// so the form keeps the same Giris reference for its whole lifetime.
        /// </summary>
        private readonly Giris _girisForm;
        /// <summary>
        /// Unlike _girisForm this is not readonly, so code reading it must allow for it being null
        /// or replaced after the form is built.
        /// </summary>
        private Arama _arama;
        /// <summary>
        /// Being public and static, one SayfaYoneticisi is shared by every AnaForm instance and
        /// reachable from any class as AnaForm.SayfaYoneticisi. It is null until first assigned,
        /// and if a second AnaForm assigns it, the first window sees that value too.
        /// </summary>
        public static SayfaYoneticisi SayfaYoneticisi;
        /// <summary>
        /// Disposing this container disposes every component registered in it. A non-control
        /// component such as a timer, tool tip or image list that is not registered here is not
        /// released by that call.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip menuAltBilgiCubugu;
        private ToolStripStatusLabel tsToplam;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsSecili;
        private ToolStripStatusLabel tsBilgilendirme;
        /// <summary>
        /// One ToolTip component can give separate text to many controls. It is a component, not a
        /// control, so it never appears in the form's Controls collection.
        /// </summary>
        private ToolTip bilgiKutusu;
        private ToolStripStatusLabel menuAltBilgiCubuguAgPaylasimi;
        private Panel pnlDeneme;
        private Button btnLisansEtkinlestir;
        private Label lblDeneme;
        private PictureBox pictureBox3;
        private ToolStripStatusLabel tsKullanici;
        private ToolStripStatusLabel tsBilgi;
        private ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// With only System.Windows.Forms imported, Timer here is the Windows Forms timer. Its Tick
        /// runs on the UI thread, so handlers may touch controls directly, but ticks never overlap
        /// and a slow handler freezes the window until it returns.
        /// </summary>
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
        /// <summary>
        /// KryptonManager settings such as the global palette apply to every Krypton control in the
        /// process, not just this form. Changing them restyles all open Krypton windows.
        /// </summary>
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
        /// A KryptonCheckSet keeps at most one of its member check buttons checked, so checking one
        /// member unchecks the others in the set. Buttons not added to the set toggle
        /// independently.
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
        private KryptonRibbonGroupComboBox kryptonRibbonGroupComboBox1;
        private KryptonRibbonGroupDateTimePicker kryptonRibbonGroupDateTimePicker1;
        private ToolStripMenuItem rbBtnUyeGoruntule;
        private ToolStripMenuItem rbBtnUyeOkuduklariniGoster;
        /// <summary>
        /// A Windows Forms Splitter resizes the control docked just before it on the same edge.
        /// Changing the dock order of this form's controls can change which control the splitter
        /// drags.
        /// </summary>
        private Splitter splitter1;
        private KryptonRibbonGroupButton rbBtnKullanici;
        private KryptonRibbonTab kryptonRibbonTab6;
        private KryptonRibbonGroup kryptonRibbonGroup34;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple41;
        private KryptonRibbonGroupButton rbBtnNavigasyonuGizle;
        private KryptonRibbonGroupButton rbBtnAltCubuguGizle;
        private KryptonRibbonGroupButton rbBtnUstMenuyuGizle;
        /// <summary>
        /// When filterImageList serves as this list's image list, items that pick icons by index
        /// show a different icon if images are inserted into or removed from it. Items that pick
        /// icons by key keep theirs.
        /// </summary>
        private ListView navLstFilter;
        private ImageList filterImageList;
        private uiBosDatagrid BosDataGrid;
        private ToolStripStatusLabel tsIsFilterAppliedImage;
        private KryptonRibbonGroup kryptonRibbonGroup35;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple45;
        private KryptonRibbonGroupButton rbBtnAgPaylasimi;
        private ToolStripStatusLabel tsSunucuLabel;
        private KryptonRibbonGroupButton rbBtnSunucuBaslat;
        /// <summary>
        /// Quick access toolbar buttons sit above the ribbon tabs and stay visible whichever tab is
        /// selected. They appear only when the ribbon lists them in its QAT buttons collection.
        /// </summary>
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
    }
}
