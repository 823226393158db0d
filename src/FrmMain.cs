/*
 * Declares the controls of the main window of a WinForms application and tears them down: a
 * DevExpress bar manager with menus and status items, a navigation bar, two GridPodstawowy grids
 * with filter editors around them, and a tray icon with a context menu. It also holds a flag, a
 * random number generator, three grid view references and a public ZnajdzPlikDelegate field.
 * Dispose releases the form's component container before handing over to the FrmStandart base.
 */
namespace Pelmeto
{
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraNavBar;
    using InsERT;
    using Pelmeto.Utils;
    using System;
    using System.ComponentModel;
    using System.Media;
    using System.Xml.XPath;

    public partial class FrmMain : FrmStandart
    {
        private bool flToGrid;
        /// <summary>
        /// A single instance is kept for the form's lifetime so that successive draws come from one
        /// sequence; instances created in quick succession can share a time-based seed and repeat
        /// the same numbers.
        /// </summary>
        private Random ran = new Random();

        #region Kontrolki

        /// <summary>
        /// The bar manager owns bar2, bar3 and every bar item below; the four dock controls that
        /// follow are the form edges it can dock bars into.
        /// </summary>
        private BarManager barManager1;
        private Bar bar2;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem blblStatus1;
        private BarStaticItem blblDzis;
        private BarSubItem barSubItem1;
        private BarButtonItem bbUstParPolacz;
        private BarSubItem barSubItem2;
        private BarButtonItem bbPomOprogramie;
        private BarButtonItem bbUstWyjscie;
        private BarButtonItem butUstParPolacz1;
        private BarButtonItem butUstWyjscie;
        private PanelControl panelControl1;
        /// <summary>
        /// Validation rules are attached to individual editors through this provider, and it checks
        /// and marks only the editors that have a rule.
        /// </summary>
        private DXValidationProvider Validator;
        private BarSubItem barSubItem3;
        private HyperLinkEdit llblEdytuj;
        private HyperLinkEdit llblDodaj;
        private HyperLinkEdit llblUsun;
        private HyperLinkEdit llblPowiel;
        private GridPodstawowy gridMain;
        private LabelControl lblGridMain;
        private LabelControl lblComboGrid3;
        private LabelControl lblComboGrid1;
        private LabelControl lblComboGrid2;
        private LabelControl lblDate2;
        private LabelControl lblDate1;
        private DateEdit date1;
        private DateEdit date2;
        private HyperLinkEdit llblOdswierz;
        private BarButtonItem bbWidZlecProd;
        private HyperLinkEdit llblWidokDomyslny;
        private BarButtonItem butWidRozrachWgKh;
        /// <summary>
        /// lookGrid1 to lookGrid3 are LookUpEdit controls, and their values are picked from a bound
        /// list rather than typed freely.
        /// </summary>
        private LookUpEdit lookGrid1;
        private LookUpEdit lookGrid2;
        private LookUpEdit lookGrid3;
        private RadioGroup radGroupLogi;
        private BarButtonItem bbUstOpcje;
        private BarButtonItem butUstOpcje;
        private BarButtonItem bbPomWczytajPlikAkt;
        private BarStaticItem blblStatusSubiekt;
        private BarButtonItem bbUstZalogSub;
        private BarButtonItem bbUstWylogSub;
        private BarButtonItem butWidWiadPrzyg;
        private BarButtonItem butWidWiadWysl;
        private HyperLinkEdit llblDrukuj;
        private HyperLinkEdit llblPrzegladaj;
        private BarButtonItem butWidSzablonyWiad;
        private BarButtonItem bbWidZamowKlientow;
        private BarButtonItem butWidKontrahenci;
        private BarButtonItem butWidRozrachWgDok;
        private HyperLinkEdit llblUsunZaznacz;
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroup1;
        private NavBarGroup navBarGroup2;
        private NavBarItem nbWidZamowKlienta;
        private NavBarItem nbWidZlecProd;
        private NavBarItem nbUstParPolacz;
        private NavBarItem nbUstOpcje;
        private BarButtonItem bbPomZdalna;
        /// <summary>
        /// The tray icon stays visible in the notification area until it is hidden or disposed,
        /// even while the form itself is hidden.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuTrayWyjscie;
        private GridPodstawowy gridAutoWysylka;
        private LabelControl lblCheckCombo2;
        private CheckedComboBoxEdit checkCombo2;
        private LabelControl lblCheckCombo1;
        private CheckedComboBoxEdit checkCombo1;
        private HelpProvider helpProvider1;
        private BarButtonItem bbPomInstrukcja;
        private PictureBox imgGridMain;
        /// <summary>
        /// Unlike the button items, this bar item keeps a checked state that toggles each time it
        /// is clicked.
        /// </summary>
        private BarCheckItem checkAutowysylka;
        private BarSubItem barSubItem4;
        private BarButtonItem bbUstSkrotParPolacz;
        private BarButtonItem bbUstSkrotPlikConfig;
        private BarButtonItem bbWidDziennik;
        private NavBarItem nbWidDziennik;
        private BarButtonItem bbUstUprawnienia;
        private NavBarItem nbUstUprawnienia;
        private BarButtonItem bbWidWyloguj;
        private BarButtonItem bbWidWydaniaZewn;
        private NavBarItem nbWidWydanieZewn;
        private BarButtonItem bbUstUslugi;
        private BarSubItem barSubItem5;
        private BarButtonItem bbSkrotDodaj;
        private BarButtonItem bbSkrotEdytuj;
        private BarButtonItem bbSkrotUsun;
        private BarButtonItem bbSkrotOdswierz;
        private BarButtonItem bbSkrotPowiel;
        private DefaultToolTipController defaultToolTipController1;
        private HyperLinkEdit llblZapiszDoPliku;
        private LabelControl lblDate4;
        private LabelControl lblDate3;
        private DateEdit date3;
        private DateEdit date4;
        private LabelControl lblTxtGrid2;
        private TextEdit txtGrid2;
        private LabelControl lblTxtGrid1;
        private TextEdit txtGrid1;
        private HyperLinkEdit llblZapiszZbiorczo;
        private LabelControl lblLookGrid4;
        /// <summary>
        /// Despite its look prefix, this is an ImageComboBoxEdit and not a LookUpEdit like
        /// lookGrid1 to lookGrid3.
        /// </summary>
        private ImageComboBoxEdit lookGrid4;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem bbUstZalogRew;

        #endregion Kontrolki

        /// <summary>
        /// These three fields are plain GridView references and do not create views themselves;
        /// they are null until code assigns them.
        /// </summary>
        private GridView viewLevel;
        private GridView viewLevel2;
        private GridView mainView;

        /// <summary>
        /// Being public, this delegate can be assigned or invoked from outside the form; it is null
        /// until assigned, so calling it before then throws a NullReferenceException.
        /// </summary>
        public ZnajdzPlikDelegate myDelegate;
        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, which means an explicit
            // Dispose call rather than finalization; the null check covers a form whose component
            // container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs on both paths so that FrmStandart and Form can release their own
            // resources, including the window handle.
            base.Dispose(disposing);
        }

        #endregion
    }
}
