using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using ComponentFactory.Krypton.Navigator;
using System.Data.SQLite;
using System.Drawing.Text;
using WindowsFirewallHelper;
using WindowsFirewallHelper.Addresses;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Drawing.Printing;
using Kutuphane.Kullanici_Denetimleri;
using JDHSoftware.Krypton.Toolkit.KryptonOutlookGrid;
using Newtonsoft.Json;

namespace Kutuphane
{
    public partial class AnaForm : KryptonForm
    {
        /// <summary>
        /// Add order sets docking: controls added last dock first, so panelFill must come first to
        /// fill what the status strip, trial panel and ribbon leave.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnaForm));
            menuAltBilgiCubugu = new StatusStrip();
            tsBilgilendirme = new ToolStripStatusLabel();
            menuAltBilgiCubuguAgPaylasimi = new ToolStripStatusLabel();
            tsBilgi = new ToolStripStatusLabel();
            tsSunucuLabel = new ToolStripStatusLabel();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            tsKullanici = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            tsToplam = new ToolStripStatusLabel();
            tsSecili = new ToolStripStatusLabel();
            tsIsFilterAppliedImage = new ToolStripStatusLabel();
            bilgiKutusu = new ToolTip(components);
            pnlDeneme = new Panel();
            btnLisansEtkinlestir = new Button();
            lblDeneme = new Label();
            pictureBox3 = new PictureBox();
            timer1 = new Timer(components);
            kryptonRibbonGroupButton9 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton8 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton7 = new KryptonRibbonGroupButton();
            kryptonContextMenuItems1 = new KryptonContextMenuItems();
            kryptonContextMenuItem1 = new KryptonContextMenuItem();
            kryptonContextMenuItems2 = new KryptonContextMenuItems();
            kryptonContextMenuItems3 = new KryptonContextMenuItems();
            kryptonContextMenuItems4 = new KryptonContextMenuItems();
            kryptonContextMenuCheckButton1 = new KryptonContextMenuCheckButton();
            kryptonContextMenuColorColumns1 = new KryptonContextMenuColorColumns();
            ctxRibbonKitap = new ContextMenuStrip(components);
            rbBtnKitapGoruntule = new ToolStripMenuItem();
            rbBtnKitapOkuyanlariGoster = new ToolStripMenuItem();
            toolStripMenuItem14 = new ToolStripSeparator();
            rbBtnKitapBarkodYazdir = new ToolStripMenuItem();
            ctxRibbonUye = new ContextMenuStrip(components);
            rbBtnUyeGoruntule = new ToolStripMenuItem();
            rbBtnUyeOkuduklariniGoster = new ToolStripMenuItem();
            ctxRibbonKopyala = new ContextMenuStrip(components);
            rbBtnSeciliSatirlariKopyala = new ToolStripMenuItem();
            rbBtnTumunuKopyala = new ToolStripMenuItem();
            kryptonManager1 = new KryptonManager(components);
            kryptonRibbonGroupLines1 = new KryptonRibbonGroupLines();
            kryptonRibbonGroupButton6 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton4 = new KryptonRibbonGroupButton();
            ctxRibbonInternetteAra = new ContextMenuStrip(components);
            kryptonRibbonTab1 = new KryptonRibbonTab();
            kryptonRibbonGroup1 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton1 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton2 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup2 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple2 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton3 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple18 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton36 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton37 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton44 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup3 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple3 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton5 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple19 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton45 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton46 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup4 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple4 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton12 = new KryptonRibbonGroupButton();
            kryptonRibbonTab2 = new KryptonRibbonTab();
            kryptonRibbonGroup5 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple5 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton13 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup6 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple6 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton16 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton17 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton14 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple7 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton18 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton19 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton20 = new KryptonRibbonGroupButton();
            kryptonRibbonTab3 = new KryptonRibbonTab();
            kryptonRibbonGroup7 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple8 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton15 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton21 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton22 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup8 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple9 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton23 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton24 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup9 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple10 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton26 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton27 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton28 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple11 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton29 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton30 = new KryptonRibbonGroupButton();
            kryptonRibbonTab4 = new KryptonRibbonTab();
            kryptonRibbonGroup10 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple12 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton25 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton31 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup11 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple13 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton32 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton33 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup12 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple14 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton34 = new KryptonRibbonGroupButton();
            kryptonRibbonTab5 = new KryptonRibbonTab();
            kryptonRibbonGroup13 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple15 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton35 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup14 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple16 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton38 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton39 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton40 = new KryptonRibbonGroupButton();
            kryptonRibbonGroup15 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple17 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupButton41 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton42 = new KryptonRibbonGroupButton();
            kryptonRibbonGroupButton43 = new KryptonRibbonGroupButton();
            ribbon = new KryptonRibbon();
            rbQATYazdir = new KryptonRibbonQATButton();
            rbQATBarkodYazdir = new KryptonRibbonQATButton();
            rbQATVeriAktar = new KryptonRibbonQATButton();
            rbContextYedekle = new KryptonContextMenuItem();
            rbContextGeriYukle = new KryptonContextMenuItem();
            kryptonContextMenuSeparator6 = new KryptonContextMenuSeparator();
            rbContextAyarlar = new KryptonContextMenuItem();
            rbContextGuncelleme = new KryptonContextMenuItem();
            kryptonContextMenuSeparator5 = new KryptonContextMenuSeparator();
            rbContextOturumuKapat = new KryptonContextMenuItem();
            rbContextTamamenKapat = new KryptonContextMenuItem();
            rbTabGiris = new KryptonRibbonTab();
            kryptonRibbonGroup16 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple20 = new KryptonRibbonGroupTriple();
            rbBtnUyeyeKitapVer = new KryptonRibbonGroupButton();
            rbBtnKitabiTeslimAl = new KryptonRibbonGroupButton();
            kryptonRibbonGroup17 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple21 = new KryptonRibbonGroupTriple();
            rbBtnKitap = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple22 = new KryptonRibbonGroupTriple();
            rbBtnYeniKitap = new KryptonRibbonGroupButton();
            rbBtnKitabiSil = new KryptonRibbonGroupButton();
            rbBtnInternetteAra = new KryptonRibbonGroupButton();
            kryptonRibbonGroup18 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple23 = new KryptonRibbonGroupTriple();
            rbBtnUye = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple24 = new KryptonRibbonGroupTriple();
            rbBtnYeniUye = new KryptonRibbonGroupButton();
            rbBtnUyeyiSil = new KryptonRibbonGroupButton();
            kryptonRibbonGroup19 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple25 = new KryptonRibbonGroupTriple();
            rbBtnKopyala = new KryptonRibbonGroupButton();
            rbTabAraclar = new KryptonRibbonTab();
            kryptonRibbonGroup22 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple29 = new KryptonRibbonGroupTriple();
            rbBtnAyarlar = new KryptonRibbonGroupButton();
            rbBtnLisans = new KryptonRibbonGroupButton();
            rbBtnGuncellemeleriDenetle = new KryptonRibbonGroupButton();
            kryptonRibbonGroup23 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple30 = new KryptonRibbonGroupTriple();
            rbBtnVeriAktarmaSihirbazi = new KryptonRibbonGroupButton();
            rbBtnBarkodYazdir = new KryptonRibbonGroupButton();
            kryptonRibbonGroup24 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple31 = new KryptonRibbonGroupTriple();
            rbBtnDuzenRaf = new KryptonRibbonGroupButton();
            rbBtnDuzenSinif = new KryptonRibbonGroupButton();
            rbBtnDuzenYayinevi = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple32 = new KryptonRibbonGroupTriple();
            rbBtnDuzenYazar = new KryptonRibbonGroupButton();
            rbBtnDuzenTur = new KryptonRibbonGroupButton();
            rbBtnKullanici = new KryptonRibbonGroupButton();
            kryptonRibbonGroup35 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple45 = new KryptonRibbonGroupTriple();
            rbBtnAgPaylasimi = new KryptonRibbonGroupButton();
            rbBtnSunucuBaslat = new KryptonRibbonGroupButton();
            kryptonRibbonTab6 = new KryptonRibbonTab();
            kryptonRibbonGroup34 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple41 = new KryptonRibbonGroupTriple();
            rbBtnNavigasyonuGizle = new KryptonRibbonGroupButton();
            rbBtnAltCubuguGizle = new KryptonRibbonGroupButton();
            rbBtnUstMenuyuGizle = new KryptonRibbonGroupButton();
            rbTabRapor = new KryptonRibbonTab();
            kryptonRibbonGroup20 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple26 = new KryptonRibbonGroupTriple();
            rbBtnYazdir = new KryptonRibbonGroupButton();
            kryptonRibbonGroup21 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple27 = new KryptonRibbonGroupTriple();
            rbBtnRaporExcel = new KryptonRibbonGroupButton();
            rbBtnRaporHTML = new KryptonRibbonGroupButton();
            rbBtnRaporTxt = new KryptonRibbonGroupButton();
            kryptonRibbonGroupTriple28 = new KryptonRibbonGroupTriple();
            rbBtnRaporJSON = new KryptonRibbonGroupButton();
            rbBtnRaporXML = new KryptonRibbonGroupButton();
            rbBtnRaporCSV = new KryptonRibbonGroupButton();
            rbTabVeritabani = new KryptonRibbonTab();
            kryptonRibbonGroup25 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple33 = new KryptonRibbonGroupTriple();
            rbBtnYedekle = new KryptonRibbonGroupButton();
            rbBtnGeriYukle = new KryptonRibbonGroupButton();
            kryptonRibbonGroup26 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple34 = new KryptonRibbonGroupTriple();
            rbBtnSunucuAyar = new KryptonRibbonGroupButton();
            rbBtnVeritabaniAyar = new KryptonRibbonGroupButton();
            kryptonRibbonGroup27 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple35 = new KryptonRibbonGroupTriple();
            rbBtnYedekKlasoruAc = new KryptonRibbonGroupButton();
            rbTabGelismisArama = new KryptonRibbonTab();
            kryptonRibbonGroup31 = new KryptonRibbonGroup();
            kryptonRibbonGroupLines2 = new KryptonRibbonGroupLines();
            kryptonRibbonGroupLabel1 = new KryptonRibbonGroupLabel();
            rbTxtArama = new KryptonRibbonGroupTextBox();
            kryptonRibbonGroupTriple39 = new KryptonRibbonGroupTriple();
            rbBtnHemenAra = new KryptonRibbonGroupButton();
            rbBtnAramayiTemizle = new KryptonRibbonGroupButton();
            kryptonRibbonGroup32 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple40 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupLabel2 = new KryptonRibbonGroupLabel();
            kryptonRibbonGroupLabel3 = new KryptonRibbonGroupLabel();
            kryptonRibbonGroupLabel4 = new KryptonRibbonGroupLabel();
            rbFilterGroup = new KryptonRibbonGroupTriple();
            rbCmbSutun = new KryptonRibbonGroupComboBox();
            rbCmbIslem = new KryptonRibbonGroupComboBox();
            kryptonRibbonGroupDateTimePicker1 = new KryptonRibbonGroupDateTimePicker();
            kryptonRibbonGroupTriple44 = new KryptonRibbonGroupTriple();
            kryptonRibbonGroupLabel5 = new KryptonRibbonGroupLabel();
            rbChkTersi = new KryptonRibbonGroupCheckBox();
            kryptonRibbonGroupLines3 = new KryptonRibbonGroupLines();
            rbRdbVe = new KryptonRibbonGroupRadioButton();
            rbRdbVeya = new KryptonRibbonGroupRadioButton();
            kryptonRibbonGroupTriple42 = new KryptonRibbonGroupTriple();
            rbBtnFiltreEkle = new KryptonRibbonGroupButton();
            rbBtnFiltreyiDuzenle = new KryptonRibbonGroupButton();
            rbBtnDuzenlemeyiIptalEt = new KryptonRibbonGroupButton();
            kryptonRibbonGroup33 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple43 = new KryptonRibbonGroupTriple();
            rbBtnFiltreleriTersineCevir = new KryptonRibbonGroupButton();
            rbBtnTumFiltreleriTemizle = new KryptonRibbonGroupButton();
            rbBtnFiltreListesiniGoster = new KryptonRibbonGroupButton();
            rbTabYardim = new KryptonRibbonTab();
            kryptonRibbonGroup28 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple36 = new KryptonRibbonGroupTriple();
            rbBtnGeriBildirim = new KryptonRibbonGroupButton();
            kryptonRibbonGroup29 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple37 = new KryptonRibbonGroupTriple();
            rbBtnKullanimKilavuzu = new KryptonRibbonGroupButton();
            rbBtnKullanimVideolari = new KryptonRibbonGroupButton();
            rbBtnKlavyeKisayollari = new KryptonRibbonGroupButton();
            kryptonRibbonGroup30 = new KryptonRibbonGroup();
            kryptonRibbonGroupTriple38 = new KryptonRibbonGroupTriple();
            rbBtnKullanimKosullari = new KryptonRibbonGroupButton();
            rbBtnGizlilikSozlesmesi = new KryptonRibbonGroupButton();
            rbBtnHakkinda = new KryptonRibbonGroupButton();
            panelFill = new KryptonPanel();
            OutlookGrid = new Kutuphane.DataGridViewSettings.DataGridOutlook();
            BosDataGrid = new Kutuphane.Kullanici_Denetimleri.uiBosDatagrid();
            splitter1 = new Splitter();
            Navigator = new KryptonNavigator();
            PageNavigation = new KryptonPage();
            btnNavYeniListeOner = new KryptonButton();
            btnNavListe10 = new KryptonCheckButton();
            btnNavListe9 = new KryptonCheckButton();
            btnNavListe8 = new KryptonCheckButton();
            btnNavListe7 = new KryptonCheckButton();
            btnNavListe6 = new KryptonCheckButton();
            btnNavListe5 = new KryptonCheckButton();
            btnNavListe4 = new KryptonCheckButton();
            btnNavListe3 = new KryptonCheckButton();
            btnNavListe2 = new KryptonCheckButton();
            btnNavListe1 = new KryptonCheckButton();
            label4 = new Label();
            btnNavUyeler = new KryptonCheckButton();
            btnNavKitaplar = new KryptonCheckButton();
            btnNavIslemler = new KryptonCheckButton();
            label3 = new Label();
            PageFilters = new KryptonPage();
            navLstFilter = new ListView();
            filterImageList = new ImageList(components);
            label5 = new Label();
            ctxFilter = new KryptonContextMenu();
            kryptonContextMenuItems12 = new KryptonContextMenuItems();
            kryptonContextMenuItem9 = new KryptonContextMenuItem();
            kryptonContextMenuHeading1 = new KryptonContextMenuHeading();
            kryptonContextMenuItems8 = new KryptonContextMenuItems();
            kryptonContextMenuItem4 = new KryptonContextMenuItem();
            kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            kryptonContextMenuItem5 = new KryptonContextMenuItem();
            kryptonContextMenuItem6 = new KryptonContextMenuItem();
            kryptonContextMenuSeparator3 = new KryptonContextMenuSeparator();
            kryptonContextMenuItem7 = new KryptonContextMenuItem();
            kryptonContextMenuItem8 = new KryptonContextMenuItem();
            kryptonContextMenuHeading2 = new KryptonContextMenuHeading();
            kryptonContextMenuItems7 = new KryptonContextMenuItems();
            kryptonContextMenuItem2 = new KryptonContextMenuItem();
            kryptonContextMenuSeparator4 = new KryptonContextMenuSeparator();
            kryptonContextMenuItem3 = new KryptonContextMenuItem();
            NavCheckSet = new KryptonCheckSet(components);
            kryptonContextMenuItems5 = new KryptonContextMenuItems();
            kryptonContextMenuItems6 = new KryptonContextMenuItems();
            kryptonContextMenuItems9 = new KryptonContextMenuItems();
            kryptonContextMenuItems10 = new KryptonContextMenuItems();
            kryptonContextMenuItems11 = new KryptonContextMenuItems();
            kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            kryptonRibbonGroupComboBox1 = new KryptonRibbonGroupComboBox();
            menuAltBilgiCubugu.SuspendLayout();
            pnlDeneme.SuspendLayout();
            ((ISupportInitialize)(pictureBox3)).BeginInit();
            ctxRibbonKitap.SuspendLayout();
            ctxRibbonUye.SuspendLayout();
            ctxRibbonKopyala.SuspendLayout();
            ((ISupportInitialize)(ribbon)).BeginInit();
            ((ISupportInitialize)(panelFill)).BeginInit();
            panelFill.SuspendLayout();
            ((ISupportInitialize)(Navigator)).BeginInit();
            Navigator.SuspendLayout();
            ((ISupportInitialize)(PageNavigation)).BeginInit();
            PageNavigation.SuspendLayout();
            ((ISupportInitialize)(PageFilters)).BeginInit();
            PageFilters.SuspendLayout();
            ((ISupportInitialize)(NavCheckSet)).BeginInit();
            SuspendLayout();
            // 
            // menuAltBilgiCubugu
            // 
            menuAltBilgiCubugu.Items.AddRange(new ToolStripItem[] {
            tsBilgilendirme,
            menuAltBilgiCubuguAgPaylasimi,
            tsBilgi,
            tsSunucuLabel,
            toolStripStatusLabel1,
            tsKullanici,
            toolStripStatusLabel2,
            tsToplam,
            tsSecili,
            tsIsFilterAppliedImage});
            menuAltBilgiCubugu.Location = new Point(0, 757);
            menuAltBilgiCubugu.Name = "menuAltBilgiCubugu";
            menuAltBilgiCubugu.Size = new Size(1260, 24);
            menuAltBilgiCubugu.TabIndex = 6;
            menuAltBilgiCubugu.Text = "bilgiCubugu";
            // 
            // tsBilgilendirme
            // 
            tsBilgilendirme.BackColor = SystemColors.Control;
            tsBilgilendirme.Name = "tsBilgilendirme";
            tsBilgilendirme.Size = new Size(0, 19);
            // 
            // menuAltBilgiCubuguAgPaylasimi
            // 
            menuAltBilgiCubuguAgPaylasimi.Name = "menuAltBilgiCubuguAgPaylasimi";
            menuAltBilgiCubuguAgPaylasimi.Size = new Size(0, 19);
            // 
            // tsBilgi
            // 
            tsBilgi.BackColor = SystemColors.Control;
            tsBilgi.Name = "tsBilgi";
            tsBilgi.Size = new Size(0, 19);
            // 
            // tsSunucuLabel
            // 
            tsSunucuLabel.BackColor = SystemColors.Control;
            tsSunucuLabel.Font = new Font("Segoe UI", 8F, FontStyle.Bold);
            tsSunucuLabel.ForeColor = Color.Green;
            tsSunucuLabel.Name = "tsSunucuLabel";
            tsSunucuLabel.Size = new Size(53, 19);
            tsSunucuLabel.Text = "SUNUCU";
            tsSunucuLabel.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.BackColor = SystemColors.Control;
            toolStripStatusLabel1.Font = new Font("Segoe UI", 10F);
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new Size(1070, 19);
            toolStripStatusLabel1.Spring = true;
            // 
            // tsKullanici
            // 
            tsKullanici.BackColor = SystemColors.Control;
            tsKullanici.Font = new Font("Segoe UI", 10F);
            tsKullanici.Name = "tsKullanici";
            tsKullanici.Size = new Size(61, 19);
            tsKullanici.Text = "Kullanıcı:";
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BackColor = SystemColors.Control;
            toolStripStatusLabel2.Font = new Font("Segoe UI", 10F);
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(13, 19);
            toolStripStatusLabel2.Text = " ";
            // 
            // tsToplam
            // 
            tsToplam.BackColor = SystemColors.Control;
            tsToplam.Font = new Font("Segoe UI", 10F);
            tsToplam.Name = "tsToplam";
            tsToplam.Size = new Size(60, 19);
            tsToplam.Text = "Toplam: ";
            // 
            // tsSecili
            // 
            tsSecili.BackColor = SystemColors.Control;
            tsSecili.Font = new Font("Segoe UI", 10F);
            tsSecili.Name = "tsSecili";
            tsSecili.Size = new Size(41, 19);
            tsSecili.Text = "Seçili:";
            // 
            // tsIsFilterAppliedImage
            // 
            tsIsFilterAppliedImage.BackColor = Color.Transparent;
            tsIsFilterAppliedImage.DoubleClickEnabled = true;
            tsIsFilterAppliedImage.ForeColor = Color.Green;
            tsIsFilterAppliedImage.Name = "tsIsFilterAppliedImage";
            tsIsFilterAppliedImage.Size = new Size(0, 19);
            tsIsFilterAppliedImage.TextImageRelation = TextImageRelation.TextBeforeImage;
            tsIsFilterAppliedImage.ToolTipText = "Tek tıklayıp bu sayfadaki filtreleri devre dışı bırakabilir veya aktifleştirebilirsiniz. Çift tıklayıp filtrelerinizi temizleyebilirsiniz.";
            // 
            // pnlDeneme
            // 
            pnlDeneme.BackColor = Color.Orange;
            pnlDeneme.Controls.Add(btnLisansEtkinlestir);
            pnlDeneme.Controls.Add(lblDeneme);
            pnlDeneme.Controls.Add(pictureBox3);
            pnlDeneme.Dock = DockStyle.Bottom;
            pnlDeneme.Location = new Point(0, 723);
            pnlDeneme.Name = "pnlDeneme";
            pnlDeneme.Size = new Size(1260, 34);
            pnlDeneme.TabIndex = 118;
            pnlDeneme.Visible = false;
            // 
            // btnLisansEtkinlestir
            // 
            btnLisansEtkinlestir.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnLisansEtkinlestir.BackColor = Color.Gold;
            btnLisansEtkinlestir.FlatStyle = FlatStyle.Flat;
            btnLisansEtkinlestir.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            btnLisansEtkinlestir.Location = new Point(1124, 3);
            btnLisansEtkinlestir.Name = "btnLisansEtkinlestir";
            btnLisansEtkinlestir.Size = new Size(133, 27);
            btnLisansEtkinlestir.TabIndex = 118;
            btnLisansEtkinlestir.Text = "Etkinleştir";
            btnLisansEtkinlestir.UseVisualStyleBackColor = false;
            // 
            // lblDeneme
            // 
            lblDeneme.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblDeneme.Font = new Font("Arial", 10F);
            lblDeneme.ForeColor = Color.Black;
            lblDeneme.Location = new Point(37, 0);
            lblDeneme.Name = "lblDeneme";
            lblDeneme.Size = new Size(1081, 34);
            lblDeneme.TabIndex = 0;
            lblDeneme.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBox3
            // 
            pictureBox3.Dock = DockStyle.Left;
            pictureBox3.Image = Properties.Resources._299112___shield_warning;
            pictureBox3.Location = new Point(0, 0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(37, 34);
            pictureBox3.TabIndex = 2;
            pictureBox3.TabStop = false;
            // 
            // timer1
            // 
            timer1.Interval = 150;
            // 
            // kryptonRibbonGroupButton7
            // 
            kryptonRibbonGroupButton7.ButtonType = GroupButtonType.Split;
            kryptonRibbonGroupButton7.TextLine1 = "İnternette Ara";
            // 
            // kryptonContextMenuItem1
            // 
            kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // kryptonContextMenuCheckButton1
            // 
            kryptonContextMenuCheckButton1.Text = "CheckButton";
            // 
            // ctxRibbonKitap
            // 
            ctxRibbonKitap.Font = new Font("Segoe UI", 9F);
            ctxRibbonKitap.Items.AddRange(new ToolStripItem[] {
            rbBtnKitapGoruntule,
            rbBtnKitapOkuyanlariGoster,
            toolStripMenuItem14,
            rbBtnKitapBarkodYazdir});
            ctxRibbonKitap.Name = "ctxRibbonKitap";
            ctxRibbonKitap.Size = new Size(199, 76);
            // 
            // rbBtnKitapGoruntule
            // 
            rbBtnKitapGoruntule.Name = "rbBtnKitapGoruntule";
            rbBtnKitapGoruntule.Size = new Size(198, 22);
            rbBtnKitapGoruntule.Text = "Görüntüle veya düzenle";
            // 
            // rbBtnKitapOkuyanlariGoster
            // 
            rbBtnKitapOkuyanlariGoster.Name = "rbBtnKitapOkuyanlariGoster";
            rbBtnKitapOkuyanlariGoster.Size = new Size(198, 22);
            rbBtnKitapOkuyanlariGoster.Text = "Okuyan üyeleri göster";
            // 
            // toolStripMenuItem14
            // 
            toolStripMenuItem14.Name = "toolStripMenuItem14";
            toolStripMenuItem14.Size = new Size(195, 6);
            // 
            // rbBtnKitapBarkodYazdir
            // 
            rbBtnKitapBarkodYazdir.Name = "rbBtnKitapBarkodYazdir";
            rbBtnKitapBarkodYazdir.Size = new Size(198, 22);
            rbBtnKitapBarkodYazdir.Text = "Barkod yazdır";
            // 
            // ctxRibbonUye
            // 
            ctxRibbonUye.Font = new Font("Segoe UI", 9F);
            ctxRibbonUye.Items.AddRange(new ToolStripItem[] {
            rbBtnUyeGoruntule,
            rbBtnUyeOkuduklariniGoster});
            ctxRibbonUye.Name = "ctxRibbonKitap";
            ctxRibbonUye.Size = new Size(206, 48);
            // 
            // rbBtnUyeGoruntule
            // 
            rbBtnUyeGoruntule.Name = "rbBtnUyeGoruntule";
            rbBtnUyeGoruntule.Size = new Size(205, 22);
            rbBtnUyeGoruntule.Text = "Görüntüle veya düzenle";
            // 
            // rbBtnUyeOkuduklariniGoster
            // 
            rbBtnUyeOkuduklariniGoster.Name = "rbBtnUyeOkuduklariniGoster";
            rbBtnUyeOkuduklariniGoster.Size = new Size(205, 22);
            rbBtnUyeOkuduklariniGoster.Text = "Okuduğu kitapları göster";
            // 
            // ctxRibbonKopyala
            // 
            ctxRibbonKopyala.Font = new Font("Segoe UI", 9F);
            ctxRibbonKopyala.Items.AddRange(new ToolStripItem[] {
            rbBtnSeciliSatirlariKopyala,
            rbBtnTumunuKopyala});
            ctxRibbonKopyala.Name = "ctxRibbonKitap";
            ctxRibbonKopyala.Size = new Size(187, 48);
            // 
            // rbBtnSeciliSatirlariKopyala
            // 
            rbBtnSeciliSatirlariKopyala.Name = "rbBtnSeciliSatirlariKopyala";
            rbBtnSeciliSatirlariKopyala.Size = new Size(186, 22);
            rbBtnSeciliSatirlariKopyala.Text = "Seçili satırları kopyala";
            // 
            // rbBtnTumunuKopyala
            // 
            rbBtnTumunuKopyala.Name = "rbBtnTumunuKopyala";
            rbBtnTumunuKopyala.Size = new Size(186, 22);
            rbBtnTumunuKopyala.Text = "Tümünü kopyala";
            // 
            // kryptonManager1
            // 
            kryptonManager1.GlobalPaletteMode = PaletteModeManager.Office2013;
            kryptonManager1.GlobalStrings.Abort = "İptal";
            kryptonManager1.GlobalStrings.Cancel = "İptal";
            kryptonManager1.GlobalStrings.Close = "Kapat";
            kryptonManager1.GlobalStrings.Ignore = "Önemseme";
            kryptonManager1.GlobalStrings.No = "Hayır";
            kryptonManager1.GlobalStrings.OK = "Tamam";
            kryptonManager1.GlobalStrings.Retry = "Yeniden Dene";
            kryptonManager1.GlobalStrings.Today = "Bugün";
            kryptonManager1.GlobalStrings.Yes = "Evet";
            // 
            // kryptonRibbonGroupLines1
            // 
            kryptonRibbonGroupLines1.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton6,
            kryptonRibbonGroupButton4});
            // 
            // kryptonRibbonGroupButton6
            // 
            kryptonRibbonGroupButton6.TextLine1 = "Yeni Kitap";
            // 
            // kryptonRibbonGroupButton4
            // 
            kryptonRibbonGroupButton4.TextLine1 = "Kitabı Sil";
            // 
            // ctxRibbonInternetteAra
            // 
            ctxRibbonInternetteAra.Font = new Font("Segoe UI", 9F);
            ctxRibbonInternetteAra.Name = "ctxRibbonKitap";
            ctxRibbonInternetteAra.Size = new Size(61, 4);
            // 
            // kryptonRibbonTab1
            // 
            kryptonRibbonTab1.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup1,
            kryptonRibbonGroup2,
            kryptonRibbonGroup3,
            kryptonRibbonGroup4});
            kryptonRibbonTab1.KeyTip = "G";
            kryptonRibbonTab1.Text = "Giriş";
            // 
            // kryptonRibbonGroup1
            // 
            kryptonRibbonGroup1.DialogBoxLauncher = false;
            kryptonRibbonGroup1.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple1});
            kryptonRibbonGroup1.TextLine1 = "Emanet";
            // 
            // kryptonRibbonGroupTriple1
            // 
            kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton1,
            kryptonRibbonGroupButton2});
            // 
            // kryptonRibbonGroupButton1
            // 
            kryptonRibbonGroupButton1.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton1.ImageLarge")));
            kryptonRibbonGroupButton1.KeyTip = "V";
            kryptonRibbonGroupButton1.TextLine1 = "Üyeye";
            kryptonRibbonGroupButton1.TextLine2 = "Kitap Ver";
            // 
            // kryptonRibbonGroupButton2
            // 
            kryptonRibbonGroupButton2.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton2.ImageLarge")));
            kryptonRibbonGroupButton2.KeyTip = "A";
            kryptonRibbonGroupButton2.TextLine1 = "Kitabı";
            kryptonRibbonGroupButton2.TextLine2 = "Teslim Al";
            // 
            // kryptonRibbonGroup2
            // 
            kryptonRibbonGroup2.DialogBoxLauncher = false;
            kryptonRibbonGroup2.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple2,
            kryptonRibbonGroupTriple18});
            kryptonRibbonGroup2.TextLine1 = "Kitap";
            // 
            // kryptonRibbonGroupTriple2
            // 
            kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton3});
            // 
            // kryptonRibbonGroupButton3
            // 
            kryptonRibbonGroupButton3.ButtonType = GroupButtonType.Split;
            kryptonRibbonGroupButton3.ContextMenuStrip = ctxRibbonKitap;
            kryptonRibbonGroupButton3.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton3.ImageLarge")));
            kryptonRibbonGroupButton3.TextLine1 = "Kitap";
            // 
            // kryptonRibbonGroupTriple18
            // 
            kryptonRibbonGroupTriple18.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton36,
            kryptonRibbonGroupButton37,
            kryptonRibbonGroupButton44});
            kryptonRibbonGroupTriple18.MaximumSize = GroupItemSize.Medium;
            // 
            // kryptonRibbonGroupButton36
            // 
            kryptonRibbonGroupButton36.ImageSmall = ((Image)(resources.GetObject("kryptonRibbonGroupButton36.ImageSmall")));
            kryptonRibbonGroupButton36.TextLine1 = "Yeni Kitap";
            // 
            // kryptonRibbonGroupButton37
            // 
            kryptonRibbonGroupButton37.ImageSmall = ((Image)(resources.GetObject("kryptonRibbonGroupButton37.ImageSmall")));
            kryptonRibbonGroupButton37.TextLine1 = "Kitabı Sil";
            // 
            // kryptonRibbonGroupButton44
            // 
            kryptonRibbonGroupButton44.ButtonType = GroupButtonType.DropDown;
            kryptonRibbonGroupButton44.ContextMenuStrip = ctxRibbonInternetteAra;
            kryptonRibbonGroupButton44.ImageSmall = Properties.Resources._285647___globe;
            kryptonRibbonGroupButton44.TextLine1 = "İnternette Ara";
            // 
            // kryptonRibbonGroup3
            // 
            kryptonRibbonGroup3.DialogBoxLauncher = false;
            kryptonRibbonGroup3.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple3,
            kryptonRibbonGroupTriple19});
            kryptonRibbonGroup3.TextLine1 = " Üye";
            // 
            // kryptonRibbonGroupTriple3
            // 
            kryptonRibbonGroupTriple3.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton5});
            // 
            // kryptonRibbonGroupButton5
            // 
            kryptonRibbonGroupButton5.ButtonType = GroupButtonType.Split;
            kryptonRibbonGroupButton5.ContextMenuStrip = ctxRibbonUye;
            kryptonRibbonGroupButton5.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton5.ImageLarge")));
            kryptonRibbonGroupButton5.TextLine1 = "Üye";
            // 
            // kryptonRibbonGroupTriple19
            // 
            kryptonRibbonGroupTriple19.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton45,
            kryptonRibbonGroupButton46});
            kryptonRibbonGroupTriple19.MaximumSize = GroupItemSize.Medium;
            // 
            // kryptonRibbonGroupButton45
            // 
            kryptonRibbonGroupButton45.ImageSmall = ((Image)(resources.GetObject("kryptonRibbonGroupButton45.ImageSmall")));
            kryptonRibbonGroupButton45.TextLine1 = "Yeni Üye";
            // 
            // kryptonRibbonGroupButton46
            // 
            kryptonRibbonGroupButton46.ImageSmall = ((Image)(resources.GetObject("kryptonRibbonGroupButton46.ImageSmall")));
            kryptonRibbonGroupButton46.TextLine1 = "Üyeyi Sil";
            // 
            // kryptonRibbonGroup4
            // 
            kryptonRibbonGroup4.DialogBoxLauncher = false;
            kryptonRibbonGroup4.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple4});
            kryptonRibbonGroup4.TextLine1 = "Kopyala";
            // 
            // kryptonRibbonGroupTriple4
            // 
            kryptonRibbonGroupTriple4.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton12});
            // 
            // kryptonRibbonGroupButton12
            // 
            kryptonRibbonGroupButton12.ButtonType = GroupButtonType.Split;
            kryptonRibbonGroupButton12.ContextMenuStrip = ctxRibbonKopyala;
            kryptonRibbonGroupButton12.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton12.ImageLarge")));
            kryptonRibbonGroupButton12.TextLine1 = "Kopyala";
            // 
            // kryptonRibbonTab2
            // 
            kryptonRibbonTab2.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup5,
            kryptonRibbonGroup6});
            kryptonRibbonTab2.KeyTip = "R";
            kryptonRibbonTab2.Text = "Rapor";
            // 
            // kryptonRibbonGroup5
            // 
            kryptonRibbonGroup5.DialogBoxLauncher = false;
            kryptonRibbonGroup5.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple5});
            kryptonRibbonGroup5.TextLine1 = "Yazdır";
            // 
            // kryptonRibbonGroupTriple5
            // 
            kryptonRibbonGroupTriple5.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton13});
            // 
            // kryptonRibbonGroupButton13
            // 
            kryptonRibbonGroupButton13.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton13.ImageLarge")));
            kryptonRibbonGroupButton13.TextLine1 = "Yazdır";
            // 
            // kryptonRibbonGroup6
            // 
            kryptonRibbonGroup6.DialogBoxLauncher = false;
            kryptonRibbonGroup6.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple6,
            kryptonRibbonGroupTriple7});
            kryptonRibbonGroup6.TextLine1 = "Dışa Aktar";
            // 
            // kryptonRibbonGroupTriple6
            // 
            kryptonRibbonGroupTriple6.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton16,
            kryptonRibbonGroupButton17,
            kryptonRibbonGroupButton14});
            // 
            // kryptonRibbonGroupButton16
            // 
            kryptonRibbonGroupButton16.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton16.ImageLarge")));
            kryptonRibbonGroupButton16.TextLine1 = "Excel";
            kryptonRibbonGroupButton16.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupButton17
            // 
            kryptonRibbonGroupButton17.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton17.ImageLarge")));
            kryptonRibbonGroupButton17.TextLine1 = "HTML";
            kryptonRibbonGroupButton17.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupButton14
            // 
            kryptonRibbonGroupButton14.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton14.ImageLarge")));
            kryptonRibbonGroupButton14.TextLine1 = "Metin";
            kryptonRibbonGroupButton14.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupTriple7
            // 
            kryptonRibbonGroupTriple7.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton18,
            kryptonRibbonGroupButton19,
            kryptonRibbonGroupButton20});
            // 
            // kryptonRibbonGroupButton18
            // 
            kryptonRibbonGroupButton18.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton18.ImageLarge")));
            kryptonRibbonGroupButton18.TextLine1 = "Json";
            kryptonRibbonGroupButton18.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupButton19
            // 
            kryptonRibbonGroupButton19.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton19.ImageLarge")));
            kryptonRibbonGroupButton19.TextLine1 = "XML";
            kryptonRibbonGroupButton19.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupButton20
            // 
            kryptonRibbonGroupButton20.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton20.ImageLarge")));
            kryptonRibbonGroupButton20.TextLine1 = "CSV";
            kryptonRibbonGroupButton20.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonTab3
            // 
            kryptonRibbonTab3.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup7,
            kryptonRibbonGroup8,
            kryptonRibbonGroup9});
            kryptonRibbonTab3.KeyTip = "A";
            kryptonRibbonTab3.Text = "Araçlar";
            // 
            // kryptonRibbonGroup7
            // 
            kryptonRibbonGroup7.DialogBoxLauncher = false;
            kryptonRibbonGroup7.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple8});
            kryptonRibbonGroup7.TextLine1 = "Kütüphane Programı";
            // 
            // kryptonRibbonGroupTriple8
            // 
            kryptonRibbonGroupTriple8.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton15,
            kryptonRibbonGroupButton21,
            kryptonRibbonGroupButton22});
            // 
            // kryptonRibbonGroupButton15
            // 
            kryptonRibbonGroupButton15.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton15.ImageLarge")));
            kryptonRibbonGroupButton15.TextLine1 = "Ayarlar";
            // 
            // kryptonRibbonGroupButton21
            // 
            kryptonRibbonGroupButton21.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton21.ImageLarge")));
            kryptonRibbonGroupButton21.TextLine1 = "Lisans";
            // 
            // kryptonRibbonGroupButton22
            // 
            kryptonRibbonGroupButton22.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton22.ImageLarge")));
            kryptonRibbonGroupButton22.TextLine1 = "Güncellemeleri";
            kryptonRibbonGroupButton22.TextLine2 = "Denetle";
            // 
            // kryptonRibbonGroup8
            // 
            kryptonRibbonGroup8.DialogBoxLauncher = false;
            kryptonRibbonGroup8.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple9});
            kryptonRibbonGroup8.TextLine1 = "Veri";
            // 
            // kryptonRibbonGroupTriple9
            // 
            kryptonRibbonGroupTriple9.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton23,
            kryptonRibbonGroupButton24});
            // 
            // kryptonRibbonGroupButton23
            // 
            kryptonRibbonGroupButton23.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton23.ImageLarge")));
            kryptonRibbonGroupButton23.TextLine1 = "Veri Aktarma";
            kryptonRibbonGroupButton23.TextLine2 = "Sihirbazı";
            // 
            // kryptonRibbonGroupButton24
            // 
            kryptonRibbonGroupButton24.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton24.ImageLarge")));
            kryptonRibbonGroupButton24.TextLine1 = "Barkod";
            kryptonRibbonGroupButton24.TextLine2 = "Yazdır";
            // 
            // kryptonRibbonGroup9
            // 
            kryptonRibbonGroup9.DialogBoxLauncher = false;
            kryptonRibbonGroup9.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple10,
            kryptonRibbonGroupTriple11});
            kryptonRibbonGroup9.TextLine1 = "Düzen";
            // 
            // kryptonRibbonGroupTriple10
            // 
            kryptonRibbonGroupTriple10.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton26,
            kryptonRibbonGroupButton27,
            kryptonRibbonGroupButton28});
            // 
            // kryptonRibbonGroupButton26
            // 
            kryptonRibbonGroupButton26.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton26.ImageLarge")));
            kryptonRibbonGroupButton26.TextLine1 = "Raf ve";
            kryptonRibbonGroupButton26.TextLine2 = "Dolap";
            // 
            // kryptonRibbonGroupButton27
            // 
            kryptonRibbonGroupButton27.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton27.ImageLarge")));
            kryptonRibbonGroupButton27.TextLine1 = "Sınıf";
            // 
            // kryptonRibbonGroupButton28
            // 
            kryptonRibbonGroupButton28.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton28.ImageLarge")));
            kryptonRibbonGroupButton28.TextLine1 = "Yayınevi";
            // 
            // kryptonRibbonGroupTriple11
            // 
            kryptonRibbonGroupTriple11.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton29,
            kryptonRibbonGroupButton30});
            // 
            // kryptonRibbonGroupButton29
            // 
            kryptonRibbonGroupButton29.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton29.ImageLarge")));
            kryptonRibbonGroupButton29.TextLine1 = "Yazar";
            // 
            // kryptonRibbonGroupButton30
            // 
            kryptonRibbonGroupButton30.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton30.ImageLarge")));
            kryptonRibbonGroupButton30.TextLine1 = "Kitap";
            kryptonRibbonGroupButton30.TextLine2 = "Türü";
            // 
            // kryptonRibbonTab4
            // 
            kryptonRibbonTab4.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup10,
            kryptonRibbonGroup11,
            kryptonRibbonGroup12});
            kryptonRibbonTab4.KeyTip = "V";
            kryptonRibbonTab4.Text = "Veritabanı";
            // 
            // kryptonRibbonGroup10
            // 
            kryptonRibbonGroup10.DialogBoxLauncher = false;
            kryptonRibbonGroup10.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple12});
            kryptonRibbonGroup10.TextLine1 = "Yedekler";
            // 
            // kryptonRibbonGroupTriple12
            // 
            kryptonRibbonGroupTriple12.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton25,
            kryptonRibbonGroupButton31});
            // 
            // kryptonRibbonGroupButton25
            // 
            kryptonRibbonGroupButton25.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton25.ImageLarge")));
            kryptonRibbonGroupButton25.TextLine1 = "Yedekle";
            // 
            // kryptonRibbonGroupButton31
            // 
            kryptonRibbonGroupButton31.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton31.ImageLarge")));
            kryptonRibbonGroupButton31.TextLine1 = "Geri";
            kryptonRibbonGroupButton31.TextLine2 = "Yükle";
            // 
            // kryptonRibbonGroup11
            // 
            kryptonRibbonGroup11.DialogBoxLauncher = false;
            kryptonRibbonGroup11.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple13});
            kryptonRibbonGroup11.TextLine1 = "Veri Ayarları";
            // 
            // kryptonRibbonGroupTriple13
            // 
            kryptonRibbonGroupTriple13.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton32,
            kryptonRibbonGroupButton33});
            // 
            // kryptonRibbonGroupButton32
            // 
            kryptonRibbonGroupButton32.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton32.ImageLarge")));
            kryptonRibbonGroupButton32.TextLine1 = "Sunucu - Paylaşım";
            kryptonRibbonGroupButton32.TextLine2 = "Ayarları";
            // 
            // kryptonRibbonGroupButton33
            // 
            kryptonRibbonGroupButton33.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton33.ImageLarge")));
            kryptonRibbonGroupButton33.TextLine1 = "Veritabanı";
            kryptonRibbonGroupButton33.TextLine2 = "Ayarları";
            // 
            // kryptonRibbonGroup12
            // 
            kryptonRibbonGroup12.DialogBoxLauncher = false;
            kryptonRibbonGroup12.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple14});
            kryptonRibbonGroup12.TextLine1 = "Klasör";
            // 
            // kryptonRibbonGroupTriple14
            // 
            kryptonRibbonGroupTriple14.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton34});
            // 
            // kryptonRibbonGroupButton34
            // 
            kryptonRibbonGroupButton34.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton34.ImageLarge")));
            kryptonRibbonGroupButton34.TextLine1 = "Yedek";
            kryptonRibbonGroupButton34.TextLine2 = "Klasörünü Aç";
            // 
            // kryptonRibbonTab5
            // 
            kryptonRibbonTab5.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup13,
            kryptonRibbonGroup14,
            kryptonRibbonGroup15});
            kryptonRibbonTab5.KeyTip = "Y";
            kryptonRibbonTab5.Text = "Yardım";
            // 
            // kryptonRibbonGroup13
            // 
            kryptonRibbonGroup13.DialogBoxLauncher = false;
            kryptonRibbonGroup13.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple15});
            kryptonRibbonGroup13.TextLine1 = "Yardım";
            // 
            // kryptonRibbonGroupTriple15
            // 
            kryptonRibbonGroupTriple15.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton35});
            // 
            // kryptonRibbonGroupButton35
            // 
            kryptonRibbonGroupButton35.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton35.ImageLarge")));
            kryptonRibbonGroupButton35.TextLine1 = "Geri Bildirim";
            kryptonRibbonGroupButton35.TextLine2 = "Gönder";
            // 
            // kryptonRibbonGroup14
            // 
            kryptonRibbonGroup14.DialogBoxLauncher = false;
            kryptonRibbonGroup14.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple16});
            kryptonRibbonGroup14.TextLine1 = "Kullanım";
            // 
            // kryptonRibbonGroupTriple16
            // 
            kryptonRibbonGroupTriple16.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton38,
            kryptonRibbonGroupButton39,
            kryptonRibbonGroupButton40});
            // 
            // kryptonRibbonGroupButton38
            // 
            kryptonRibbonGroupButton38.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton38.ImageLarge")));
            kryptonRibbonGroupButton38.TextLine1 = "Kullanım";
            kryptonRibbonGroupButton38.TextLine2 = "Kılavuzu";
            // 
            // kryptonRibbonGroupButton39
            // 
            kryptonRibbonGroupButton39.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton39.ImageLarge")));
            kryptonRibbonGroupButton39.TextLine1 = "Kullanım";
            kryptonRibbonGroupButton39.TextLine2 = "Videoları";
            // 
            // kryptonRibbonGroupButton40
            // 
            kryptonRibbonGroupButton40.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton40.ImageLarge")));
            kryptonRibbonGroupButton40.TextLine1 = "Klavye";
            kryptonRibbonGroupButton40.TextLine2 = "Kısayolları";
            // 
            // kryptonRibbonGroup15
            // 
            kryptonRibbonGroup15.DialogBoxLauncher = false;
            kryptonRibbonGroup15.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple17});
            kryptonRibbonGroup15.TextLine1 = "Hakkında";
            // 
            // kryptonRibbonGroupTriple17
            // 
            kryptonRibbonGroupTriple17.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupButton41,
            kryptonRibbonGroupButton42,
            kryptonRibbonGroupButton43});
            // 
            // kryptonRibbonGroupButton41
            // 
            kryptonRibbonGroupButton41.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton41.ImageLarge")));
            kryptonRibbonGroupButton41.TextLine1 = "Kullanım";
            kryptonRibbonGroupButton41.TextLine2 = "Koşulları";
            // 
            // kryptonRibbonGroupButton42
            // 
            kryptonRibbonGroupButton42.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton42.ImageLarge")));
            kryptonRibbonGroupButton42.TextLine1 = "Gizlilik";
            kryptonRibbonGroupButton42.TextLine2 = "Sözleşmesi";
            // 
            // kryptonRibbonGroupButton43
            // 
            kryptonRibbonGroupButton43.ImageLarge = ((Image)(resources.GetObject("kryptonRibbonGroupButton43.ImageLarge")));
            kryptonRibbonGroupButton43.TextLine1 = "Hakkında";
            // 
            // ribbon
            // 
            ribbon.InDesignHelperMode = true;
            ribbon.Name = "ribbon";
            ribbon.PaletteMode = PaletteMode.Office2013;
            ribbon.QATButtons.AddRange(new Component[] {
            rbQATYazdir,
            rbQATBarkodYazdir,
            rbQATVeriAktar});
            ribbon.RibbonAppButton.AppButtonBaseColorDark = Color.FromArgb(0, 132, 177);
            ribbon.RibbonAppButton.AppButtonBaseColorLight = Color.FromArgb(23, 143, 184);
            ribbon.RibbonAppButton.AppButtonMenuItems.AddRange(new KryptonContextMenuItemBase[] {
            rbContextYedekle,
            rbContextGeriYukle,
            kryptonContextMenuSeparator6,
            rbContextAyarlar,
            rbContextGuncelleme,
            kryptonContextMenuSeparator5,
            rbContextOturumuKapat,
            rbContextTamamenKapat});
            ribbon.RibbonAppButton.AppButtonShowRecentDocs = false;
            ribbon.RibbonAppButton.AppButtonText = "Dosya";
            ribbon.RibbonStrings.AppButtonKeyTip = "D";
            ribbon.RibbonStrings.CustomizeQuickAccessToolbar = "Hızlı Erişim Çubuğunu Özelleştir";
            ribbon.RibbonStrings.Minimize = "Şe&ridi küçült";
            ribbon.RibbonStrings.MoreColors = "&Daha Fazla Renk...";
            ribbon.RibbonStrings.NoColor = "&Renk Yok";
            ribbon.RibbonStrings.RecentColors = "Son Renkler";
            ribbon.RibbonStrings.RecentDocuments = "Son Dosyalar";
            ribbon.RibbonStrings.ShowAboveRibbon = "&Şeridin Üstünde Göster";
            ribbon.RibbonStrings.ShowBelowRibbon = "&Şeridin Altında Göster";
            ribbon.RibbonStrings.ShowQATAboveRibbon = "&Hızlı Erişim Çubuğunu Şeridin Üstünde Göster";
            ribbon.RibbonStrings.ShowQATBelowRibbon = "&Hızlı Erişim Çubuğunu Şeridin Altında Göster";
            ribbon.RibbonStrings.StandardColors = "Standart Renkler";
            ribbon.RibbonStrings.ThemeColors = "Tema Renkleri";
            ribbon.RibbonTabs.AddRange(new KryptonRibbonTab[] {
            rbTabGiris,
            rbTabAraclar,
            kryptonRibbonTab6,
            rbTabRapor,
            rbTabVeritabani,
            rbTabGelismisArama,
            rbTabYardim});
            ribbon.SelectedTab = rbTabGiris;
            ribbon.Size = new Size(1260, 115);
            ribbon.TabIndex = 120;
            // 
            // rbQATYazdir
            // 
            rbQATYazdir.Image = ((Image)(resources.GetObject("rbQATYazdir.Image")));
            rbQATYazdir.Text = "Yazdır";
            rbQATYazdir.ToolTipBody = "Tabloyu yazdırın";
            rbQATYazdir.ToolTipTitle = "Yazdır";
            // 
            // rbQATBarkodYazdir
            // 
            rbQATBarkodYazdir.Image = ((Image)(resources.GetObject("rbQATBarkodYazdir.Image")));
            rbQATBarkodYazdir.Text = "Barkod Yazdır";
            rbQATBarkodYazdir.ToolTipBody = "Barkod Yazdır";
            rbQATBarkodYazdir.ToolTipTitle = "İstediğiniz adet ve boyutlarda barkod yazdırın";
            // 
            // rbQATVeriAktar
            // 
            rbQATVeriAktar.Image = ((Image)(resources.GetObject("rbQATVeriAktar.Image")));
            rbQATVeriAktar.Text = "Veri Aktar";
            rbQATVeriAktar.ToolTipBody = "Veri Aktarma Sihirbazı";
            rbQATVeriAktar.ToolTipTitle = "İstediğiniz türden verileri Excel dosyasından aktarın";
            // 
            // rbContextYedekle
            // 
            rbContextYedekle.Image = ((Image)(resources.GetObject("rbContextYedekle.Image")));
            rbContextYedekle.Text = "Yedekle";
            // 
            // rbContextGeriYukle
            // 
            rbContextGeriYukle.Image = ((Image)(resources.GetObject("rbContextGeriYukle.Image")));
            rbContextGeriYukle.Text = "Geri Yükle";
            // 
            // rbContextAyarlar
            // 
            rbContextAyarlar.Image = ((Image)(resources.GetObject("rbContextAyarlar.Image")));
            rbContextAyarlar.Text = "Ayarlar";
            // 
            // rbContextGuncelleme
            // 
            rbContextGuncelleme.Image = ((Image)(resources.GetObject("rbContextGuncelleme.Image")));
            rbContextGuncelleme.Text = "Güncelleme Kontrolü";
            // 
            // rbContextOturumuKapat
            // 
            rbContextOturumuKapat.Image = ((Image)(resources.GetObject("rbContextOturumuKapat.Image")));
            rbContextOturumuKapat.Text = "Oturumu Kapat";
            // 
            // rbContextTamamenKapat
            // 
            rbContextTamamenKapat.Image = ((Image)(resources.GetObject("rbContextTamamenKapat.Image")));
            rbContextTamamenKapat.Text = "Programı Tamamen Kapat";
            // 
            // rbTabGiris
            // 
            rbTabGiris.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup16,
            kryptonRibbonGroup17,
            kryptonRibbonGroup18,
            kryptonRibbonGroup19});
            rbTabGiris.KeyTip = "G";
            rbTabGiris.Text = "Giriş";
            // 
            // kryptonRibbonGroup16
            // 
            kryptonRibbonGroup16.DialogBoxLauncher = false;
            kryptonRibbonGroup16.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple20});
            kryptonRibbonGroup16.TextLine1 = "Emanet";
            // 
            // kryptonRibbonGroupTriple20
            // 
            kryptonRibbonGroupTriple20.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnUyeyeKitapVer,
            rbBtnKitabiTeslimAl});
            // 
            // rbBtnUyeyeKitapVer
            // 
            rbBtnUyeyeKitapVer.ImageLarge = ((Image)(resources.GetObject("rbBtnUyeyeKitapVer.ImageLarge")));
            rbBtnUyeyeKitapVer.KeyTip = "Z";
            rbBtnUyeyeKitapVer.TextLine1 = "Üyeye";
            rbBtnUyeyeKitapVer.TextLine2 = "Kitap Ver";
            rbBtnUyeyeKitapVer.Click += new EventHandler(rbBtnUyeyeKitapVer_Click);
            // 
            // rbBtnKitabiTeslimAl
            // 
            rbBtnKitabiTeslimAl.ImageLarge = ((Image)(resources.GetObject("rbBtnKitabiTeslimAl.ImageLarge")));
            rbBtnKitabiTeslimAl.KeyTip = "X";
            rbBtnKitabiTeslimAl.TextLine1 = "Kitabı";
            rbBtnKitabiTeslimAl.TextLine2 = "Teslim Al";
            // 
            // kryptonRibbonGroup17
            // 
            kryptonRibbonGroup17.DialogBoxLauncher = false;
            kryptonRibbonGroup17.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple21,
            kryptonRibbonGroupTriple22});
            kryptonRibbonGroup17.TextLine1 = "Kitap";
            // 
            // kryptonRibbonGroupTriple21
            // 
            kryptonRibbonGroupTriple21.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnKitap});
            // 
            // rbBtnKitap
            // 
            rbBtnKitap.ButtonType = GroupButtonType.Split;
            rbBtnKitap.ContextMenuStrip = ctxRibbonKitap;
            rbBtnKitap.ImageLarge = ((Image)(resources.GetObject("rbBtnKitap.ImageLarge")));
            rbBtnKitap.KeyTip = "A";
            rbBtnKitap.TextLine1 = "Kitap";
            // 
            // kryptonRibbonGroupTriple22
            // 
            kryptonRibbonGroupTriple22.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnYeniKitap,
            rbBtnKitabiSil,
            rbBtnInternetteAra});
            kryptonRibbonGroupTriple22.MaximumSize = GroupItemSize.Medium;
            // 
            // rbBtnYeniKitap
            // 
            rbBtnYeniKitap.ImageSmall = ((Image)(resources.GetObject("rbBtnYeniKitap.ImageSmall")));
            rbBtnYeniKitap.KeyTip = "R";
            rbBtnYeniKitap.TextLine1 = "Yeni Kitap";
            // 
            // rbBtnKitabiSil
            // 
            rbBtnKitabiSil.ImageSmall = ((Image)(resources.GetObject("rbBtnKitabiSil.ImageSmall")));
            rbBtnKitabiSil.KeyTip = "F";
            rbBtnKitabiSil.TextLine1 = "Kitabı Sil";
            // 
            // rbBtnInternetteAra
            // 
            rbBtnInternetteAra.ButtonType = GroupButtonType.DropDown;
            rbBtnInternetteAra.ContextMenuStrip = ctxRibbonInternetteAra;
            rbBtnInternetteAra.ImageSmall = Properties.Resources._285647___globe;
            rbBtnInternetteAra.TextLine1 = "İnternette Ara";
            // 
            // kryptonRibbonGroup18
            // 
            kryptonRibbonGroup18.DialogBoxLauncher = false;
            kryptonRibbonGroup18.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple23,
            kryptonRibbonGroupTriple24});
            kryptonRibbonGroup18.TextLine1 = " Üye";
            // 
            // kryptonRibbonGroupTriple23
            // 
            kryptonRibbonGroupTriple23.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnUye});
            // 
            // rbBtnUye
            // 
            rbBtnUye.ButtonType = GroupButtonType.Split;
            rbBtnUye.ContextMenuStrip = ctxRibbonUye;
            rbBtnUye.ImageLarge = ((Image)(resources.GetObject("rbBtnUye.ImageLarge")));
            rbBtnUye.KeyTip = "S";
            rbBtnUye.TextLine1 = "Üye";
            // 
            // kryptonRibbonGroupTriple24
            // 
            kryptonRibbonGroupTriple24.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnYeniUye,
            rbBtnUyeyiSil});
            kryptonRibbonGroupTriple24.MaximumSize = GroupItemSize.Medium;
            // 
            // rbBtnYeniUye
            // 
            rbBtnYeniUye.ImageSmall = ((Image)(resources.GetObject("rbBtnYeniUye.ImageSmall")));
            rbBtnYeniUye.KeyTip = "T";
            rbBtnYeniUye.TextLine1 = "Yeni Üye";
            // 
            // rbBtnUyeyiSil
            // 
            rbBtnUyeyiSil.ImageSmall = ((Image)(resources.GetObject("rbBtnUyeyiSil.ImageSmall")));
            rbBtnUyeyiSil.KeyTip = "G";
            rbBtnUyeyiSil.TextLine1 = "Üyeyi Sil";
            // 
            // kryptonRibbonGroup19
            // 
            kryptonRibbonGroup19.DialogBoxLauncher = false;
            kryptonRibbonGroup19.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple25});
            kryptonRibbonGroup19.TextLine1 = "Kopyala";
            // 
            // kryptonRibbonGroupTriple25
            // 
            kryptonRibbonGroupTriple25.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnKopyala});
            // 
            // rbBtnKopyala
            // 
            rbBtnKopyala.ButtonType = GroupButtonType.Split;
            rbBtnKopyala.ContextMenuStrip = ctxRibbonKopyala;
            rbBtnKopyala.ImageLarge = ((Image)(resources.GetObject("rbBtnKopyala.ImageLarge")));
            rbBtnKopyala.KeyTip = "C";
            rbBtnKopyala.TextLine1 = "Kopyala";
            // 
            // rbTabAraclar
            // 
            rbTabAraclar.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup22,
            kryptonRibbonGroup23,
            kryptonRibbonGroup24,
            kryptonRibbonGroup35});
            rbTabAraclar.KeyTip = "A";
            rbTabAraclar.Text = "Araçlar";
            // 
            // kryptonRibbonGroup22
            // 
            kryptonRibbonGroup22.DialogBoxLauncher = false;
            kryptonRibbonGroup22.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple29});
            kryptonRibbonGroup22.TextLine1 = "Kütüphane Programı";
            // 
            // kryptonRibbonGroupTriple29
            // 
            kryptonRibbonGroupTriple29.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnAyarlar,
            rbBtnLisans,
            rbBtnGuncellemeleriDenetle});
            // 
            // rbBtnAyarlar
            // 
            rbBtnAyarlar.ImageLarge = ((Image)(resources.GetObject("rbBtnAyarlar.ImageLarge")));
            rbBtnAyarlar.KeyTip = "A";
            rbBtnAyarlar.TextLine1 = "Ayarlar";
            // 
            // rbBtnLisans
            // 
            rbBtnLisans.ImageLarge = ((Image)(resources.GetObject("rbBtnLisans.ImageLarge")));
            rbBtnLisans.KeyTip = "L";
            rbBtnLisans.TextLine1 = "Lisans";
            // 
            // rbBtnGuncellemeleriDenetle
            // 
            rbBtnGuncellemeleriDenetle.ImageLarge = ((Image)(resources.GetObject("rbBtnGuncellemeleriDenetle.ImageLarge")));
            rbBtnGuncellemeleriDenetle.KeyTip = "G";
            rbBtnGuncellemeleriDenetle.TextLine1 = "Güncellemeleri";
            rbBtnGuncellemeleriDenetle.TextLine2 = "Denetle";
            // 
            // kryptonRibbonGroup23
            // 
            kryptonRibbonGroup23.DialogBoxLauncher = false;
            kryptonRibbonGroup23.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple30});
            kryptonRibbonGroup23.TextLine1 = "Veri";
            // 
            // kryptonRibbonGroupTriple30
            // 
            kryptonRibbonGroupTriple30.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnVeriAktarmaSihirbazi,
            rbBtnBarkodYazdir});
            // 
            // rbBtnVeriAktarmaSihirbazi
            // 
            rbBtnVeriAktarmaSihirbazi.ImageLarge = ((Image)(resources.GetObject("rbBtnVeriAktarmaSihirbazi.ImageLarge")));
            rbBtnVeriAktarmaSihirbazi.KeyTip = "V";
            rbBtnVeriAktarmaSihirbazi.TextLine1 = "Veri Aktarma";
            rbBtnVeriAktarmaSihirbazi.TextLine2 = "Sihirbazı";
            rbBtnVeriAktarmaSihirbazi.Click += new EventHandler(rbBtnVeriAktarmaSihirbazi_Click);
            // 
            // rbBtnBarkodYazdir
            // 
            rbBtnBarkodYazdir.ImageLarge = ((Image)(resources.GetObject("rbBtnBarkodYazdir.ImageLarge")));
            rbBtnBarkodYazdir.TextLine1 = "Barkod";
            rbBtnBarkodYazdir.TextLine2 = "Yazdır";
            // 
            // kryptonRibbonGroup24
            // 
            kryptonRibbonGroup24.DialogBoxLauncher = false;
            kryptonRibbonGroup24.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple31,
            kryptonRibbonGroupTriple32});
            kryptonRibbonGroup24.TextLine1 = "Düzen";
            // 
            // kryptonRibbonGroupTriple31
            // 
            kryptonRibbonGroupTriple31.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnDuzenRaf,
            rbBtnDuzenSinif,
            rbBtnDuzenYayinevi});
            // 
            // rbBtnDuzenRaf
            // 
            rbBtnDuzenRaf.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenRaf.ImageLarge")));
            rbBtnDuzenRaf.KeyTip = "1";
            rbBtnDuzenRaf.TextLine1 = "Raf ve";
            rbBtnDuzenRaf.TextLine2 = "Dolap";
            // 
            // rbBtnDuzenSinif
            // 
            rbBtnDuzenSinif.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenSinif.ImageLarge")));
            rbBtnDuzenSinif.KeyTip = "2";
            rbBtnDuzenSinif.TextLine1 = "Sınıf";
            // 
            // rbBtnDuzenYayinevi
            // 
            rbBtnDuzenYayinevi.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenYayinevi.ImageLarge")));
            rbBtnDuzenYayinevi.KeyTip = "3";
            rbBtnDuzenYayinevi.TextLine1 = "Yayınevi";
            // 
            // kryptonRibbonGroupTriple32
            // 
            kryptonRibbonGroupTriple32.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnDuzenYazar,
            rbBtnDuzenTur,
            rbBtnKullanici});
            // 
            // rbBtnDuzenYazar
            // 
            rbBtnDuzenYazar.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenYazar.ImageLarge")));
            rbBtnDuzenYazar.KeyTip = "4";
            rbBtnDuzenYazar.TextLine1 = "Yazar";
            // 
            // rbBtnDuzenTur
            // 
            rbBtnDuzenTur.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenTur.ImageLarge")));
            rbBtnDuzenTur.KeyTip = "5";
            rbBtnDuzenTur.TextLine1 = "Kitap";
            rbBtnDuzenTur.TextLine2 = "Türü";
            // 
            // rbBtnKullanici
            // 
            rbBtnKullanici.ImageLarge = ((Image)(resources.GetObject("rbBtnKullanici.ImageLarge")));
            rbBtnKullanici.KeyTip = "K";
            rbBtnKullanici.TextLine1 = "Kullanıcı";
            // 
            // kryptonRibbonGroup35
            // 
            kryptonRibbonGroup35.DialogBoxLauncher = true;
            kryptonRibbonGroup35.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple45});
            kryptonRibbonGroup35.TextLine1 = "Paylaşım";
            kryptonRibbonGroup35.DialogBoxLauncherClick += new EventHandler(kryptonRibbonGroup35_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupTriple45
            // 
            kryptonRibbonGroupTriple45.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnAgPaylasimi,
            rbBtnSunucuBaslat});
            // 
            // rbBtnAgPaylasimi
            // 
            rbBtnAgPaylasimi.ButtonType = GroupButtonType.Check;
            rbBtnAgPaylasimi.ImageLarge = ((Image)(resources.GetObject("rbBtnAgPaylasimi.ImageLarge")));
            rbBtnAgPaylasimi.KeyTip = "O";
            rbBtnAgPaylasimi.TextLine1 = "Ağ Üzerinden";
            rbBtnAgPaylasimi.TextLine2 = "Paylaşım (OPAC)";
            rbBtnAgPaylasimi.Click += new EventHandler(rbBtnAgPaylasimi_Click);
            // 
            // rbBtnSunucuBaslat
            // 
            rbBtnSunucuBaslat.ButtonType = GroupButtonType.Check;
            rbBtnSunucuBaslat.ImageLarge = ((Image)(resources.GetObject("rbBtnSunucuBaslat.ImageLarge")));
            rbBtnSunucuBaslat.KeyTip = "S";
            rbBtnSunucuBaslat.TextLine1 = "Sunucu Paylaşımı";
            rbBtnSunucuBaslat.TextLine2 = "Başlat";
            rbBtnSunucuBaslat.Click += new EventHandler(rbBtnSunucuBaslat_Click);
            // 
            // kryptonRibbonTab6
            // 
            kryptonRibbonTab6.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup34});
            kryptonRibbonTab6.KeyTip = "U";
            kryptonRibbonTab6.Text = "Görünüm";
            // 
            // kryptonRibbonGroup34
            // 
            kryptonRibbonGroup34.DialogBoxLauncher = false;
            kryptonRibbonGroup34.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple41});
            kryptonRibbonGroup34.TextLine1 = "Görünüm";
            // 
            // kryptonRibbonGroupTriple41
            // 
            kryptonRibbonGroupTriple41.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnNavigasyonuGizle,
            rbBtnAltCubuguGizle,
            rbBtnUstMenuyuGizle});
            // 
            // rbBtnNavigasyonuGizle
            // 
            rbBtnNavigasyonuGizle.ButtonType = GroupButtonType.Check;
            rbBtnNavigasyonuGizle.ImageLarge = ((Image)(resources.GetObject("rbBtnNavigasyonuGizle.ImageLarge")));
            rbBtnNavigasyonuGizle.KeyTip = "1";
            rbBtnNavigasyonuGizle.TextLine1 = "Navigasyonu";
            rbBtnNavigasyonuGizle.TextLine2 = "Gizle";
            // 
            // rbBtnAltCubuguGizle
            // 
            rbBtnAltCubuguGizle.ButtonType = GroupButtonType.Check;
            rbBtnAltCubuguGizle.ImageLarge = ((Image)(resources.GetObject("rbBtnAltCubuguGizle.ImageLarge")));
            rbBtnAltCubuguGizle.KeyTip = "2";
            rbBtnAltCubuguGizle.TextLine1 = "Alt Çubuğu";
            rbBtnAltCubuguGizle.TextLine2 = "Gizle";
            // 
            // rbBtnUstMenuyuGizle
            // 
            rbBtnUstMenuyuGizle.ButtonType = GroupButtonType.Check;
            rbBtnUstMenuyuGizle.ImageLarge = ((Image)(resources.GetObject("rbBtnUstMenuyuGizle.ImageLarge")));
            rbBtnUstMenuyuGizle.KeyTip = "3";
            rbBtnUstMenuyuGizle.TextLine1 = "Üst Menüyü";
            rbBtnUstMenuyuGizle.TextLine2 = "Küçült";
            // 
            // rbTabRapor
            // 
            rbTabRapor.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup20,
            kryptonRibbonGroup21});
            rbTabRapor.KeyTip = "R";
            rbTabRapor.Text = "Rapor";
            // 
            // kryptonRibbonGroup20
            // 
            kryptonRibbonGroup20.DialogBoxLauncher = false;
            kryptonRibbonGroup20.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple26});
            kryptonRibbonGroup20.TextLine1 = "Yazdır";
            // 
            // kryptonRibbonGroupTriple26
            // 
            kryptonRibbonGroupTriple26.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnYazdir});
            // 
            // rbBtnYazdir
            // 
            rbBtnYazdir.ImageLarge = ((Image)(resources.GetObject("rbBtnYazdir.ImageLarge")));
            rbBtnYazdir.KeyTip = "P";
            rbBtnYazdir.TextLine1 = "Yazdır";
            // 
            // kryptonRibbonGroup21
            // 
            kryptonRibbonGroup21.DialogBoxLauncher = false;
            kryptonRibbonGroup21.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple27,
            kryptonRibbonGroupTriple28});
            kryptonRibbonGroup21.TextLine1 = "Dışa Aktar";
            // 
            // kryptonRibbonGroupTriple27
            // 
            kryptonRibbonGroupTriple27.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnRaporExcel,
            rbBtnRaporHTML,
            rbBtnRaporTxt});
            // 
            // rbBtnRaporExcel
            // 
            rbBtnRaporExcel.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporExcel.ImageLarge")));
            rbBtnRaporExcel.KeyTip = "1";
            rbBtnRaporExcel.TextLine1 = "Excel";
            rbBtnRaporExcel.TextLine2 = "Dosyası";
            // 
            // rbBtnRaporHTML
            // 
            rbBtnRaporHTML.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporHTML.ImageLarge")));
            rbBtnRaporHTML.KeyTip = "2";
            rbBtnRaporHTML.TextLine1 = "HTML";
            rbBtnRaporHTML.TextLine2 = "Dosyası";
            // 
            // rbBtnRaporTxt
            // 
            rbBtnRaporTxt.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporTxt.ImageLarge")));
            rbBtnRaporTxt.KeyTip = "3";
            rbBtnRaporTxt.TextLine1 = "Metin";
            rbBtnRaporTxt.TextLine2 = "Dosyası";
            // 
            // kryptonRibbonGroupTriple28
            // 
            kryptonRibbonGroupTriple28.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnRaporJSON,
            rbBtnRaporXML,
            rbBtnRaporCSV});
            // 
            // rbBtnRaporJSON
            // 
            rbBtnRaporJSON.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporJSON.ImageLarge")));
            rbBtnRaporJSON.KeyTip = "4";
            rbBtnRaporJSON.TextLine1 = "Json";
            rbBtnRaporJSON.TextLine2 = "Dosyası";
            // 
            // rbBtnRaporXML
            // 
            rbBtnRaporXML.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporXML.ImageLarge")));
            rbBtnRaporXML.KeyTip = "5";
            rbBtnRaporXML.TextLine1 = "XML";
            rbBtnRaporXML.TextLine2 = "Dosyası";
            // 
            // rbBtnRaporCSV
            // 
            rbBtnRaporCSV.ImageLarge = ((Image)(resources.GetObject("rbBtnRaporCSV.ImageLarge")));
            rbBtnRaporCSV.KeyTip = "6";
            rbBtnRaporCSV.TextLine1 = "CSV";
            rbBtnRaporCSV.TextLine2 = "Dosyası";
            // 
            // rbTabVeritabani
            // 
            rbTabVeritabani.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup25,
            kryptonRibbonGroup26,
            kryptonRibbonGroup27});
            rbTabVeritabani.KeyTip = "V";
            rbTabVeritabani.Text = "Veritabanı";
            // 
            // kryptonRibbonGroup25
            // 
            kryptonRibbonGroup25.DialogBoxLauncher = false;
            kryptonRibbonGroup25.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple33});
            kryptonRibbonGroup25.TextLine1 = "Yedekler";
            // 
            // kryptonRibbonGroupTriple33
            // 
            kryptonRibbonGroupTriple33.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnYedekle,
            rbBtnGeriYukle});
            // 
            // rbBtnYedekle
            // 
            rbBtnYedekle.ImageLarge = ((Image)(resources.GetObject("rbBtnYedekle.ImageLarge")));
            rbBtnYedekle.KeyTip = "Y";
            rbBtnYedekle.TextLine1 = "Yedekle";
            // 
            // rbBtnGeriYukle
            // 
            rbBtnGeriYukle.ImageLarge = ((Image)(resources.GetObject("rbBtnGeriYukle.ImageLarge")));
            rbBtnGeriYukle.KeyTip = "U";
            rbBtnGeriYukle.TextLine1 = "Geri";
            rbBtnGeriYukle.TextLine2 = "Yükle";
            // 
            // kryptonRibbonGroup26
            // 
            kryptonRibbonGroup26.DialogBoxLauncher = false;
            kryptonRibbonGroup26.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple34});
            kryptonRibbonGroup26.TextLine1 = "Veri Ayarları";
            // 
            // kryptonRibbonGroupTriple34
            // 
            kryptonRibbonGroupTriple34.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnSunucuAyar,
            rbBtnVeritabaniAyar});
            // 
            // rbBtnSunucuAyar
            // 
            rbBtnSunucuAyar.ImageLarge = ((Image)(resources.GetObject("rbBtnSunucuAyar.ImageLarge")));
            rbBtnSunucuAyar.KeyTip = "S";
            rbBtnSunucuAyar.TextLine1 = "Sunucu - Paylaşım";
            rbBtnSunucuAyar.TextLine2 = "Ayarları";
            // 
            // rbBtnVeritabaniAyar
            // 
            rbBtnVeritabaniAyar.ImageLarge = ((Image)(resources.GetObject("rbBtnVeritabaniAyar.ImageLarge")));
            rbBtnVeritabaniAyar.KeyTip = "V";
            rbBtnVeritabaniAyar.TextLine1 = "Veritabanı";
            rbBtnVeritabaniAyar.TextLine2 = "Ayarları";
            // 
            // kryptonRibbonGroup27
            // 
            kryptonRibbonGroup27.DialogBoxLauncher = false;
            kryptonRibbonGroup27.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple35});
            kryptonRibbonGroup27.TextLine1 = "Klasör";
            // 
            // kryptonRibbonGroupTriple35
            // 
            kryptonRibbonGroupTriple35.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnYedekKlasoruAc});
            // 
            // rbBtnYedekKlasoruAc
            // 
            rbBtnYedekKlasoruAc.ImageLarge = ((Image)(resources.GetObject("rbBtnYedekKlasoruAc.ImageLarge")));
            rbBtnYedekKlasoruAc.KeyTip = "K";
            rbBtnYedekKlasoruAc.TextLine1 = "Yedek";
            rbBtnYedekKlasoruAc.TextLine2 = "Klasörünü Aç";
            // 
            // rbTabGelismisArama
            // 
            rbTabGelismisArama.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup31,
            kryptonRibbonGroup32,
            kryptonRibbonGroup33});
            rbTabGelismisArama.KeyTip = "E";
            rbTabGelismisArama.Text = "Gelişmiş Arama";
            // 
            // kryptonRibbonGroup31
            // 
            kryptonRibbonGroup31.DialogBoxLauncher = false;
            kryptonRibbonGroup31.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupLines2,
            kryptonRibbonGroupTriple39});
            kryptonRibbonGroup31.TextLine1 = "Hızlı Arama";
            // 
            // kryptonRibbonGroupLines2
            // 
            kryptonRibbonGroupLines2.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupLabel1,
            rbTxtArama});
            // 
            // kryptonRibbonGroupLabel1
            // 
            kryptonRibbonGroupLabel1.TextLine1 = "Arama yap :";
            // 
            // rbTxtArama
            // 
            rbTxtArama.Text = "";
            rbTxtArama.KeyDown += new KeyEventHandler(rbTxtArama_KeyDown);
            // 
            // kryptonRibbonGroupTriple39
            // 
            kryptonRibbonGroupTriple39.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnHemenAra,
            rbBtnAramayiTemizle});
            // 
            // rbBtnHemenAra
            // 
            rbBtnHemenAra.ImageLarge = ((Image)(resources.GetObject("rbBtnHemenAra.ImageLarge")));
            rbBtnHemenAra.KeyTip = "A";
            rbBtnHemenAra.TextLine1 = "Hemen";
            rbBtnHemenAra.TextLine2 = "Ara";
            rbBtnHemenAra.Click += new EventHandler(rbBtnHemenAra_Click);
            // 
            // rbBtnAramayiTemizle
            // 
            rbBtnAramayiTemizle.ImageLarge = ((Image)(resources.GetObject("rbBtnAramayiTemizle.ImageLarge")));
            rbBtnAramayiTemizle.KeyTip = "X";
            rbBtnAramayiTemizle.TextLine1 = "Aramayı";
            rbBtnAramayiTemizle.TextLine2 = "Temizle";
            rbBtnAramayiTemizle.Click += new EventHandler(rbBtnAramayiTemizle_Click);
            // 
            // kryptonRibbonGroup32
            // 
            kryptonRibbonGroup32.DialogBoxLauncher = false;
            kryptonRibbonGroup32.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple40,
            rbFilterGroup,
            kryptonRibbonGroupTriple44,
            kryptonRibbonGroupLines3,
            kryptonRibbonGroupTriple42});
            kryptonRibbonGroup32.TextLine1 = "Filtreler";
            // 
            // kryptonRibbonGroupTriple40
            // 
            kryptonRibbonGroupTriple40.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupLabel2,
            kryptonRibbonGroupLabel3,
            kryptonRibbonGroupLabel4});
            kryptonRibbonGroupTriple40.MaximumSize = GroupItemSize.Medium;
            // 
            // kryptonRibbonGroupLabel2
            // 
            kryptonRibbonGroupLabel2.TextLine1 = "Sütun";
            // 
            // kryptonRibbonGroupLabel3
            // 
            kryptonRibbonGroupLabel3.TextLine1 = "İşlem";
            // 
            // kryptonRibbonGroupLabel4
            // 
            kryptonRibbonGroupLabel4.TextLine1 = "Değer";
            // 
            // rbFilterGroup
            // 
            rbFilterGroup.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbCmbSutun,
            rbCmbIslem,
            kryptonRibbonGroupDateTimePicker1});
            rbFilterGroup.MaximumSize = GroupItemSize.Medium;
            // 
            // rbCmbSutun
            // 
            rbCmbSutun.DropDownWidth = 121;
            rbCmbSutun.FormattingEnabled = false;
            rbCmbSutun.ItemHeight = 15;
            rbCmbSutun.Text = "";
            rbCmbSutun.SelectedValueChanged += new EventHandler(rbCmbSutun_SelectedValueChanged);
            // 
            // rbCmbIslem
            // 
            rbCmbIslem.DropDownWidth = 121;
            rbCmbIslem.FormattingEnabled = false;
            rbCmbIslem.ItemHeight = 15;
            rbCmbIslem.Text = "";
            rbCmbIslem.SelectedValueChanged += new EventHandler(rbCmbIslem_SelectedValueChanged);
            // 
            // kryptonRibbonGroupDateTimePicker1
            // 
            kryptonRibbonGroupDateTimePicker1.CalendarTodayDate = new DateTime(2020, 2, 21, 0, 0, 0, 0);
            kryptonRibbonGroupDateTimePicker1.Format = DateTimePickerFormat.Short;
            kryptonRibbonGroupDateTimePicker1.MaximumSize = new Size(121, 0);
            kryptonRibbonGroupDateTimePicker1.MinimumSize = new Size(121, 0);
            // 
            // kryptonRibbonGroupTriple44
            // 
            kryptonRibbonGroupTriple44.Items.AddRange(new KryptonRibbonGroupItem[] {
            kryptonRibbonGroupLabel5,
            rbChkTersi});
            kryptonRibbonGroupTriple44.MaximumSize = GroupItemSize.Medium;
            // 
            // kryptonRibbonGroupLabel5
            // 
            kryptonRibbonGroupLabel5.TextLine1 = " ";
            // 
            // rbChkTersi
            // 
            rbChkTersi.TextLine1 = "Tersi";
            rbChkTersi.ToolTipBody = "Bu filtreye uymayan sonuçları getirir";
            // 
            // kryptonRibbonGroupLines3
            // 
            kryptonRibbonGroupLines3.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbRdbVe,
            rbRdbVeya});
            // 
            // rbRdbVe
            // 
            rbRdbVe.Checked = true;
            rbRdbVe.TextLine1 = "VE";
            // 
            // rbRdbVeya
            // 
            rbRdbVeya.TextLine1 = "VEYA";
            // 
            // kryptonRibbonGroupTriple42
            // 
            kryptonRibbonGroupTriple42.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnFiltreEkle,
            rbBtnFiltreyiDuzenle,
            rbBtnDuzenlemeyiIptalEt});
            // 
            // rbBtnFiltreEkle
            // 
            rbBtnFiltreEkle.ImageLarge = ((Image)(resources.GetObject("rbBtnFiltreEkle.ImageLarge")));
            rbBtnFiltreEkle.KeyTip = "D";
            rbBtnFiltreEkle.TextLine1 = "Filtre";
            rbBtnFiltreEkle.TextLine2 = "Ekle";
            rbBtnFiltreEkle.Click += new EventHandler(rbBtnFiltreEkle_Click);
            // 
            // rbBtnFiltreyiDuzenle
            // 
            rbBtnFiltreyiDuzenle.ImageLarge = ((Image)(resources.GetObject("rbBtnFiltreyiDuzenle.ImageLarge")));
            rbBtnFiltreyiDuzenle.KeyTip = "F";
            rbBtnFiltreyiDuzenle.TextLine1 = "Filtreyi";
            rbBtnFiltreyiDuzenle.TextLine2 = "Güncelle";
            rbBtnFiltreyiDuzenle.Visible = false;
            rbBtnFiltreyiDuzenle.Click += new EventHandler(rbBtnFiltreyiDuzenle_Click);
            // 
            // rbBtnDuzenlemeyiIptalEt
            // 
            rbBtnDuzenlemeyiIptalEt.ImageLarge = ((Image)(resources.GetObject("rbBtnDuzenlemeyiIptalEt.ImageLarge")));
            rbBtnDuzenlemeyiIptalEt.KeyTip = "G";
            rbBtnDuzenlemeyiIptalEt.TextLine1 = "Düzenlemeyi";
            rbBtnDuzenlemeyiIptalEt.TextLine2 = "İptal Et";
            rbBtnDuzenlemeyiIptalEt.Visible = false;
            rbBtnDuzenlemeyiIptalEt.Click += new EventHandler(rbBtnDuzenlemeyiIptalEt_Click);
            // 
            // kryptonRibbonGroup33
            // 
            kryptonRibbonGroup33.DialogBoxLauncher = false;
            kryptonRibbonGroup33.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple43});
            kryptonRibbonGroup33.TextLine1 = "Filtre Düzeni";
            // 
            // kryptonRibbonGroupTriple43
            // 
            kryptonRibbonGroupTriple43.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnFiltreleriTersineCevir,
            rbBtnTumFiltreleriTemizle,
            rbBtnFiltreListesiniGoster});
            // 
            // rbBtnFiltreleriTersineCevir
            // 
            rbBtnFiltreleriTersineCevir.ImageLarge = ((Image)(resources.GetObject("rbBtnFiltreleriTersineCevir.ImageLarge")));
            rbBtnFiltreleriTersineCevir.KeyTip = "T";
            rbBtnFiltreleriTersineCevir.TextLine1 = "Filtreleri";
            rbBtnFiltreleriTersineCevir.TextLine2 = "Tersine Çevir";
            rbBtnFiltreleriTersineCevir.Click += new EventHandler(rbBtnFiltreleriTersineCevir_Click);
            // 
            // rbBtnTumFiltreleriTemizle
            // 
            rbBtnTumFiltreleriTemizle.ImageLarge = ((Image)(resources.GetObject("rbBtnTumFiltreleriTemizle.ImageLarge")));
            rbBtnTumFiltreleriTemizle.KeyTip = "Y";
            rbBtnTumFiltreleriTemizle.TextLine1 = "Tüm Filtreleri";
            rbBtnTumFiltreleriTemizle.TextLine2 = "Temizle";
            rbBtnTumFiltreleriTemizle.Click += new EventHandler(rbBtnTumFiltreleriTemizle_Click);
            // 
            // rbBtnFiltreListesiniGoster
            // 
            rbBtnFiltreListesiniGoster.ImageLarge = ((Image)(resources.GetObject("rbBtnFiltreListesiniGoster.ImageLarge")));
            rbBtnFiltreListesiniGoster.KeyTip = "U";
            rbBtnFiltreListesiniGoster.TextLine1 = "Filtre Listesini";
            rbBtnFiltreListesiniGoster.TextLine2 = "Göster";
            rbBtnFiltreListesiniGoster.Click += new EventHandler(rbBtnFiltreListesiniGoster_Click);
            // 
            // rbTabYardim
            // 
            rbTabYardim.Groups.AddRange(new KryptonRibbonGroup[] {
            kryptonRibbonGroup28,
            kryptonRibbonGroup29,
            kryptonRibbonGroup30});
            rbTabYardim.KeyTip = "Y";
            rbTabYardim.Text = "Yardım";
            // 
            // kryptonRibbonGroup28
            // 
            kryptonRibbonGroup28.DialogBoxLauncher = false;
            kryptonRibbonGroup28.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple36});
            kryptonRibbonGroup28.TextLine1 = "Yardım";
            // 
            // kryptonRibbonGroupTriple36
            // 
            kryptonRibbonGroupTriple36.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnGeriBildirim});
            // 
            // rbBtnGeriBildirim
            // 
            rbBtnGeriBildirim.ImageLarge = ((Image)(resources.GetObject("rbBtnGeriBildirim.ImageLarge")));
            rbBtnGeriBildirim.KeyTip = "G";
            rbBtnGeriBildirim.TextLine1 = "Geri Bildirim";
            rbBtnGeriBildirim.TextLine2 = "Gönder";
            // 
            // kryptonRibbonGroup29
            // 
            kryptonRibbonGroup29.DialogBoxLauncher = false;
            kryptonRibbonGroup29.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple37});
            kryptonRibbonGroup29.TextLine1 = "Kullanım";
            // 
            // kryptonRibbonGroupTriple37
            // 
            kryptonRibbonGroupTriple37.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnKullanimKilavuzu,
            rbBtnKullanimVideolari,
            rbBtnKlavyeKisayollari});
            // 
            // rbBtnKullanimKilavuzu
            // 
            rbBtnKullanimKilavuzu.ImageLarge = ((Image)(resources.GetObject("rbBtnKullanimKilavuzu.ImageLarge")));
            rbBtnKullanimKilavuzu.KeyTip = "K";
            rbBtnKullanimKilavuzu.TextLine1 = "Kullanım";
            rbBtnKullanimKilavuzu.TextLine2 = "Kılavuzu";
            // 
            // rbBtnKullanimVideolari
            // 
            rbBtnKullanimVideolari.ImageLarge = ((Image)(resources.GetObject("rbBtnKullanimVideolari.ImageLarge")));
            rbBtnKullanimVideolari.KeyTip = "V";
            rbBtnKullanimVideolari.TextLine1 = "Kullanım";
            rbBtnKullanimVideolari.TextLine2 = "Videoları";
            // 
            // rbBtnKlavyeKisayollari
            // 
            rbBtnKlavyeKisayollari.ImageLarge = ((Image)(resources.GetObject("rbBtnKlavyeKisayollari.ImageLarge")));
            rbBtnKlavyeKisayollari.KeyTip = "X";
            rbBtnKlavyeKisayollari.TextLine1 = "Klavye";
            rbBtnKlavyeKisayollari.TextLine2 = "Kısayolları";
            // 
            // kryptonRibbonGroup30
            // 
            kryptonRibbonGroup30.DialogBoxLauncher = false;
            kryptonRibbonGroup30.Items.AddRange(new KryptonRibbonGroupContainer[] {
            kryptonRibbonGroupTriple38});
            kryptonRibbonGroup30.TextLine1 = "Hakkında";
            // 
            // kryptonRibbonGroupTriple38
            // 
            kryptonRibbonGroupTriple38.Items.AddRange(new KryptonRibbonGroupItem[] {
            rbBtnKullanimKosullari,
            rbBtnGizlilikSozlesmesi,
            rbBtnHakkinda});
            // 
            // rbBtnKullanimKosullari
            // 
            rbBtnKullanimKosullari.ImageLarge = ((Image)(resources.GetObject("rbBtnKullanimKosullari.ImageLarge")));
            rbBtnKullanimKosullari.KeyTip = "E";
            rbBtnKullanimKosullari.TextLine1 = "Kullanım";
            rbBtnKullanimKosullari.TextLine2 = "Koşulları";
            // 
            // rbBtnGizlilikSozlesmesi
            // 
            rbBtnGizlilikSozlesmesi.ImageLarge = ((Image)(resources.GetObject("rbBtnGizlilikSozlesmesi.ImageLarge")));
            rbBtnGizlilikSozlesmesi.KeyTip = "R";
            rbBtnGizlilikSozlesmesi.TextLine1 = "Gizlilik";
            rbBtnGizlilikSozlesmesi.TextLine2 = "Sözleşmesi";
            // 
            // rbBtnHakkinda
            // 
            rbBtnHakkinda.ImageLarge = ((Image)(resources.GetObject("rbBtnHakkinda.ImageLarge")));
            rbBtnHakkinda.KeyTip = "H";
            rbBtnHakkinda.TextLine1 = "Hakkında";
            // 
            // panelFill
            // 
            panelFill.Controls.Add(OutlookGrid);
            panelFill.Controls.Add(BosDataGrid);
            panelFill.Controls.Add(splitter1);
            panelFill.Controls.Add(Navigator);
            panelFill.Dock = DockStyle.Fill;
            panelFill.Location = new Point(0, 115);
            panelFill.Margin = new Padding(7);
            panelFill.Name = "panelFill";
            panelFill.Padding = new Padding(7);
            panelFill.Size = new Size(1260, 608);
            panelFill.TabIndex = 121;
            // 
            // OutlookGrid
            // 
            OutlookGrid.AutoSize = true;
            OutlookGrid.BaslangicTarihi = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            OutlookGrid.BitisTarihi = new DateTime(3753, 1, 1, 0, 0, 0, 0);
            OutlookGrid.Dock = DockStyle.Fill;
            OutlookGrid.Location = new Point(259, 7);
            OutlookGrid.Name = "OutlookGrid";
            OutlookGrid.SeciliSayfa = null;
            OutlookGrid.Size = new Size(994, 594);
            OutlookGrid.TabIndex = 1;
            OutlookGrid.TarihAraligiSecilebilir = true;
            OutlookGrid.Tip = Kutuphane.DataGridViewSettings.DataGridOutlook.TabloTipi.Diger;
            // 
            // BosDataGrid
            // 
            BosDataGrid.BackColor = Color.Transparent;
            BosDataGrid.Dock = DockStyle.Fill;
            BosDataGrid.Location = new Point(259, 7);
            BosDataGrid.Name = "BosDataGrid";
            BosDataGrid.Size = new Size(994, 594);
            BosDataGrid.TabIndex = 5;
            // 
            // splitter1
            // 
            splitter1.Location = new Point(256, 7);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(3, 594);
            splitter1.TabIndex = 4;
            splitter1.TabStop = false;
            // 
            // Navigator
            // 
            Navigator.AllowPageReorder = false;
            Navigator.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Navigator.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            Navigator.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            Navigator.Dock = DockStyle.Left;
            Navigator.Header.HeaderValuesPrimary.MapImage = MapKryptonPageImage.None;
            Navigator.Location = new Point(7, 7);
            Navigator.Name = "Navigator";
            Navigator.NavigatorMode = NavigatorMode.BarRibbonTabGroup;
            Navigator.Outlook.TextAddRemoveButtons = "&Buton ekle veya sil";
            Navigator.Outlook.TextFewerButtons = "Daha &az buton göster";
            Navigator.Outlook.TextMoreButtons = "Daha &fazla buton göster";
            Navigator.Pages.AddRange(new KryptonPage[] {
            PageNavigation,
            PageFilters});
            Navigator.SelectedIndex = 1;
            Navigator.Size = new Size(249, 594);
            Navigator.TabIndex = 0;
            Navigator.Text = "kryptonNavigator1";
            // 
            // PageNavigation
            // 
            PageNavigation.AutoHiddenSlideSize = new Size(200, 200);
            PageNavigation.AutoScroll = true;
            PageNavigation.Controls.Add(btnNavYeniListeOner);
            PageNavigation.Controls.Add(btnNavListe10);
            PageNavigation.Controls.Add(btnNavListe9);
            PageNavigation.Controls.Add(btnNavListe8);
            PageNavigation.Controls.Add(btnNavListe7);
            PageNavigation.Controls.Add(btnNavListe6);
            PageNavigation.Controls.Add(btnNavListe5);
            PageNavigation.Controls.Add(btnNavListe4);
            PageNavigation.Controls.Add(btnNavListe3);
            PageNavigation.Controls.Add(btnNavListe2);
            PageNavigation.Controls.Add(btnNavListe1);
            PageNavigation.Controls.Add(label4);
            PageNavigation.Controls.Add(btnNavUyeler);
            PageNavigation.Controls.Add(btnNavKitaplar);
            PageNavigation.Controls.Add(btnNavIslemler);
            PageNavigation.Controls.Add(label3);
            PageNavigation.Flags = 65534;
            PageNavigation.LastVisibleSet = true;
            PageNavigation.MinimumSize = new Size(50, 50);
            PageNavigation.Name = "PageNavigation";
            PageNavigation.Size = new Size(247, 565);
            PageNavigation.Text = "Menü";
            PageNavigation.TextDescription = "Menü";
            PageNavigation.TextTitle = "Menü";
            PageNavigation.ToolTipTitle = "Page ToolTip";
            PageNavigation.UniqueName = "52546a0357af4aed9eecbb15815473b7";
            // 
            // btnNavYeniListeOner
            // 
            btnNavYeniListeOner.Cursor = Cursors.Hand;
            btnNavYeniListeOner.Location = new Point(105, 154);
            btnNavYeniListeOner.Name = "btnNavYeniListeOner";
            btnNavYeniListeOner.Size = new Size(104, 21);
            btnNavYeniListeOner.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavYeniListeOner.StateCommon.Border.Width = 0;
            btnNavYeniListeOner.StateCommon.Content.ShortText.Color1 = Color.DarkSlateGray;
            btnNavYeniListeOner.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(162)));
            btnNavYeniListeOner.TabIndex = 26;
            btnNavYeniListeOner.Values.Image = ((Image)(resources.GetObject("btnNavYeniListeOner.Values.Image")));
            btnNavYeniListeOner.Values.Text = "yeni liste öner...";
            // 
            // btnNavListe10
            // 
            btnNavListe10.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe10.Cursor = Cursors.Hand;
            btnNavListe10.Dock = DockStyle.Top;
            btnNavListe10.Location = new Point(0, 448);
            btnNavListe10.Name = "btnNavListe10";
            btnNavListe10.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe10.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe10.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe10.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe10.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe10.OverrideFocus.Border.Width = 3;
            btnNavListe10.Size = new Size(247, 30);
            btnNavListe10.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe10.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe10.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe10.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe10.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe10.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe10.StateCheckedNormal.Border.Width = 3;
            btnNavListe10.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe10.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe10.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe10.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe10.StateCommon.Back.Color1 = Color.White;
            btnNavListe10.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe10.StateCommon.Border.Width = 0;
            btnNavListe10.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe10.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe10.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe10.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe10.StateNormal.Back.Color1 = Color.White;
            btnNavListe10.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe10.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe10.TabIndex = 25;
            btnNavListe10.Tag = "View10";
            btnNavListe10.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe10.Values.Text = "\tSınıflara göre okunan kitaplar";
            // 
            // btnNavListe9
            // 
            btnNavListe9.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe9.Cursor = Cursors.Hand;
            btnNavListe9.Dock = DockStyle.Top;
            btnNavListe9.Location = new Point(0, 418);
            btnNavListe9.Name = "btnNavListe9";
            btnNavListe9.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe9.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe9.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe9.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe9.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe9.OverrideFocus.Border.Width = 3;
            btnNavListe9.Size = new Size(247, 30);
            btnNavListe9.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe9.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe9.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe9.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe9.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe9.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe9.StateCheckedNormal.Border.Width = 3;
            btnNavListe9.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe9.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe9.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe9.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe9.StateCommon.Back.Color1 = Color.White;
            btnNavListe9.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe9.StateCommon.Border.Width = 0;
            btnNavListe9.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe9.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe9.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe9.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe9.StateNormal.Back.Color1 = Color.White;
            btnNavListe9.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe9.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe9.TabIndex = 24;
            btnNavListe9.Tag = "View9";
            btnNavListe9.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe9.Values.Text = "\tKitapların konumları";
            // 
            // btnNavListe8
            // 
            btnNavListe8.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe8.Cursor = Cursors.Hand;
            btnNavListe8.Dock = DockStyle.Top;
            btnNavListe8.Location = new Point(0, 388);
            btnNavListe8.Name = "btnNavListe8";
            btnNavListe8.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe8.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe8.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe8.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe8.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe8.OverrideFocus.Border.Width = 3;
            btnNavListe8.Size = new Size(247, 30);
            btnNavListe8.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe8.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe8.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe8.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe8.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe8.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe8.StateCheckedNormal.Border.Width = 3;
            btnNavListe8.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe8.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe8.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe8.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe8.StateCommon.Back.Color1 = Color.White;
            btnNavListe8.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe8.StateCommon.Border.Width = 0;
            btnNavListe8.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe8.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe8.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe8.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe8.StateNormal.Back.Color1 = Color.White;
            btnNavListe8.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe8.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe8.TabIndex = 23;
            btnNavListe8.Tag = "View8";
            btnNavListe8.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe8.Values.Text = "\tBorçlu üyeler";
            // 
            // btnNavListe7
            // 
            btnNavListe7.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe7.Cursor = Cursors.Hand;
            btnNavListe7.Dock = DockStyle.Top;
            btnNavListe7.Location = new Point(0, 358);
            btnNavListe7.Name = "btnNavListe7";
            btnNavListe7.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe7.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe7.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe7.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe7.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe7.OverrideFocus.Border.Width = 3;
            btnNavListe7.Size = new Size(247, 30);
            btnNavListe7.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe7.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe7.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe7.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe7.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe7.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe7.StateCheckedNormal.Border.Width = 3;
            btnNavListe7.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe7.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe7.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe7.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe7.StateCommon.Back.Color1 = Color.White;
            btnNavListe7.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe7.StateCommon.Border.Width = 0;
            btnNavListe7.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe7.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe7.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe7.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe7.StateNormal.Back.Color1 = Color.White;
            btnNavListe7.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe7.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe7.TabIndex = 22;
            btnNavListe7.Tag = "View7";
            btnNavListe7.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe7.Values.Text = "\tKayıp kitaplar";
            // 
            // btnNavListe6
            // 
            btnNavListe6.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe6.Cursor = Cursors.Hand;
            btnNavListe6.Dock = DockStyle.Top;
            btnNavListe6.Location = new Point(0, 328);
            btnNavListe6.Name = "btnNavListe6";
            btnNavListe6.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe6.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe6.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe6.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe6.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe6.OverrideFocus.Border.Width = 3;
            btnNavListe6.Size = new Size(247, 30);
            btnNavListe6.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe6.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe6.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe6.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe6.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe6.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe6.StateCheckedNormal.Border.Width = 3;
            btnNavListe6.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe6.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe6.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe6.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe6.StateCommon.Back.Color1 = Color.White;
            btnNavListe6.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe6.StateCommon.Border.Width = 0;
            btnNavListe6.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe6.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe6.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe6.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe6.StateNormal.Back.Color1 = Color.White;
            btnNavListe6.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe6.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe6.TabIndex = 21;
            btnNavListe6.Tag = "View6";
            btnNavListe6.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe6.Values.Text = "\tHasarlı kitaplar";
            // 
            // btnNavListe5
            // 
            btnNavListe5.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe5.Cursor = Cursors.Hand;
            btnNavListe5.Dock = DockStyle.Top;
            btnNavListe5.Location = new Point(0, 298);
            btnNavListe5.Name = "btnNavListe5";
            btnNavListe5.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe5.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe5.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe5.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe5.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe5.OverrideFocus.Border.Width = 3;
            btnNavListe5.Size = new Size(247, 30);
            btnNavListe5.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe5.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe5.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe5.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe5.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe5.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe5.StateCheckedNormal.Border.Width = 3;
            btnNavListe5.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe5.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe5.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe5.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe5.StateCommon.Back.Color1 = Color.White;
            btnNavListe5.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe5.StateCommon.Border.Width = 0;
            btnNavListe5.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe5.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe5.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe5.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe5.StateNormal.Back.Color1 = Color.White;
            btnNavListe5.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe5.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe5.TabIndex = 20;
            btnNavListe5.Tag = "View4";
            btnNavListe5.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe5.Values.Text = "\tGeciken kitaplar";
            // 
            // btnNavListe4
            // 
            btnNavListe4.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe4.Cursor = Cursors.Hand;
            btnNavListe4.Dock = DockStyle.Top;
            btnNavListe4.Location = new Point(0, 268);
            btnNavListe4.Name = "btnNavListe4";
            btnNavListe4.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe4.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe4.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe4.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe4.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe4.OverrideFocus.Border.Width = 3;
            btnNavListe4.Size = new Size(247, 30);
            btnNavListe4.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe4.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe4.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe4.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe4.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe4.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe4.StateCheckedNormal.Border.Width = 3;
            btnNavListe4.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe4.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe4.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe4.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe4.StateCommon.Back.Color1 = Color.White;
            btnNavListe4.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe4.StateCommon.Border.Width = 0;
            btnNavListe4.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe4.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe4.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe4.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe4.StateNormal.Back.Color1 = Color.White;
            btnNavListe4.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe4.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe4.TabIndex = 17;
            btnNavListe4.Tag = "View3";
            btnNavListe4.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe4.Values.Text = "\tEn fazla okunan kitaplar";
            // 
            // btnNavListe3
            // 
            btnNavListe3.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe3.Cursor = Cursors.Hand;
            btnNavListe3.Dock = DockStyle.Top;
            btnNavListe3.Location = new Point(0, 238);
            btnNavListe3.Name = "btnNavListe3";
            btnNavListe3.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe3.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe3.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe3.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe3.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe3.OverrideFocus.Border.Width = 3;
            btnNavListe3.Size = new Size(247, 30);
            btnNavListe3.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe3.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe3.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe3.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe3.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe3.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe3.StateCheckedNormal.Border.Width = 3;
            btnNavListe3.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe3.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe3.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe3.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe3.StateCommon.Back.Color1 = Color.White;
            btnNavListe3.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe3.StateCommon.Border.Width = 0;
            btnNavListe3.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe3.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe3.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe3.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe3.StateNormal.Back.Color1 = Color.White;
            btnNavListe3.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe3.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe3.TabIndex = 16;
            btnNavListe3.Tag = "View2";
            btnNavListe3.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe3.Values.Text = "\tEn fazla kitap okuyan sınıflar";
            // 
            // btnNavListe2
            // 
            btnNavListe2.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe2.Cursor = Cursors.Hand;
            btnNavListe2.Dock = DockStyle.Top;
            btnNavListe2.Location = new Point(0, 208);
            btnNavListe2.Name = "btnNavListe2";
            btnNavListe2.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe2.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe2.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe2.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe2.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe2.OverrideFocus.Border.Width = 3;
            btnNavListe2.Size = new Size(247, 30);
            btnNavListe2.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe2.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe2.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe2.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe2.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe2.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe2.StateCheckedNormal.Border.Width = 3;
            btnNavListe2.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe2.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe2.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe2.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe2.StateCommon.Back.Color1 = Color.White;
            btnNavListe2.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe2.StateCommon.Border.Width = 0;
            btnNavListe2.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe2.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe2.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe2.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe2.StateNormal.Back.Color1 = Color.White;
            btnNavListe2.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe2.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe2.TabIndex = 15;
            btnNavListe2.Tag = "View1";
            btnNavListe2.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe2.Values.Text = "\tEn fazla kitap okuyan üyeler";
            // 
            // btnNavListe1
            // 
            btnNavListe1.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavListe1.Cursor = Cursors.Hand;
            btnNavListe1.Dock = DockStyle.Top;
            btnNavListe1.Location = new Point(0, 178);
            btnNavListe1.Name = "btnNavListe1";
            btnNavListe1.OverrideDefault.Back.Color1 = Color.White;
            btnNavListe1.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe1.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavListe1.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe1.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe1.OverrideFocus.Border.Width = 3;
            btnNavListe1.Size = new Size(247, 30);
            btnNavListe1.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe1.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavListe1.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavListe1.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavListe1.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe1.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavListe1.StateCheckedNormal.Border.Width = 3;
            btnNavListe1.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavListe1.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe1.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe1.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavListe1.StateCommon.Back.Color1 = Color.White;
            btnNavListe1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavListe1.StateCommon.Border.Width = 0;
            btnNavListe1.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Center;
            btnNavListe1.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavListe1.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 10F);
            btnNavListe1.StateDisabled.Back.Color1 = Color.Gray;
            btnNavListe1.StateNormal.Back.Color1 = Color.White;
            btnNavListe1.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe1.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavListe1.TabIndex = 14;
            btnNavListe1.Tag = "View5";
            btnNavListe1.Values.Image = Properties.Resources.bookmark_o;
            btnNavListe1.Values.Text = "\tÜyelerdeki kitaplar";
            // 
            // label4
            // 
            label4.Dock = DockStyle.Top;
            label4.Font = new Font("Segoe UI", 8F);
            label4.ForeColor = Color.DarkGray;
            label4.Location = new Point(0, 149);
            label4.Name = "label4";
            label4.Padding = new Padding(28, 0, 0, 0);
            label4.Size = new Size(247, 29);
            label4.TabIndex = 13;
            label4.Text = "ÖZEL LİSTELER";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnNavUyeler
            // 
            btnNavUyeler.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavUyeler.Cursor = Cursors.Hand;
            btnNavUyeler.Dock = DockStyle.Top;
            btnNavUyeler.Location = new Point(0, 109);
            btnNavUyeler.Name = "btnNavUyeler";
            btnNavUyeler.OverrideDefault.Back.Color1 = Color.White;
            btnNavUyeler.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavUyeler.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavUyeler.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavUyeler.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavUyeler.OverrideFocus.Border.Width = 3;
            btnNavUyeler.Size = new Size(247, 40);
            btnNavUyeler.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavUyeler.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavUyeler.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavUyeler.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavUyeler.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavUyeler.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavUyeler.StateCheckedNormal.Border.Width = 3;
            btnNavUyeler.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavUyeler.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavUyeler.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavUyeler.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavUyeler.StateCommon.Back.Color1 = Color.White;
            btnNavUyeler.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavUyeler.StateCommon.Border.Width = 0;
            btnNavUyeler.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavUyeler.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 12F);
            btnNavUyeler.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            btnNavUyeler.StateDisabled.Back.Color1 = Color.Gray;
            btnNavUyeler.StateNormal.Back.Color1 = Color.White;
            btnNavUyeler.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavUyeler.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavUyeler.TabIndex = 12;
            btnNavUyeler.Values.Image = ((Image)(resources.GetObject("btnNavUyeler.Values.Image")));
            btnNavUyeler.Values.Text = "\tÜyeler\r\n";
            // 
            // btnNavKitaplar
            // 
            btnNavKitaplar.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavKitaplar.Cursor = Cursors.Hand;
            btnNavKitaplar.Dock = DockStyle.Top;
            btnNavKitaplar.Location = new Point(0, 69);
            btnNavKitaplar.Name = "btnNavKitaplar";
            btnNavKitaplar.OverrideDefault.Back.Color1 = Color.White;
            btnNavKitaplar.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavKitaplar.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavKitaplar.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavKitaplar.OverrideFocus.Border.Width = 3;
            btnNavKitaplar.Size = new Size(247, 40);
            btnNavKitaplar.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavKitaplar.StateCheckedNormal.Back.Color2 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavKitaplar.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavKitaplar.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavKitaplar.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavKitaplar.StateCheckedNormal.Border.Width = 3;
            btnNavKitaplar.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavKitaplar.StateCheckedPressed.Back.Color2 = Color.White;
            btnNavKitaplar.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StateCheckedTracking.Back.Color2 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateCommon.Back.Color1 = Color.White;
            btnNavKitaplar.StateCommon.Back.Color2 = Color.White;
            btnNavKitaplar.StateCommon.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateCommon.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavKitaplar.StateCommon.Border.Width = 0;
            btnNavKitaplar.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavKitaplar.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 12F);
            btnNavKitaplar.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            btnNavKitaplar.StateDisabled.Back.Color1 = Color.Gray;
            btnNavKitaplar.StateDisabled.Back.Color2 = Color.White;
            btnNavKitaplar.StateDisabled.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateNormal.Back.Color1 = Color.White;
            btnNavKitaplar.StateNormal.Back.Color2 = Color.White;
            btnNavKitaplar.StateNormal.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StatePressed.Back.Color2 = Color.White;
            btnNavKitaplar.StatePressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StateTracking.Back.Color2 = Color.FromArgb(236, 236, 236);
            btnNavKitaplar.StateTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavKitaplar.TabIndex = 11;
            btnNavKitaplar.Values.Image = ((Image)(resources.GetObject("btnNavKitaplar.Values.Image")));
            btnNavKitaplar.Values.Text = "\tKitaplar";
            // 
            // btnNavIslemler
            // 
            btnNavIslemler.ButtonStyle = ButtonStyle.NavigatorStack;
            btnNavIslemler.Checked = true;
            btnNavIslemler.Cursor = Cursors.Hand;
            btnNavIslemler.Dock = DockStyle.Top;
            btnNavIslemler.Location = new Point(0, 29);
            btnNavIslemler.Name = "btnNavIslemler";
            btnNavIslemler.OverrideDefault.Back.Color1 = Color.White;
            btnNavIslemler.OverrideFocus.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavIslemler.OverrideFocus.Border.Color1 = Color.DodgerBlue;
            btnNavIslemler.OverrideFocus.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavIslemler.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavIslemler.OverrideFocus.Border.Width = 3;
            btnNavIslemler.Size = new Size(247, 40);
            btnNavIslemler.StateCheckedNormal.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavIslemler.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Switch33;
            btnNavIslemler.StateCheckedNormal.Back.ImageStyle = PaletteImageStyle.Tile;
            btnNavIslemler.StateCheckedNormal.Border.Color1 = Color.DodgerBlue;
            btnNavIslemler.StateCheckedNormal.Border.ColorStyle = PaletteColorStyle.Dashed;
            btnNavIslemler.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.Left;
            btnNavIslemler.StateCheckedNormal.Border.Width = 3;
            btnNavIslemler.StateCheckedPressed.Back.Color1 = Color.FromArgb(225, 225, 225);
            btnNavIslemler.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavIslemler.StateCheckedTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavIslemler.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Dashed;
            btnNavIslemler.StateCommon.Back.Color1 = Color.White;
            btnNavIslemler.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnNavIslemler.StateCommon.Border.Width = 0;
            btnNavIslemler.StateCommon.Content.Padding = new Padding(10, -1, -1, -1);
            btnNavIslemler.StateCommon.Content.ShortText.Font = new Font("Segoe UI", 12F);
            btnNavIslemler.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            btnNavIslemler.StateDisabled.Back.Color1 = Color.Gray;
            btnNavIslemler.StateNormal.Back.Color1 = Color.White;
            btnNavIslemler.StatePressed.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavIslemler.StateTracking.Back.Color1 = Color.FromArgb(236, 236, 236);
            btnNavIslemler.TabIndex = 10;
            btnNavIslemler.Values.Image = ((Image)(resources.GetObject("btnNavIslemler.Values.Image")));
            btnNavIslemler.Values.Text = "\tİşlemler";
            // 
            // label3
            // 
            label3.Dock = DockStyle.Top;
            label3.Font = new Font("Segoe UI", 8F);
            label3.ForeColor = Color.DarkGray;
            label3.Location = new Point(0, 0);
            label3.Name = "label3";
            label3.Padding = new Padding(28, 0, 0, 0);
            label3.Size = new Size(247, 29);
            label3.TabIndex = 1;
            label3.Text = "KÜTÜPHANE";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // PageFilters
            // 
            PageFilters.AutoHiddenSlideSize = new Size(200, 200);
            PageFilters.Controls.Add(navLstFilter);
            PageFilters.Controls.Add(label5);
            PageFilters.Flags = 65534;
            PageFilters.LastVisibleSet = true;
            PageFilters.MinimumSize = new Size(50, 50);
            PageFilters.Name = "PageFilters";
            PageFilters.Size = new Size(247, 565);
            PageFilters.Text = "Filtreler";
            PageFilters.TextDescription = "Filtreler";
            PageFilters.TextTitle = "Filtreler";
            PageFilters.ToolTipTitle = "Page ToolTip";
            PageFilters.UniqueName = "E6499919E0BD45578B9309511691C9FD";
            // 
            // navLstFilter
            // 
            navLstFilter.Dock = DockStyle.Fill;
            navLstFilter.FullRowSelect = true;
            navLstFilter.HideSelection = false;
            navLstFilter.Location = new Point(0, 29);
            navLstFilter.Name = "navLstFilter";
            navLstFilter.Size = new Size(247, 536);
            navLstFilter.SmallImageList = filterImageList;
            navLstFilter.TabIndex = 4;
            navLstFilter.UseCompatibleStateImageBehavior = false;
            navLstFilter.View = View.Details;
            navLstFilter.MouseUp += new MouseEventHandler(navLstFilter_MouseUp);
            // 
            // filterImageList
            // 
            filterImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("filterImageList.ImageStream")));
            filterImageList.TransparentColor = Color.Transparent;
            filterImageList.Images.SetKeyName(0, "switch_off.png");
            filterImageList.Images.SetKeyName(1, "switch_on.png");
            // 
            // label5
            // 
            label5.Dock = DockStyle.Top;
            label5.Font = new Font("Segoe UI", 8F);
            label5.ForeColor = Color.DarkGray;
            label5.Location = new Point(0, 0);
            label5.Name = "label5";
            label5.Padding = new Padding(28, 0, 0, 0);
            label5.Size = new Size(247, 29);
            label5.TabIndex = 2;
            label5.Text = "ŞUANKİ FİLTRELER";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ctxFilter
            // 
            ctxFilter.Items.AddRange(new KryptonContextMenuItemBase[] {
            kryptonContextMenuItems12,
            kryptonContextMenuHeading1,
            kryptonContextMenuItems8,
            kryptonContextMenuHeading2,
            kryptonContextMenuItems7});
            // 
            // kryptonContextMenuItems12
            // 
            kryptonContextMenuItems12.Items.AddRange(new KryptonContextMenuItemBase[] {
            kryptonContextMenuItem9});
            // 
            // kryptonContextMenuItem9
            // 
            kryptonContextMenuItem9.Text = "Yeni filtre";
            // 
            // kryptonContextMenuHeading1
            // 
            kryptonContextMenuHeading1.ExtraText = "";
            kryptonContextMenuHeading1.Text = "Seçili filtre";
            // 
            // kryptonContextMenuItems8
            // 
            kryptonContextMenuItems8.Items.AddRange(new KryptonContextMenuItemBase[] {
            kryptonContextMenuItem4,
            kryptonContextMenuSeparator2,
            kryptonContextMenuItem5,
            kryptonContextMenuItem6,
            kryptonContextMenuSeparator3,
            kryptonContextMenuItem7,
            kryptonContextMenuItem8});
            // 
            // kryptonContextMenuItem4
            // 
            kryptonContextMenuItem4.Text = "Devre dışı bırak";
            // 
            // kryptonContextMenuItem5
            // 
            kryptonContextMenuItem5.Text = "Yukarı taşı";
            // 
            // kryptonContextMenuItem6
            // 
            kryptonContextMenuItem6.Text = "Aşağı taşı";
            // 
            // kryptonContextMenuItem7
            // 
            kryptonContextMenuItem7.Text = "Düzenle";
            // 
            // kryptonContextMenuItem8
            // 
            kryptonContextMenuItem8.Text = "Filtreyi sil";
            // 
            // kryptonContextMenuHeading2
            // 
            kryptonContextMenuHeading2.ExtraText = "";
            kryptonContextMenuHeading2.Text = "Tüm filtreler";
            // 
            // kryptonContextMenuItems7
            // 
            kryptonContextMenuItems7.Items.AddRange(new KryptonContextMenuItemBase[] {
            kryptonContextMenuItem2,
            kryptonContextMenuSeparator4,
            kryptonContextMenuItem3});
            // 
            // kryptonContextMenuItem2
            // 
            kryptonContextMenuItem2.Tag = "TumunuDevreDisiBirak";
            kryptonContextMenuItem2.Text = "Tümünü devre dışı bırak";
            // 
            // kryptonContextMenuItem3
            // 
            kryptonContextMenuItem3.Tag = "TumunuTemizle";
            kryptonContextMenuItem3.Text = "Tüm filtreleri temizle";
            // 
            // NavCheckSet
            // 
            NavCheckSet.CheckButtons.Add(btnNavIslemler);
            NavCheckSet.CheckButtons.Add(btnNavKitaplar);
            NavCheckSet.CheckButtons.Add(btnNavUyeler);
            NavCheckSet.CheckButtons.Add(btnNavListe1);
            NavCheckSet.CheckButtons.Add(btnNavListe2);
            NavCheckSet.CheckButtons.Add(btnNavListe3);
            NavCheckSet.CheckButtons.Add(btnNavListe4);
            NavCheckSet.CheckButtons.Add(btnNavListe5);
            NavCheckSet.CheckButtons.Add(btnNavListe6);
            NavCheckSet.CheckButtons.Add(btnNavListe7);
            NavCheckSet.CheckButtons.Add(btnNavListe8);
            NavCheckSet.CheckButtons.Add(btnNavListe9);
            NavCheckSet.CheckButtons.Add(btnNavListe10);
            NavCheckSet.CheckedButton = btnNavIslemler;
            NavCheckSet.CheckedButtonChanged += new EventHandler(NavCheckSet_CheckedButtonChanged);
            // 
            // kryptonRibbonGroupComboBox1
            // 
            kryptonRibbonGroupComboBox1.DropDownWidth = 121;
            kryptonRibbonGroupComboBox1.FormattingEnabled = false;
            kryptonRibbonGroupComboBox1.ItemHeight = 15;
            kryptonRibbonGroupComboBox1.Text = "";
            // 
            // AnaForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1260, 781);
            Controls.Add(panelFill);
            Controls.Add(ribbon);
            Controls.Add(pnlDeneme);
            Controls.Add(menuAltBilgiCubugu);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MinimumSize = new Size(850, 540);
            Name = "AnaForm";
            PaletteMode = PaletteMode.Office2013;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Welmefen Kütüphane Programı";
            FormClosing += new FormClosingEventHandler(AnaForm_FormClosing);
            Load += new EventHandler(AnaForm_Load);
            menuAltBilgiCubugu.ResumeLayout(false);
            menuAltBilgiCubugu.PerformLayout();
            pnlDeneme.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox3)).EndInit();
            ctxRibbonKitap.ResumeLayout(false);
            ctxRibbonUye.ResumeLayout(false);
            ctxRibbonKopyala.ResumeLayout(false);
            ((ISupportInitialize)(ribbon)).EndInit();
            ((ISupportInitialize)(panelFill)).EndInit();
            panelFill.ResumeLayout(false);
            panelFill.PerformLayout();
            ((ISupportInitialize)(Navigator)).EndInit();
            Navigator.ResumeLayout(false);
            ((ISupportInitialize)(PageNavigation)).EndInit();
            PageNavigation.ResumeLayout(false);
            ((ISupportInitialize)(PageFilters)).EndInit();
            PageFilters.ResumeLayout(false);
            ((ISupportInitialize)(NavCheckSet)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
