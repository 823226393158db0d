namespace Pelmeto {
    public partial class FrmMain : Pelmeto.Utils.FrmStandart {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.bbWidZamowKlientow = new DevExpress.XtraBars.BarButtonItem();
            this.bbWidZlecProd = new DevExpress.XtraBars.BarButtonItem();
            this.bbWidWydaniaZewn = new DevExpress.XtraBars.BarButtonItem();
            this.bbWidDziennik = new DevExpress.XtraBars.BarButtonItem();
            this.bbWidWyloguj = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.bbUstParPolacz = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstOpcje = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstUslugi = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstUprawnienia = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstZalogSub = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstZalogRew = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstWylogSub = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.bbUstSkrotParPolacz = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstSkrotPlikConfig = new DevExpress.XtraBars.BarButtonItem();
            this.bbUstWyjscie = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.bbPomInstrukcja = new DevExpress.XtraBars.BarButtonItem();
            this.bbPomZdalna = new DevExpress.XtraBars.BarButtonItem();
            this.bbPomWczytajPlikAkt = new DevExpress.XtraBars.BarButtonItem();
            this.bbPomOprogramie = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.bbSkrotDodaj = new DevExpress.XtraBars.BarButtonItem();
            this.bbSkrotEdytuj = new DevExpress.XtraBars.BarButtonItem();
            this.bbSkrotPowiel = new DevExpress.XtraBars.BarButtonItem();
            this.bbSkrotUsun = new DevExpress.XtraBars.BarButtonItem();
            this.bbSkrotOdswierz = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.blblStatus1 = new DevExpress.XtraBars.BarStaticItem();
            this.blblStatusSubiekt = new DevExpress.XtraBars.BarStaticItem();
            this.blblDzis = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.butUstParPolacz1 = new DevExpress.XtraBars.BarButtonItem();
            this.butUstWyjscie = new DevExpress.XtraBars.BarButtonItem();
            this.butWidRozrachWgKh = new DevExpress.XtraBars.BarButtonItem();
            this.butUstOpcje = new DevExpress.XtraBars.BarButtonItem();
            this.butWidWiadPrzyg = new DevExpress.XtraBars.BarButtonItem();
            this.butWidWiadWysl = new DevExpress.XtraBars.BarButtonItem();
            this.butWidSzablonyWiad = new DevExpress.XtraBars.BarButtonItem();
            this.butWidKontrahenci = new DevExpress.XtraBars.BarButtonItem();
            this.butWidRozrachWgDok = new DevExpress.XtraBars.BarButtonItem();
            this.checkAutowysylka = new DevExpress.XtraBars.BarCheckItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblLookGrid4 = new DevExpress.XtraEditors.LabelControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbWidZamowKlienta = new DevExpress.XtraNavBar.NavBarItem();
            this.nbWidZlecProd = new DevExpress.XtraNavBar.NavBarItem();
            this.nbWidWydanieZewn = new DevExpress.XtraNavBar.NavBarItem();
            this.nbWidDziennik = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbUstParPolacz = new DevExpress.XtraNavBar.NavBarItem();
            this.nbUstOpcje = new DevExpress.XtraNavBar.NavBarItem();
            this.nbUstUprawnienia = new DevExpress.XtraNavBar.NavBarItem();
            this.llblZapiszZbiorczo = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblTxtGrid2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGrid2 = new DevExpress.XtraEditors.TextEdit();
            this.lblTxtGrid1 = new DevExpress.XtraEditors.LabelControl();
            this.txtGrid1 = new DevExpress.XtraEditors.TextEdit();
            this.lblDate4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDate3 = new DevExpress.XtraEditors.LabelControl();
            this.date3 = new DevExpress.XtraEditors.DateEdit();
            this.date4 = new DevExpress.XtraEditors.DateEdit();
            this.llblPrzegladaj = new DevExpress.XtraEditors.HyperLinkEdit();
            this.imgGridMain = new System.Windows.Forms.PictureBox();
            this.lblCheckCombo2 = new DevExpress.XtraEditors.LabelControl();
            this.checkCombo2 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblCheckCombo1 = new DevExpress.XtraEditors.LabelControl();
            this.checkCombo1 = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.gridAutoWysylka = new Pelmeto.Utils.GridPodstawowy();
            this.llblWidokDomyslny = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblOdswierz = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblGridMain = new DevExpress.XtraEditors.LabelControl();
            this.lblComboGrid3 = new DevExpress.XtraEditors.LabelControl();
            this.lblComboGrid1 = new DevExpress.XtraEditors.LabelControl();
            this.lblComboGrid2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDate2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDate1 = new DevExpress.XtraEditors.LabelControl();
            this.date1 = new DevExpress.XtraEditors.DateEdit();
            this.date2 = new DevExpress.XtraEditors.DateEdit();
            this.lookGrid1 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookGrid2 = new DevExpress.XtraEditors.LookUpEdit();
            this.lookGrid3 = new DevExpress.XtraEditors.LookUpEdit();
            this.radGroupLogi = new DevExpress.XtraEditors.RadioGroup();
            this.gridMain = new Pelmeto.Utils.GridPodstawowy();
            this.llblUsun = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblPowiel = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblDrukuj = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblZapiszDoPliku = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblUsunZaznacz = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblDodaj = new DevExpress.XtraEditors.HyperLinkEdit();
            this.llblEdytuj = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lookGrid4 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.Validator = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTrayWyjscie = new System.Windows.Forms.ToolStripMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblZapiszZbiorczo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date3.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date4.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblPrzegladaj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCombo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCombo1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAutoWysylka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblWidokDomyslny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblOdswierz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date2.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupLogi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblUsun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblPowiel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblDrukuj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblZapiszDoPliku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblUsunZaznacz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblDodaj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblEdytuj.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(633, 433);
            this.btnOk.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(716, 433);
            this.btnCancel.Visible = false;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.blblStatus1,
            this.blblDzis,
            this.barSubItem1,
            this.bbUstParPolacz,
            this.barSubItem2,
            this.bbPomOprogramie,
            this.bbUstWyjscie,
            this.butUstParPolacz1,
            this.butUstWyjscie,
            this.barSubItem3,
            this.bbWidZlecProd,
            this.butWidRozrachWgKh,
            this.bbUstOpcje,
            this.butUstOpcje,
            this.bbPomWczytajPlikAkt,
            this.blblStatusSubiekt,
            this.bbUstZalogSub,
            this.bbUstWylogSub,
            this.butWidWiadPrzyg,
            this.butWidWiadWysl,
            this.butWidSzablonyWiad,
            this.bbWidZamowKlientow,
            this.butWidKontrahenci,
            this.butWidRozrachWgDok,
            this.bbPomZdalna,
            this.bbPomInstrukcja,
            this.checkAutowysylka,
            this.barSubItem4,
            this.bbUstSkrotParPolacz,
            this.bbUstSkrotPlikConfig,
            this.bbWidDziennik,
            this.bbUstUprawnienia,
            this.bbWidWyloguj,
            this.bbWidWydaniaZewn,
            this.bbUstUslugi,
            this.barSubItem5,
            this.bbSkrotDodaj,
            this.bbSkrotEdytuj,
            this.bbSkrotUsun,
            this.bbSkrotOdswierz,
            this.bbSkrotPowiel,
            this.bbUstZalogRew});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 68;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar2
            // 
            this.bar2.BarName = "Menu główne";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.All;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "&Widok";
            this.barSubItem3.Id = 11;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbWidZamowKlientow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbWidZlecProd),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbWidWydaniaZewn),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbWidDziennik),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbWidWyloguj, true)});
            this.barSubItem3.Name = "barSubItem3";
            this.barSubItem3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbWidZamowKlientow
            // 
            this.bbWidZamowKlientow.Caption = "&Zamówienia od klientów";
            this.bbWidZamowKlientow.Glyph = global::Pelmeto.Properties.Resources.zamowienia16;
            this.bbWidZamowKlientow.Id = 43;
            this.bbWidZamowKlientow.LargeGlyph = global::Pelmeto.Properties.Resources.zamowienia32;
            this.bbWidZamowKlientow.Name = "bbWidZamowKlientow";
            this.bbWidZamowKlientow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidRozrachunki_ItemClick);
            // 
            // bbWidZlecProd
            // 
            this.bbWidZlecProd.Caption = "Zlecenia &produkcyjne";
            this.bbWidZlecProd.Glyph = global::Pelmeto.Properties.Resources.zlecenia16;
            this.bbWidZlecProd.Id = 14;
            this.bbWidZlecProd.LargeGlyph = global::Pelmeto.Properties.Resources.zlecenia32;
            this.bbWidZlecProd.Name = "bbWidZlecProd";
            this.bbWidZlecProd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidZlecProd_ItemClick);
            // 
            // bbWidWydaniaZewn
            // 
            this.bbWidWydaniaZewn.Caption = "&Wydania zewnętrzne";
            this.bbWidWydaniaZewn.Glyph = global::Pelmeto.Properties.Resources.wz16;
            this.bbWidWydaniaZewn.Id = 59;
            this.bbWidWydaniaZewn.LargeGlyph = global::Pelmeto.Properties.Resources.wz32;
            this.bbWidWydaniaZewn.Name = "bbWidWydaniaZewn";
            this.bbWidWydaniaZewn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidWydaniaZewn_ItemClick);
            // 
            // bbWidDziennik
            // 
            this.bbWidDziennik.Caption = "&Dziennik zdarzeń";
            this.bbWidDziennik.Glyph = global::Pelmeto.Properties.Resources.dziennik16;
            this.bbWidDziennik.Id = 56;
            this.bbWidDziennik.LargeGlyph = global::Pelmeto.Properties.Resources.dziennik32;
            this.bbWidDziennik.Name = "bbWidDziennik";
            this.bbWidDziennik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidDziennik_ItemClick);
            // 
            // bbWidWyloguj
            // 
            this.bbWidWyloguj.Caption = "Zmień &użytkownika";
            this.bbWidWyloguj.Id = 58;
            this.bbWidWyloguj.Name = "bbWidWyloguj";
            this.bbWidWyloguj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidWyloguj_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "&Ustawienia";
            this.barSubItem1.Id = 2;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstParPolacz),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstOpcje),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstUslugi),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstUprawnienia),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstZalogSub),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstZalogRew),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstWylogSub),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstWyjscie, true)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // bbUstParPolacz
            // 
            this.bbUstParPolacz.Caption = "&Parametry połączenia";
            this.bbUstParPolacz.Glyph = global::Pelmeto.Properties.Resources.ustawienia_16;
            this.bbUstParPolacz.Id = 4;
            this.bbUstParPolacz.LargeGlyph = global::Pelmeto.Properties.Resources.ustawienia_32;
            this.bbUstParPolacz.Name = "bbUstParPolacz";
            this.bbUstParPolacz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstParPolacz_ItemClick);
            // 
            // bbUstOpcje
            // 
            this.bbUstOpcje.Caption = "&Opcje";
            this.bbUstOpcje.Glyph = global::Pelmeto.Properties.Resources.opcje_16;
            this.bbUstOpcje.Id = 31;
            this.bbUstOpcje.LargeGlyph = global::Pelmeto.Properties.Resources.opcje_32;
            this.bbUstOpcje.Name = "bbUstOpcje";
            this.bbUstOpcje.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstOpcje_ItemClick);
            // 
            // bbUstUslugi
            // 
            this.bbUstUslugi.Caption = "Us&tawienia usług";
            this.bbUstUslugi.Id = 60;
            this.bbUstUslugi.Name = "bbUstUslugi";
            this.bbUstUslugi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbUstUslugi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstUslugi_ItemClick);
            // 
            // bbUstUprawnienia
            // 
            this.bbUstUprawnienia.Caption = "&Uprawnienia pracowników";
            this.bbUstUprawnienia.Glyph = global::Pelmeto.Properties.Resources.uprawnienia16;
            this.bbUstUprawnienia.Id = 57;
            this.bbUstUprawnienia.LargeGlyph = global::Pelmeto.Properties.Resources.uprawnienia32;
            this.bbUstUprawnienia.Name = "bbUstUprawnienia";
            this.bbUstUprawnienia.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbUstUprawnienia.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstUprawnienia_ItemClick);
            // 
            // bbUstZalogSub
            // 
            this.bbUstZalogSub.Caption = "&Zaloguj do &Subiekta GT";
            this.bbUstZalogSub.Id = 35;
            this.bbUstZalogSub.Name = "bbUstZalogSub";
            this.bbUstZalogSub.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstZalogSub_ItemClick);
            // 
            // bbUstZalogRew
            // 
            this.bbUstZalogRew.Caption = "Zaloguj do &Rewizora GT";
            this.bbUstZalogRew.Id = 67;
            this.bbUstZalogRew.Name = "bbUstZalogRew";
            this.bbUstZalogRew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstZalogRew_ItemClick);
            // 
            // bbUstWylogSub
            // 
            this.bbUstWylogSub.Caption = "&Wyloguj z Sfery";
            this.bbUstWylogSub.Id = 36;
            this.bbUstWylogSub.Name = "bbUstWylogSub";
            this.bbUstWylogSub.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstWylogSub_ItemClick);
            // 
            // barSubItem4
            // 
            this.barSubItem4.Caption = "Utwórz s&krót";
            this.barSubItem4.Id = 53;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstSkrotParPolacz),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUstSkrotPlikConfig)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // bbUstSkrotParPolacz
            // 
            this.bbUstSkrotParPolacz.Caption = "Na podstawie parametrów &połączenia";
            this.bbUstSkrotParPolacz.Id = 54;
            this.bbUstSkrotParPolacz.Name = "bbUstSkrotParPolacz";
            this.bbUstSkrotParPolacz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstSkrotParPolacz_ItemClick);
            // 
            // bbUstSkrotPlikConfig
            // 
            this.bbUstSkrotPlikConfig.Caption = "Na podstawie pliku &konfiguracyjnego";
            this.bbUstSkrotPlikConfig.Id = 55;
            this.bbUstSkrotPlikConfig.Name = "bbUstSkrotPlikConfig";
            this.bbUstSkrotPlikConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstSkrotPlikConfig_ItemClick);
            // 
            // bbUstWyjscie
            // 
            this.bbUstWyjscie.Caption = "W&yjście";
            this.bbUstWyjscie.Id = 7;
            this.bbUstWyjscie.Name = "bbUstWyjscie";
            this.bbUstWyjscie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstWyjscie_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "&Pomoc";
            this.barSubItem2.Id = 5;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPomInstrukcja),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPomZdalna),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPomWczytajPlikAkt),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPomOprogramie)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // bbPomInstrukcja
            // 
            this.bbPomInstrukcja.Caption = "&Instrukcja obsługi";
            this.bbPomInstrukcja.Glyph = global::Pelmeto.Properties.Resources.pomoc_16;
            this.bbPomInstrukcja.Id = 50;
            this.bbPomInstrukcja.LargeGlyph = global::Pelmeto.Properties.Resources.pomoc_32;
            this.bbPomInstrukcja.Name = "bbPomInstrukcja";
            this.bbPomInstrukcja.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbPomInstrukcja.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPomInstrukcja_ItemClick);
            // 
            // bbPomZdalna
            // 
            this.bbPomZdalna.Caption = "&Zdalna pomoc techniczna Pelmeto.pl";
            this.bbPomZdalna.Glyph = global::Pelmeto.Properties.Resources.ZdalnaPomoc16;
            this.bbPomZdalna.Id = 48;
            this.bbPomZdalna.LargeGlyph = global::Pelmeto.Properties.Resources.ZdalnaPomoc32;
            this.bbPomZdalna.Name = "bbPomZdalna";
            this.bbPomZdalna.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPomZdalna_ItemClick);
            // 
            // bbPomWczytajPlikAkt
            // 
            this.bbPomWczytajPlikAkt.Caption = "&Wczytaj plik aktywacyjny";
            this.bbPomWczytajPlikAkt.Glyph = global::Pelmeto.Properties.Resources.licencja_wczytaj_16;
            this.bbPomWczytajPlikAkt.Id = 33;
            this.bbPomWczytajPlikAkt.LargeGlyph = global::Pelmeto.Properties.Resources.licencja_wczytaj_32;
            this.bbPomWczytajPlikAkt.Name = "bbPomWczytajPlikAkt";
            this.bbPomWczytajPlikAkt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPomWczytajPlikAkt_ItemClick);
            // 
            // bbPomOprogramie
            // 
            this.bbPomOprogramie.Caption = "&O programie...";
            this.bbPomOprogramie.Glyph = global::Pelmeto.Properties.Resources.o_programie_16;
            this.bbPomOprogramie.Id = 6;
            this.bbPomOprogramie.LargeGlyph = global::Pelmeto.Properties.Resources.o_programie_32;
            this.bbPomOprogramie.Name = "bbPomOprogramie";
            this.bbPomOprogramie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbPomOprogramie_ItemClick);
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Skróty";
            this.barSubItem5.Id = 61;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSkrotDodaj),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSkrotEdytuj),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSkrotPowiel),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSkrotUsun),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSkrotOdswierz)});
            this.barSubItem5.Name = "barSubItem5";
            this.barSubItem5.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbSkrotDodaj
            // 
            this.bbSkrotDodaj.Caption = "&Dodaj";
            this.bbSkrotDodaj.Id = 62;
            this.bbSkrotDodaj.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Insert);
            this.bbSkrotDodaj.Name = "bbSkrotDodaj";
            // 
            // bbSkrotEdytuj
            // 
            this.bbSkrotEdytuj.Caption = "&Edytuj";
            this.bbSkrotEdytuj.Id = 63;
            this.bbSkrotEdytuj.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
            this.bbSkrotEdytuj.Name = "bbSkrotEdytuj";
            // 
            // bbSkrotPowiel
            // 
            this.bbSkrotPowiel.Caption = "&Powiel";
            this.bbSkrotPowiel.Id = 66;
            this.bbSkrotPowiel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.bbSkrotPowiel.Name = "bbSkrotPowiel";
            // 
            // bbSkrotUsun
            // 
            this.bbSkrotUsun.Caption = "&Usuń";
            this.bbSkrotUsun.Id = 64;
            this.bbSkrotUsun.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
            this.bbSkrotUsun.Name = "bbSkrotUsun";
            // 
            // bbSkrotOdswierz
            // 
            this.bbSkrotOdswierz.Caption = "&Odświerz";
            this.bbSkrotOdswierz.Id = 65;
            this.bbSkrotOdswierz.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.bbSkrotOdswierz.Name = "bbSkrotOdswierz";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.blblStatus1),
            new DevExpress.XtraBars.LinkPersistInfo(this.blblStatusSubiekt),
            new DevExpress.XtraBars.LinkPersistInfo(this.blblDzis)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // blblStatus1
            // 
            this.blblStatus1.Caption = "Zalogowany:";
            this.blblStatus1.Id = 0;
            this.blblStatus1.Name = "blblStatus1";
            this.blblStatus1.TextAlignment = System.Drawing.StringAlignment.Near;
            this.blblStatus1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // blblStatusSubiekt
            // 
            this.blblStatusSubiekt.Caption = "Rozłączony";
            this.blblStatusSubiekt.Id = 34;
            this.blblStatusSubiekt.Name = "blblStatusSubiekt";
            this.blblStatusSubiekt.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // blblDzis
            // 
            this.blblDzis.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.blblDzis.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.blblDzis.Caption = "Dziś: ";
            this.blblDzis.Id = 1;
            this.blblDzis.Name = "blblDzis";
            this.blblDzis.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.barDockControlTop, DevExpress.Utils.DefaultBoolean.Default);
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(804, 22);
            // 
            // barDockControlBottom
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.barDockControlBottom, DevExpress.Utils.DefaultBoolean.Default);
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 461);
            this.barDockControlBottom.Size = new System.Drawing.Size(804, 25);
            // 
            // barDockControlLeft
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.barDockControlLeft, DevExpress.Utils.DefaultBoolean.Default);
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 22);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 439);
            // 
            // barDockControlRight
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.barDockControlRight, DevExpress.Utils.DefaultBoolean.Default);
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(804, 22);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 439);
            // 
            // butUstParPolacz1
            // 
            this.butUstParPolacz1.Caption = "&Parametry połączenia";
            this.butUstParPolacz1.Id = 8;
            this.butUstParPolacz1.Name = "butUstParPolacz1";
            toolTipTitleItem1.Text = "&Parametry połączenia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.butUstParPolacz1.SuperTip = superToolTip1;
            this.butUstParPolacz1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.butUstParPolacz1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstParPolacz_ItemClick);
            // 
            // butUstWyjscie
            // 
            this.butUstWyjscie.Caption = "W&yjście";
            this.butUstWyjscie.Id = 10;
            this.butUstWyjscie.Name = "butUstWyjscie";
            toolTipTitleItem2.Text = "W&yjście";
            superToolTip2.Items.Add(toolTipTitleItem2);
            this.butUstWyjscie.SuperTip = superToolTip2;
            this.butUstWyjscie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstWyjscie_ItemClick);
            // 
            // butWidRozrachWgKh
            // 
            this.butWidRozrachWgKh.Caption = "&Rozrachunki wg kontrahentów";
            this.butWidRozrachWgKh.Id = 17;
            this.butWidRozrachWgKh.Name = "butWidRozrachWgKh";
            toolTipTitleItem3.Text = "Rozrachunki z kontrahentami";
            superToolTip3.Items.Add(toolTipTitleItem3);
            this.butWidRozrachWgKh.SuperTip = superToolTip3;
            this.butWidRozrachWgKh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidZlecProd_ItemClick);
            // 
            // butUstOpcje
            // 
            this.butUstOpcje.Caption = "&Opcje";
            this.butUstOpcje.Id = 32;
            this.butUstOpcje.Name = "butUstOpcje";
            this.butUstOpcje.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.butUstOpcje.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbUstOpcje_ItemClick);
            // 
            // butWidWiadPrzyg
            // 
            this.butWidWiadPrzyg.Caption = "Wiadomości &przygotowane";
            this.butWidWiadPrzyg.Id = 39;
            this.butWidWiadPrzyg.Name = "butWidWiadPrzyg";
            toolTipTitleItem4.Text = "Wiadomości &przygotowane";
            superToolTip4.Items.Add(toolTipTitleItem4);
            this.butWidWiadPrzyg.SuperTip = superToolTip4;
            // 
            // butWidWiadWysl
            // 
            this.butWidWiadWysl.Caption = "Wiadomości &wysłane";
            this.butWidWiadWysl.Id = 40;
            this.butWidWiadWysl.Name = "butWidWiadWysl";
            toolTipTitleItem5.Text = "Wiadomości &wysłane";
            superToolTip5.Items.Add(toolTipTitleItem5);
            this.butWidWiadWysl.SuperTip = superToolTip5;
            // 
            // butWidSzablonyWiad
            // 
            this.butWidSzablonyWiad.Caption = "&Szablony wiadomości";
            this.butWidSzablonyWiad.Id = 42;
            this.butWidSzablonyWiad.Name = "butWidSzablonyWiad";
            toolTipTitleItem6.Text = "&Szablony wiadomości";
            superToolTip6.Items.Add(toolTipTitleItem6);
            this.butWidSzablonyWiad.SuperTip = superToolTip6;
            // 
            // butWidKontrahenci
            // 
            this.butWidKontrahenci.Caption = "&Kontrahenci";
            this.butWidKontrahenci.Id = 44;
            this.butWidKontrahenci.Name = "butWidKontrahenci";
            toolTipTitleItem7.Text = "Kontrahenci";
            superToolTip7.Items.Add(toolTipTitleItem7);
            this.butWidKontrahenci.SuperTip = superToolTip7;
            this.butWidKontrahenci.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbWidRozrachunki_ItemClick);
            // 
            // butWidRozrachWgDok
            // 
            this.butWidRozrachWgDok.Caption = "Rozrachunki wg &dokumentów";
            this.butWidRozrachWgDok.Id = 46;
            this.butWidRozrachWgDok.Name = "butWidRozrachWgDok";
            toolTipTitleItem8.Text = "Rozrachunki wg &dokumentów";
            superToolTip8.Items.Add(toolTipTitleItem8);
            this.butWidRozrachWgDok.SuperTip = superToolTip8;
            // 
            // checkAutowysylka
            // 
            this.checkAutowysylka.Caption = "Autowysyłka";
            this.checkAutowysylka.Id = 51;
            this.checkAutowysylka.Name = "checkAutowysylka";
            // 
            // panelControl1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.panelControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.panelControl1.Controls.Add(this.lblLookGrid4);
            this.panelControl1.Controls.Add(this.navBarControl1);
            this.panelControl1.Controls.Add(this.llblZapiszZbiorczo);
            this.panelControl1.Controls.Add(this.lblTxtGrid2);
            this.panelControl1.Controls.Add(this.txtGrid2);
            this.panelControl1.Controls.Add(this.lblTxtGrid1);
            this.panelControl1.Controls.Add(this.txtGrid1);
            this.panelControl1.Controls.Add(this.lblDate4);
            this.panelControl1.Controls.Add(this.lblDate3);
            this.panelControl1.Controls.Add(this.date3);
            this.panelControl1.Controls.Add(this.date4);
            this.panelControl1.Controls.Add(this.llblPrzegladaj);
            this.panelControl1.Controls.Add(this.imgGridMain);
            this.panelControl1.Controls.Add(this.lblCheckCombo2);
            this.panelControl1.Controls.Add(this.checkCombo2);
            this.panelControl1.Controls.Add(this.lblCheckCombo1);
            this.panelControl1.Controls.Add(this.checkCombo1);
            this.panelControl1.Controls.Add(this.gridAutoWysylka);
            this.panelControl1.Controls.Add(this.llblWidokDomyslny);
            this.panelControl1.Controls.Add(this.llblOdswierz);
            this.panelControl1.Controls.Add(this.lblGridMain);
            this.panelControl1.Controls.Add(this.lblComboGrid3);
            this.panelControl1.Controls.Add(this.lblComboGrid1);
            this.panelControl1.Controls.Add(this.lblComboGrid2);
            this.panelControl1.Controls.Add(this.lblDate2);
            this.panelControl1.Controls.Add(this.lblDate1);
            this.panelControl1.Controls.Add(this.date1);
            this.panelControl1.Controls.Add(this.date2);
            this.panelControl1.Controls.Add(this.lookGrid1);
            this.panelControl1.Controls.Add(this.lookGrid2);
            this.panelControl1.Controls.Add(this.lookGrid3);
            this.panelControl1.Controls.Add(this.radGroupLogi);
            this.panelControl1.Controls.Add(this.gridMain);
            this.panelControl1.Controls.Add(this.llblUsun);
            this.panelControl1.Controls.Add(this.llblPowiel);
            this.panelControl1.Controls.Add(this.llblDrukuj);
            this.panelControl1.Controls.Add(this.llblZapiszDoPliku);
            this.panelControl1.Controls.Add(this.llblUsunZaznacz);
            this.panelControl1.Controls.Add(this.llblDodaj);
            this.panelControl1.Controls.Add(this.llblEdytuj);
            this.panelControl1.Controls.Add(this.lookGrid4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 22);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(804, 439);
            this.panelControl1.TabIndex = 762;
            // 
            // lblLookGrid4
            // 
            this.lblLookGrid4.Location = new System.Drawing.Point(88, 63);
            this.lblLookGrid4.Name = "lblLookGrid4";
            this.lblLookGrid4.Size = new System.Drawing.Size(14, 13);
            this.lblLookGrid4.TabIndex = 797;
            this.lblLookGrid4.Text = "St:";
            this.lblLookGrid4.Visible = false;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbWidZamowKlienta,
            this.nbWidZlecProd,
            this.nbUstParPolacz,
            this.nbUstOpcje,
            this.nbWidDziennik,
            this.nbUstUprawnienia,
            this.nbWidWydanieZewn});
            this.navBarControl1.Location = new System.Drawing.Point(683, 5);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 110;
            this.navBarControl1.Size = new System.Drawing.Size(110, 435);
            this.navBarControl1.TabIndex = 772;
            this.navBarControl1.Text = "navBarControl1";
            this.navBarControl1.Visible = false;
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Widok";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbWidZamowKlienta),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbWidZlecProd),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbWidWydanieZewn),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbWidDziennik)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // nbWidZamowKlienta
            // 
            this.nbWidZamowKlienta.Caption = "Zamówienia od klientów";
            this.nbWidZamowKlienta.LargeImage = global::Pelmeto.Properties.Resources.zamowienia32;
            this.nbWidZamowKlienta.Name = "nbWidZamowKlienta";
            this.nbWidZamowKlienta.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbWidRozrachunki_LinkClicked);
            // 
            // nbWidZlecProd
            // 
            this.nbWidZlecProd.Caption = "Zlecenia produkcyjne";
            this.nbWidZlecProd.LargeImage = global::Pelmeto.Properties.Resources.zlecenia32;
            this.nbWidZlecProd.Name = "nbWidZlecProd";
            this.nbWidZlecProd.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbWidZlecProd_LinkClicked);
            // 
            // nbWidWydanieZewn
            // 
            this.nbWidWydanieZewn.Caption = "Wydania zewnętrzne";
            this.nbWidWydanieZewn.LargeImage = global::Pelmeto.Properties.Resources.wz32;
            this.nbWidWydanieZewn.Name = "nbWidWydanieZewn";
            this.nbWidWydanieZewn.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbWidWydanieZewn_LinkClicked);
            // 
            // nbWidDziennik
            // 
            this.nbWidDziennik.Caption = "Dziennik zdarzeń";
            this.nbWidDziennik.LargeImage = global::Pelmeto.Properties.Resources.dziennik32;
            this.nbWidDziennik.Name = "nbWidDziennik";
            this.nbWidDziennik.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbWidDziennik_LinkClicked);
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Ustawienia";
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbUstParPolacz),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbUstOpcje),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbUstUprawnienia)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // nbUstParPolacz
            // 
            this.nbUstParPolacz.Caption = "Parametry połączenia";
            this.nbUstParPolacz.LargeImage = global::Pelmeto.Properties.Resources.ustawienia_32;
            this.nbUstParPolacz.Name = "nbUstParPolacz";
            this.nbUstParPolacz.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbUstParPolacz_LinkClicked);
            // 
            // nbUstOpcje
            // 
            this.nbUstOpcje.Caption = "Opcje";
            this.nbUstOpcje.LargeImage = global::Pelmeto.Properties.Resources.opcje_32;
            this.nbUstOpcje.Name = "nbUstOpcje";
            this.nbUstOpcje.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbUstOpcje_LinkClicked);
            // 
            // nbUstUprawnienia
            // 
            this.nbUstUprawnienia.Caption = "Uprawnienia pracowników";
            this.nbUstUprawnienia.LargeImage = global::Pelmeto.Properties.Resources.uprawnienia32;
            this.nbUstUprawnienia.Name = "nbUstUprawnienia";
            this.nbUstUprawnienia.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbUstUprawnienia_LinkClicked);
            // 
            // llblZapiszZbiorczo
            // 
            this.llblZapiszZbiorczo.EditValue = "Zapisz do pliku zbiorczo";
            this.llblZapiszZbiorczo.Location = new System.Drawing.Point(656, 12);
            this.llblZapiszZbiorczo.Name = "llblZapiszZbiorczo";
            this.llblZapiszZbiorczo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblZapiszZbiorczo.Properties.Appearance.Options.UseBackColor = true;
            this.llblZapiszZbiorczo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblZapiszZbiorczo.Size = new System.Drawing.Size(116, 18);
            this.llblZapiszZbiorczo.TabIndex = 795;
            // 
            // lblTxtGrid2
            // 
            this.lblTxtGrid2.Location = new System.Drawing.Point(614, 38);
            this.lblTxtGrid2.Name = "lblTxtGrid2";
            this.lblTxtGrid2.Size = new System.Drawing.Size(10, 13);
            this.lblTxtGrid2.TabIndex = 794;
            this.lblTxtGrid2.Text = "t2";
            this.lblTxtGrid2.Visible = false;
            // 
            // txtGrid2
            // 
            this.txtGrid2.Location = new System.Drawing.Point(631, 35);
            this.txtGrid2.Name = "txtGrid2";
            this.txtGrid2.Properties.ValidateOnEnterKey = true;
            this.txtGrid2.Size = new System.Drawing.Size(26, 20);
            this.txtGrid2.TabIndex = 793;
            this.txtGrid2.Visible = false;
            // 
            // lblTxtGrid1
            // 
            this.lblTxtGrid1.Location = new System.Drawing.Point(515, 14);
            this.lblTxtGrid1.Name = "lblTxtGrid1";
            this.lblTxtGrid1.Size = new System.Drawing.Size(10, 13);
            this.lblTxtGrid1.TabIndex = 792;
            this.lblTxtGrid1.Text = "t1";
            this.lblTxtGrid1.Visible = false;
            // 
            // txtGrid1
            // 
            this.txtGrid1.Location = new System.Drawing.Point(531, 11);
            this.txtGrid1.Name = "txtGrid1";
            this.txtGrid1.Properties.ValidateOnEnterKey = true;
            this.txtGrid1.Size = new System.Drawing.Size(27, 20);
            this.txtGrid1.TabIndex = 791;
            this.txtGrid1.Visible = false;
            // 
            // lblDate4
            // 
            this.lblDate4.Location = new System.Drawing.Point(534, 64);
            this.lblDate4.Name = "lblDate4";
            this.lblDate4.Size = new System.Drawing.Size(12, 13);
            this.lblDate4.TabIndex = 790;
            this.lblDate4.Text = "do";
            this.lblDate4.Visible = false;
            // 
            // lblDate3
            // 
            this.lblDate3.Location = new System.Drawing.Point(415, 64);
            this.lblDate3.Name = "lblDate3";
            this.lblDate3.Size = new System.Drawing.Size(12, 13);
            this.lblDate3.TabIndex = 789;
            this.lblDate3.Text = "od";
            this.lblDate3.Visible = false;
            // 
            // date3
            // 
            this.date3.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
            this.date3.Location = new System.Drawing.Point(440, 60);
            this.date3.Name = "date3";
            this.date3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date3.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date3.Size = new System.Drawing.Size(83, 20);
            this.date3.TabIndex = 787;
            this.date3.Visible = false;
            // 
            // date4
            // 
            this.date4.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
            this.date4.Location = new System.Drawing.Point(552, 60);
            this.date4.Name = "date4";
            this.date4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date4.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date4.Size = new System.Drawing.Size(83, 20);
            this.date4.TabIndex = 788;
            this.date4.Visible = false;
            // 
            // llblPrzegladaj
            // 
            this.llblPrzegladaj.EditValue = "Przeglądaj";
            this.llblPrzegladaj.Location = new System.Drawing.Point(292, 12);
            this.llblPrzegladaj.Name = "llblPrzegladaj";
            this.llblPrzegladaj.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblPrzegladaj.Properties.Appearance.Options.UseBackColor = true;
            this.llblPrzegladaj.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblPrzegladaj.Size = new System.Drawing.Size(56, 18);
            this.llblPrzegladaj.TabIndex = 768;
            // 
            // imgGridMain
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.imgGridMain, DevExpress.Utils.DefaultBoolean.Default);
            this.imgGridMain.Location = new System.Drawing.Point(5, 5);
            this.imgGridMain.Name = "imgGridMain";
            this.imgGridMain.Size = new System.Drawing.Size(48, 48);
            this.imgGridMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgGridMain.TabIndex = 783;
            this.imgGridMain.TabStop = false;
            // 
            // lblCheckCombo2
            // 
            this.lblCheckCombo2.Location = new System.Drawing.Point(729, 65);
            this.lblCheckCombo2.Name = "lblCheckCombo2";
            this.lblCheckCombo2.Size = new System.Drawing.Size(12, 13);
            this.lblCheckCombo2.TabIndex = 782;
            this.lblCheckCombo2.Text = "do";
            this.lblCheckCombo2.Visible = false;
            // 
            // checkCombo2
            // 
            this.checkCombo2.Location = new System.Drawing.Point(747, 62);
            this.checkCombo2.Name = "checkCombo2";
            this.checkCombo2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkCombo2.Properties.DropDownRows = 13;
            this.checkCombo2.Properties.MaxLength = 255;
            this.checkCombo2.Properties.PopupSizeable = false;
            this.checkCombo2.Properties.ShowButtons = false;
            this.checkCombo2.Properties.ShowPopupCloseButton = false;
            this.checkCombo2.Properties.ShowPopupShadow = false;
            this.checkCombo2.Size = new System.Drawing.Size(46, 20);
            this.checkCombo2.TabIndex = 781;
            this.checkCombo2.Visible = false;
            // 
            // lblCheckCombo1
            // 
            this.lblCheckCombo1.Location = new System.Drawing.Point(656, 65);
            this.lblCheckCombo1.Name = "lblCheckCombo1";
            this.lblCheckCombo1.Size = new System.Drawing.Size(12, 13);
            this.lblCheckCombo1.TabIndex = 780;
            this.lblCheckCombo1.Text = "do";
            this.lblCheckCombo1.Visible = false;
            // 
            // checkCombo1
            // 
            this.checkCombo1.Location = new System.Drawing.Point(674, 62);
            this.checkCombo1.Name = "checkCombo1";
            this.checkCombo1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkCombo1.Properties.DropDownRows = 13;
            this.checkCombo1.Properties.MaxLength = 255;
            this.checkCombo1.Properties.PopupSizeable = false;
            this.checkCombo1.Properties.ShowButtons = false;
            this.checkCombo1.Properties.ShowPopupCloseButton = false;
            this.checkCombo1.Properties.ShowPopupShadow = false;
            this.checkCombo1.Size = new System.Drawing.Size(44, 20);
            this.checkCombo1.TabIndex = 779;
            this.checkCombo1.Visible = false;
            // 
            // gridAutoWysylka
            // 
            this.gridAutoWysylka.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridAutoWysylka.Location = new System.Drawing.Point(201, 143);
            this.gridAutoWysylka.MeniWidok = false;
            this.gridAutoWysylka.MenuManager = this.barManager1;
            this.gridAutoWysylka.Name = "gridAutoWysylka";
            this.gridAutoWysylka.Size = new System.Drawing.Size(309, 188);
            this.gridAutoWysylka.TabIndex = 773;
            this.gridAutoWysylka.Visible = false;
            // 
            // llblWidokDomyslny
            // 
            this.llblWidokDomyslny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llblWidokDomyslny.EditValue = "Widok domyślny";
            this.llblWidokDomyslny.Location = new System.Drawing.Point(716, 37);
            this.llblWidokDomyslny.Name = "llblWidokDomyslny";
            this.llblWidokDomyslny.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblWidokDomyslny.Properties.Appearance.Options.UseBackColor = true;
            this.llblWidokDomyslny.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblWidokDomyslny.Size = new System.Drawing.Size(83, 18);
            this.llblWidokDomyslny.TabIndex = 757;
            this.llblWidokDomyslny.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.llblWidokDomyslny_OpenLink);
            // 
            // llblOdswierz
            // 
            this.llblOdswierz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llblOdswierz.EditValue = "Odśwież";
            this.llblOdswierz.Location = new System.Drawing.Point(664, 37);
            this.llblOdswierz.Name = "llblOdswierz";
            this.llblOdswierz.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblOdswierz.Properties.Appearance.Options.UseBackColor = true;
            this.llblOdswierz.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblOdswierz.Size = new System.Drawing.Size(46, 18);
            this.llblOdswierz.TabIndex = 754;
            // 
            // lblGridMain
            // 
            this.lblGridMain.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblGridMain.Location = new System.Drawing.Point(59, 5);
            this.lblGridMain.Name = "lblGridMain";
            this.lblGridMain.Size = new System.Drawing.Size(58, 25);
            this.lblGridMain.TabIndex = 747;
            this.lblGridMain.Text = "label1";
            // 
            // lblComboGrid3
            // 
            this.lblComboGrid3.Location = new System.Drawing.Point(356, 38);
            this.lblComboGrid3.Name = "lblComboGrid3";
            this.lblComboGrid3.Size = new System.Drawing.Size(11, 13);
            this.lblComboGrid3.TabIndex = 753;
            this.lblComboGrid3.Text = "c3";
            this.lblComboGrid3.Visible = false;
            // 
            // lblComboGrid1
            // 
            this.lblComboGrid1.Location = new System.Drawing.Point(5, 63);
            this.lblComboGrid1.Name = "lblComboGrid1";
            this.lblComboGrid1.Size = new System.Drawing.Size(14, 13);
            this.lblComboGrid1.TabIndex = 745;
            this.lblComboGrid1.Text = "St:";
            this.lblComboGrid1.Visible = false;
            // 
            // lblComboGrid2
            // 
            this.lblComboGrid2.Location = new System.Drawing.Point(517, 38);
            this.lblComboGrid2.Name = "lblComboGrid2";
            this.lblComboGrid2.Size = new System.Drawing.Size(11, 13);
            this.lblComboGrid2.TabIndex = 746;
            this.lblComboGrid2.Text = "c2";
            this.lblComboGrid2.Visible = false;
            // 
            // lblDate2
            // 
            this.lblDate2.Location = new System.Drawing.Point(305, 64);
            this.lblDate2.Name = "lblDate2";
            this.lblDate2.Size = new System.Drawing.Size(12, 13);
            this.lblDate2.TabIndex = 751;
            this.lblDate2.Text = "do";
            this.lblDate2.Visible = false;
            // 
            // lblDate1
            // 
            this.lblDate1.Location = new System.Drawing.Point(186, 64);
            this.lblDate1.Name = "lblDate1";
            this.lblDate1.Size = new System.Drawing.Size(12, 13);
            this.lblDate1.TabIndex = 750;
            this.lblDate1.Text = "od";
            this.lblDate1.Visible = false;
            // 
            // date1
            // 
            this.date1.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
            this.date1.Location = new System.Drawing.Point(211, 60);
            this.date1.Name = "date1";
            this.date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date1.Size = new System.Drawing.Size(83, 20);
            this.date1.TabIndex = 748;
            this.date1.Visible = false;
            // 
            // date2
            // 
            this.date2.EditValue = new System.DateTime(2011, 1, 25, 0, 0, 0, 0);
            this.date2.Location = new System.Drawing.Point(323, 60);
            this.date2.Name = "date2";
            this.date2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date2.Size = new System.Drawing.Size(83, 20);
            this.date2.TabIndex = 749;
            this.date2.Visible = false;
            // 
            // lookGrid1
            // 
            this.lookGrid1.Location = new System.Drawing.Point(25, 60);
            this.lookGrid1.Name = "lookGrid1";
            this.lookGrid1.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookGrid1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookGrid1.Properties.DropDownItemHeight = 20;
            this.lookGrid1.Properties.DropDownRows = 13;
            this.lookGrid1.Properties.NullText = "";
            this.lookGrid1.Properties.PopupSizeable = false;
            this.lookGrid1.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookGrid1.Properties.ShowFooter = false;
            this.lookGrid1.Properties.ShowHeader = false;
            this.lookGrid1.Size = new System.Drawing.Size(28, 20);
            this.lookGrid1.TabIndex = 743;
            this.lookGrid1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lookGrid1_EditValueChanging);
            // 
            // lookGrid2
            // 
            this.lookGrid2.Location = new System.Drawing.Point(534, 35);
            this.lookGrid2.Name = "lookGrid2";
            this.lookGrid2.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookGrid2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookGrid2.Properties.DropDownItemHeight = 20;
            this.lookGrid2.Properties.DropDownRows = 13;
            this.lookGrid2.Properties.NullText = "";
            this.lookGrid2.Properties.PopupSizeable = false;
            this.lookGrid2.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookGrid2.Properties.ShowFooter = false;
            this.lookGrid2.Properties.ShowHeader = false;
            this.lookGrid2.Size = new System.Drawing.Size(24, 20);
            this.lookGrid2.TabIndex = 744;
            // 
            // lookGrid3
            // 
            this.lookGrid3.Location = new System.Drawing.Point(373, 35);
            this.lookGrid3.Name = "lookGrid3";
            this.lookGrid3.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lookGrid3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookGrid3.Properties.DropDownItemHeight = 20;
            this.lookGrid3.Properties.DropDownRows = 13;
            this.lookGrid3.Properties.NullText = "";
            this.lookGrid3.Properties.PopupSizeable = false;
            this.lookGrid3.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.lookGrid3.Properties.ShowFooter = false;
            this.lookGrid3.Properties.ShowHeader = false;
            this.lookGrid3.Size = new System.Drawing.Size(33, 20);
            this.lookGrid3.TabIndex = 752;
            // 
            // radGroupLogi
            // 
            this.radGroupLogi.EditValue = false;
            this.radGroupLogi.Location = new System.Drawing.Point(913, 66);
            this.radGroupLogi.MenuManager = this.barManager1;
            this.radGroupLogi.Name = "radGroupLogi";
            this.radGroupLogi.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radGroupLogi.Properties.Appearance.Options.UseBackColor = true;
            this.radGroupLogi.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radGroupLogi.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Pełny log"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Tylko błędy")});
            this.radGroupLogi.Size = new System.Drawing.Size(92, 50);
            this.radGroupLogi.TabIndex = 766;
            this.radGroupLogi.Visible = false;
            // 
            // gridMain
            // 
            this.gridMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMain.Location = new System.Drawing.Point(5, 87);
            this.gridMain.MeniWidok = false;
            this.gridMain.MenuManager = this.barManager1;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(794, 346);
            this.gridMain.TabIndex = 44;
            // 
            // llblUsun
            // 
            this.llblUsun.EditValue = "Usuń";
            this.llblUsun.Location = new System.Drawing.Point(142, 36);
            this.llblUsun.Name = "llblUsun";
            this.llblUsun.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblUsun.Properties.Appearance.Options.UseBackColor = true;
            this.llblUsun.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblUsun.Size = new System.Drawing.Size(30, 18);
            this.llblUsun.TabIndex = 42;
            // 
            // llblPowiel
            // 
            this.llblPowiel.EditValue = "Powiel";
            this.llblPowiel.Location = new System.Drawing.Point(142, 36);
            this.llblPowiel.Name = "llblPowiel";
            this.llblPowiel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblPowiel.Properties.Appearance.Options.UseBackColor = true;
            this.llblPowiel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblPowiel.Size = new System.Drawing.Size(36, 18);
            this.llblPowiel.TabIndex = 43;
            // 
            // llblDrukuj
            // 
            this.llblDrukuj.EditValue = "Drukuj";
            this.llblDrukuj.Location = new System.Drawing.Point(178, 36);
            this.llblDrukuj.Name = "llblDrukuj";
            this.llblDrukuj.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblDrukuj.Properties.Appearance.Options.UseBackColor = true;
            this.llblDrukuj.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblDrukuj.Size = new System.Drawing.Size(37, 18);
            this.llblDrukuj.TabIndex = 767;
            this.llblDrukuj.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.llblDrukuj_OpenLink);
            // 
            // llblZapiszDoPliku
            // 
            this.llblZapiszDoPliku.EditValue = "Zapisz do pliku";
            this.llblZapiszDoPliku.Location = new System.Drawing.Point(575, 12);
            this.llblZapiszDoPliku.Name = "llblZapiszDoPliku";
            this.llblZapiszDoPliku.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblZapiszDoPliku.Properties.Appearance.Options.UseBackColor = true;
            this.llblZapiszDoPliku.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblZapiszDoPliku.Size = new System.Drawing.Size(75, 18);
            this.llblZapiszDoPliku.TabIndex = 786;
            // 
            // llblUsunZaznacz
            // 
            this.llblUsunZaznacz.EditValue = "Usuń zaznaczone";
            this.llblUsunZaznacz.Location = new System.Drawing.Point(259, 36);
            this.llblUsunZaznacz.Name = "llblUsunZaznacz";
            this.llblUsunZaznacz.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblUsunZaznacz.Properties.Appearance.Options.UseBackColor = true;
            this.llblUsunZaznacz.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblUsunZaznacz.Size = new System.Drawing.Size(89, 18);
            this.llblUsunZaznacz.TabIndex = 771;
            this.llblUsunZaznacz.Visible = false;
            this.llblUsunZaznacz.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.llblUsunZaznacz_OpenLink);
            // 
            // llblDodaj
            // 
            this.llblDodaj.EditValue = "Dodaj";
            this.llblDodaj.Location = new System.Drawing.Point(59, 36);
            this.llblDodaj.Name = "llblDodaj";
            this.llblDodaj.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblDodaj.Properties.Appearance.Options.UseBackColor = true;
            this.llblDodaj.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblDodaj.Size = new System.Drawing.Size(34, 18);
            this.llblDodaj.TabIndex = 40;
            // 
            // llblEdytuj
            // 
            this.llblEdytuj.EditValue = "Edytuj";
            this.llblEdytuj.Location = new System.Drawing.Point(99, 36);
            this.llblEdytuj.Name = "llblEdytuj";
            this.llblEdytuj.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.llblEdytuj.Properties.Appearance.Options.UseBackColor = true;
            this.llblEdytuj.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.llblEdytuj.Size = new System.Drawing.Size(37, 18);
            this.llblEdytuj.TabIndex = 41;
            // 
            // lookGrid4
            // 
            this.lookGrid4.Location = new System.Drawing.Point(108, 60);
            this.lookGrid4.Name = "lookGrid4";
            this.lookGrid4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookGrid4.Size = new System.Drawing.Size(28, 20);
            this.lookGrid4.TabIndex = 796;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.contextMenuStrip1, DevExpress.Utils.DefaultBoolean.Default);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTrayWyjscie});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(115, 26);
            // 
            // mnuTrayWyjscie
            // 
            this.mnuTrayWyjscie.Name = "mnuTrayWyjscie";
            this.mnuTrayWyjscie.Size = new System.Drawing.Size(114, 22);
            this.mnuTrayWyjscie.Text = "Wyjście";
            this.mnuTrayWyjscie.Click += new System.EventHandler(this.mnuTrayWyjscie_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.AutoPopDelay = 10000;
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.defaultToolTipController1_DefaultController_GetActiveObjectInfo);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "&Zaloguj do Rewizora GT";
            this.barButtonItem1.Id = 35;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "&Zaloguj do Rewizora GT";
            this.barButtonItem2.Id = 35;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // FrmMain
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 486);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(820, 520);
            this.Name = "FrmMain";
            this.helpProvider1.SetShowHelp(this, false);
            this.ShowIcon = true;
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QKopiarka";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblZapiszZbiorczo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date3.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date4.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblPrzegladaj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgGridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCombo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCombo1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAutoWysylka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblWidokDomyslny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblOdswierz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date2.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupLogi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblUsun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblPowiel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblDrukuj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblZapiszDoPliku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblUsunZaznacz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblDodaj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.llblEdytuj.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookGrid4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Validator)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
