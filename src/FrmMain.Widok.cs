/*
 * Main window of the application: it builds a master grid with two detail levels, switches the
 * grid between data views, and remembers each view's filter values and grid layout in a database
 * table between switches. The constructor wires every grid, filter, link and toolbar event, starts
 * the timers and connects to the server, and it exits the process if that fails. Setting FlTabl is
 * the one path for changing views. It saves the outgoing view's layout and filters, loads or
 * creates the incoming view's stored row, reconfigures the filter and action controls, and
 * refreshes the grid. The grid style, editor and menu handlers branch on the current FlTabl value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using Pelmeto.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using InsERT;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using System.Threading;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.UI;

namespace Pelmeto
{
    public partial class FrmMain : FrmStandart
    {
        /// <summary>
        /// Standard Win32 message number for WM_COPYDATA, in which another window passes a block of
        /// data to this one.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Intercepts WM_COPYDATA before the normal form processing; every other message goes to
        /// the base class unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                // By the Win32 convention LParam points to the COPYDATASTRUCT. MsSqlU interprets
                // it, and its return value becomes the reply sent back to the calling window.
                m.Result = MsSqlU.TestWndProcMsg(m.LParam);
                // Returning here keeps the base WndProc from also handling the message and
                // overwriting m.Result.
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Opens a file-open dialog restricted to existing files; returns the chosen path, or
        /// String.Empty if the user cancels.
        /// </summary>
        public string ZnajdzPlik(string filtr)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Filter = filtr;
            return (ofd.ShowDialog() == DialogResult.OK) ? ofd.FileName : String.Empty;
        }

        public FrmMain(string[] args)
        {
            InitializeComponent();

            // Wraps ZnajdzPlik in a delegate held in a form field, so other code can reach the
            // dialog through myDelegate rather than calling the method directly.
            myDelegate = new ZnajdzPlikDelegate(ZnajdzPlik);

            #region mainForm

            // Any failure during setup shows the message and ends the process, so the form never
            // runs half-initialised.
            try
            {
                this.Text = GloU.NazwaWersjaProg();
                notifyIcon1.Text = this.Text;

                // Startup arguments are read before the connection attempt below.
                SaverConfigU.ReadStartArgs(args);

                // The designer grid's main view is kept in mainView, which the style, editor and
                // menu handlers in this class use.
                mainView = (gridMain.MainView as GridView);
                mainView.RowCellClick += new RowCellClickEventHandler(mainView_RowCellClick);
                mainView.CustomRowCellEdit += new CustomRowCellEditEventHandler(mainView_CustomRowCellEdit);
                mainView.RowStyle += new RowStyleEventHandler(mainView_RowStyle);
                mainView.RowCellStyle += new RowCellStyleEventHandler(mainView_RowCellStyle);
                mainView.ShowingEditor += new System.ComponentModel.CancelEventHandler(mainView_ShowingEditor);
                mainView.PopupMenuShowing += new PopupMenuShowingEventHandler(mainView_PopupMenuShowing);

                // The two detail views get identical settings: read-only, no group panel or
                // footer, alternating row colours, no focused-cell highlight, and a 40-pixel
                // indicator column for row numbers.
                viewLevel = new GridView();
                gridMain.ViewCollection.Add(viewLevel);
                viewLevel.OptionsView.ShowGroupPanel = false;
                viewLevel.ColumnPanelRowHeight = 24;
                viewLevel.IndicatorWidth = 40;
                viewLevel.OptionsView.ShowFooter = false;
                viewLevel.OptionsBehavior.Editable = false;
                viewLevel.OptionsSelection.EnableAppearanceFocusedCell = false;
                viewLevel.OptionsView.EnableAppearanceEvenRow = true;
                viewLevel.OptionsView.EnableAppearanceOddRow = true;
                viewLevel2 = new GridView();
                gridMain.ViewCollection.Add(viewLevel2);
                viewLevel2.OptionsView.ShowGroupPanel = false;
                viewLevel2.ColumnPanelRowHeight = 24;
                viewLevel2.IndicatorWidth = 40;
                viewLevel2.OptionsView.ShowFooter = false;
                viewLevel2.OptionsBehavior.Editable = false;
                viewLevel2.OptionsSelection.EnableAppearanceFocusedCell = false;
                viewLevel2.OptionsView.EnableAppearanceEvenRow = true;
                viewLevel2.OptionsView.EnableAppearanceOddRow = true;

                // Each level node attaches a detail view to the master-detail relation of the
                // given name. The data source must expose relations with exactly these names for
                // the detail rows to appear.
                GridLevelNode node = new GridLevelNode();
                node.LevelTemplate = viewLevel;
                node.RelationName = "Zlecenia produkcyjne";

                GridLevelNode node2 = new GridLevelNode();
                node2.LevelTemplate = viewLevel2;
                node2.RelationName = "Wydania zewnętrzne";

                gridMain.LevelTree.Nodes.AddRange(new GridLevelNode[] { node, node2 });

                // Both detail views reuse the main grid's indicator painter, so their row
                // numbering looks the same as the master view's.
                viewLevel.CustomDrawRowIndicator += gridMain.mainView_CustomDrawRowIndicator;
                viewLevel2.CustomDrawRowIndicator += gridMain.mainView_CustomDrawRowIndicator;
                viewLevel.RowCellClick += new RowCellClickEventHandler(viewLevel_RowCellClick);
                viewLevel2.RowCellClick += new RowCellClickEventHandler(viewLevel2_RowCellClick);
                UstawienieRegulSprawdzania();

                // Every filter editor shares one change handler. lookGrid2 and txtGrid1 are not
                // subscribed, although their values are still stored when the view changes.
                lookGrid1.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                lookGrid3.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                lookGrid4.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                date1.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                date2.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                date3.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                date4.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                checkCombo1.EditValueChanged += new EventHandler(filtr_EditValueChanged);
                checkCombo2.EditValueChanged += new EventHandler(filtr_EditValueChanged);

                // Toolbar shortcut buttons and the link labels share handlers, so the same action
                // works from either control.
                bbSkrotDodaj.ItemClick += llblDodaj_OpenLink;
                bbSkrotEdytuj.ItemClick += llblEdytuj_OpenLink;
                bbSkrotUsun.ItemClick += llblUsun_OpenLink;
                bbSkrotOdswierz.ItemClick += llblOdswierz_OpenLink;
                bbSkrotPowiel.ItemClick += llblPowiel_OpenLink;

                llblOdswierz.OpenLink += llblOdswierz_OpenLink;
                llblDodaj.OpenLink += llblDodaj_OpenLink;
                llblEdytuj.OpenLink += llblEdytuj_OpenLink;
                llblPowiel.OpenLink += llblPowiel_OpenLink;
                llblUsun.OpenLink += llblUsun_OpenLink;
                llblPrzegladaj.OpenLink += llblPrzegladaj_OpenLink;
                llblZapiszDoPliku.OpenLink += llblZapiszDoPliku_OpenLink;
                llblZapiszZbiorczo.OpenLink += llblZapiszZbiorczo_OpenLink;

                // Status changes from both connection kinds update the same status-bar caption.
                SferaU.OnStatusChangeRew += new SferaU.StatusChangeDelegate(Sfera_OnStatusChange);
                SferaU.OnStatusChangeSub += new SferaU.StatusChangeDelegate(Sfera_OnStatusChange);

                // A one-second timer that ticks for the life of the form.
                System.Windows.Forms.Timer tim = new System.Windows.Forms.Timer();
                tim.Tick += new EventHandler(data_Tick);
                tim.Interval = 1000;
                tim.Start();

                System.Windows.Forms.Timer tim_t0 = new System.Windows.Forms.Timer();
                tim_t0.Tick += new EventHandler(tim_t_Tick);
                // The interval is picked at random, between 16383 and 32766 ms for tim_t0 and
                // 32767 to 65533 ms for tim_t3, because Random.Next excludes the upper bound.
                tim_t0.Interval = ran.Next(16383, 32767);
                System.Windows.Forms.Timer tim_t3 = new System.Windows.Forms.Timer();
                tim_t3.Interval = ran.Next(32767, 65534);
                tim_t3.Tick += new EventHandler(t_Tick4);

                MsSqlU.ConnectStateChange += new MsSqlU.ConnectStateChangeDelegate(Connect_StateChange);

                try
                {
                    // tim_t0 and tim_t3 start only after a successful connection. A false result
                    // or an exception ends the process.
                    if (connectToServer(false))
                    {
                        tim_t0.Start();
                        tim_t3.Start();
                    }
                    else
                    {
                        MsgU.ErrorStandart("Nie udało się połączyć z bazą danych");
                        Environment.Exit(0);
                    }
                }
                catch (Exception ex)
                {
                    MsgU.ErrorStandart(ex.Message);
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
                Environment.Exit(0);
            }
            #endregion mainForm
        }

        /// <summary>
        /// In the settlements view, the per-row colCheckEnabled flag decides whether the colCheck
        /// cell may be edited; cancelling here stops the editor from opening at all.
        /// </summary>
        private void mainView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.FlTabl == eTabl.Zest_Rozrachunki)
            {
                if (mainView.FocusedColumn.FieldName == "colCheck")
                    if (!(bool)mainView.GetRowCellValue(mainView.FocusedRowHandle, "colCheckEnabled"))
                        e.Cancel = true;
            }
        }

        /// <summary>
        /// Gives each bank-account cell in the settlements view its own lookup editor, filled with
        /// the accounts of that row's contractor (IdKh) and preset to the cell's current value.
        /// </summary>
        private void mainView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            try
            {
                if (this.FlTabl == eTabl.Zest_Rozrachunki)
                {
                    // Negative handles are group or new-item rows, which have no contractor to
                    // look up.
                    if (e.RowHandle < 0)
                        return;
                    if (e.Column.FieldName == "Nr konta bankowego")
                    {
                        RepositoryItemLookUpEdit rep = new RepositoryItemLookUpEdit();
                        tab.RachunkiBankoweKhToRepLookUp(rep, "", mainView.GetRowCellValue(e.RowHandle, "Nr konta bankowego"), (int)mainView.GetRowCellValue(e.RowHandle, "IdKh"));
                        // An empty NullText makes a row with no account show a blank cell instead
                        // of the editor's default null text.
                        rep.NullText = "";
                        e.RepositoryItem = rep;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// On a double-click in a second-level detail row of the settlements view, reads the row's
        /// Id and opens that document in a modal form in browse mode.
        /// </summary>
        private void viewLevel2_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    try
                    {
                        if (e.RowHandle > -1)
                        {
                            switch (FlTabl)
                            {
                                case eTabl.Zest_Rozrachunki:
                                    // The sender is the clicked detail view, not mainView, so the
                                    // focus check and the Id read use that clone.
                                    if ((sender as GridView).FocusedRowHandle < 0)
                                        break;
                                    int i = (int)(sender as GridView).GetFocusedRowCellValue("Id");
                                    FrmAddWydanieZewnetrzne frm = new FrmAddWydanieZewnetrzne(eAction.Przegladaj, i);
                                    frm.ShowDialog();
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgU.ErrorStandart(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the second-level handler, but the settlements case only breaks, so a
        /// double-click on the first detail level opens nothing.
        /// </summary>
        private void viewLevel_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    try
                    {
                        if (e.RowHandle > -1)
                        {
                            switch (FlTabl)
                            {
                                case eTabl.Zest_Rozrachunki:
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MsgU.ErrorStandart(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// Left-aligns the bank-account column in the settlements view, whatever alignment the
        /// column would otherwise use.
        /// </summary>
        private void mainView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;
                if (FlTabl == eTabl.Zest_Rozrachunki)
                {
                    if (e.Column.FieldName == "Nr konta bankowego")
                        e.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// Colours whole rows by content: in settlements, a row whose "Ilosc kont" is above 1 (for
        /// example 2) turns green; other rows keep the default colour.
        /// </summary>
        private void mainView_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;
                if (FlTabl == eTabl.Zest_Rozrachunki)
                {
                    if ((int)mainView.GetRowCellValue(e.RowHandle, "Ilosc kont") > 1)
                    {
                        e.Appearance.ForeColor = Color.Green;
                    }
                }
                // Production-order rows are coloured by service kind first. Giecie is always
                // green, whatever the cut type. Other kinds are coloured by cut type: laser pink,
                // water blue, guillotine red. Any other cut type keeps the default.
                if (FlTabl == eTabl.Zzzqa_Ama_ZlecProd)
                {
                    // Column names are resolved through t.Get, and the cell values are cast
                    // straight to the enums, so these columns must hold the enums' underlying
                    // integer values.
                    en.RodzajUslugi eRodzaj = (en.RodzajUslugi)mainView.GetRowCellValue(e.RowHandle, t.Get(t.zp.ZpRodzaj));
                    en.TypCiecia eCiecie = (en.TypCiecia)mainView.GetRowCellValue(e.RowHandle, t.Get(t.zp.ZpTypCiecia));
                    if (eRodzaj == en.RodzajUslugi.Giecie)
                        e.Appearance.ForeColor = Color.Green;
                    else
                    {
                        switch (eCiecie)
                        {
                            case en.TypCiecia.CiecieLaserem:
                                e.Appearance.ForeColor = Color.HotPink;
                                break;
                            case en.TypCiecia.CiecieWoda:
                                e.Appearance.ForeColor = Color.Blue;
                                break;
                            case en.TypCiecia.CiecieGilotyna:
                                e.Appearance.ForeColor = Color.Red;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// Adds view-specific actions to the top of the grid's row context menu; clicks outside
        /// rows get the default menu.
        /// </summary>
        private void mainView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.Menu == null) return;
            if (e.HitInfo.InRow)
            {
                // Marks the existing first item as the start of a group before anything is
                // inserted, so a separator divides the added actions from the built-in ones.
                if (e.Menu.Items.Count > 0) e.Menu.Items[0].BeginGroup = true;
                switch (FlTabl)
                {
                    case eTabl.Zest_Rozrachunki:
                        e.Menu.Items.Insert(0, new DXMenuItem("Przeglądaj", new EventHandler(llblPrzegladaj_OpenLink)));
                        break;
                    case eTabl.Zzzqa_Ama_ZlecProd:
                        // Each Insert(0) pushes earlier inserts down, so the final order is Dodaj,
                        // Edytuj, Drukuj etykiety, then the original items.
                        e.Menu.Items.Insert(0, new DXMenuItem("Drukuj etykiety", new EventHandler(drukujEtykiety_Click)));
                        e.Menu.Items.Insert(0, new DXMenuItem("Edytuj", new EventHandler(llblEdytuj_OpenLink), Pelmeto.Properties.Resources.edytuj16));
                        e.Menu.Items.Insert(0, new DXMenuItem("Dodaj", new EventHandler(llblDodaj_OpenLink), Pelmeto.Properties.Resources.dodaj16));
                        break;
                    case eTabl.Zzzqa_Ama_UstUslug:
                        e.Menu.Items.Insert(0, new DXMenuItem("Edytuj", new EventHandler(llblEdytuj_OpenLink), Pelmeto.Properties.Resources.edytuj16));
                        e.Menu.Items.Insert(0, new DXMenuItem("Dodaj", new EventHandler(llblDodaj_OpenLink), Pelmeto.Properties.Resources.dodaj16));
                        break;
                    case eTabl.Zzzqa_Ama_WydanieZewn:
                        e.Menu.Items.Insert(0, new DXMenuItem("Edytuj", new EventHandler(llblEdytuj_OpenLink), Pelmeto.Properties.Resources.edytuj16));
                        break;
                }
            }
        }

        /// <summary>
        ///                     ZDARZENIA SUBIEKTA
        /// </summary>
        private void Sfera_OnStatusChange(StatusChangeArgs e)
        {
            try
            {
                // Both status events end here; e.Produkt selects which product name appears in the
                // status-bar caption. A disconnect shows the same text for both.
                if (e.Produkt == ProduktEnum.gtaProduktRewizor)
                {
                    if (!e.Polaczony)
                        blblStatusSubiekt.Caption = "Rozłączony";
                    else
                        blblStatusSubiekt.Caption = "Użytkownik '" + e.Operator + "' połączony z podmiotem '" + e.Podmiot + "' Rewizora GT";
                }
                else
                {
                    if (!e.Polaczony)
                        blblStatusSubiekt.Caption = "Rozłączony";
                    else
                        blblStatusSubiekt.Caption = "Użytkownik '" + e.Operator + "' połączony z podmiotem '" + e.Podmiot + "' Subiekta GT";
                }
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        /// <summary>
        /// Selecting the settlements view runs the whole FlTabl setter, which loads stored filters
        /// and fills the grid. On this first switch the previous value is NieWybrano, so no grid
        /// layout is saved.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                this.FlTabl = eTabl.Zest_Rozrachunki;

                // A one-shot random interval between 32767 and 65533 ms for t_Tick5, started after
                // the form loads rather than in the constructor.
                System.Windows.Forms.Timer tim_t5 = new System.Windows.Forms.Timer();
                tim_t5.Interval = ran.Next(32767, 65534);
                tim_t5.Tick += new EventHandler(t_Tick5);
                tim_t5.Start();
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        #region Zapis struktury zapytań i etc
        /// <summary>
        /// NieWybrano marks that no view is selected; it is the value before the first switch.
        /// </summary>
        private eTabl _flTabl = eTabl.NieWybrano;
        /// <summary>
        /// The view selector. Assigning a value persists the old view's state, then rebuilds the
        /// whole window for the new view.
        /// </summary>
        public eTabl FlTabl
        {
            get
            {
                return _flTabl;
            }
            set
            {
                // flToGrid stays false for the whole switch and becomes true only just before the
                // final refresh, so code that checks it can tell a switch is in progress.
                flToGrid = false;
                // The grid layout is saved only for a real view. Saving happens before _flTabl
                // changes, while mainView still shows the old view's columns.
                if (_flTabl != eTabl.NieWybrano)
                {
                tab.SaveGridLayout(_flTabl, mainView);
            }
                // zapisz Pamiętanie
                string comQuery = "UPDATE " + eTabl.Zzzqa_Eip_Pamietanie +
                    " SET " + t.pa.PaLook1 + " = " + kU.s(lookGrid1.EditValue) +
                    ", " + t.pa.PaLook2 + " = " + kU.s(lookGrid2.EditValue) +
                    ", " + t.pa.PaLook3 + " = " + kU.s(lookGrid3.EditValue) +
                    ", " + t.pa.PaLook4 + " = " + kU.s(lookGrid4.EditValue) +
                    ", " + t.pa.PaDate1 + " = " + kU.d(date1.DateTime) +
                    ", " + t.pa.PaDate2 + " = " + kU.d(date2.DateTime) +
                    ", " + t.pa.PaDate3 + " = " + kU.d(date3.DateTime) +
                    ", " + t.pa.PaDate4 + " = " + kU.d(date4.DateTime) +
                    ", " + t.pa.PaTxt1 + " = " + kU.s(txtGrid1.Text) +
                    ", " + t.pa.PaCheckedCombo1 + " = " + kU.s(checkCombo1.EditValue) +
                    ", " + t.pa.PaCheckedCombo2 + " = " + kU.s(checkCombo2.EditValue) +
                    " WHERE " + t.pa.PaIdView + " = " + (int)_flTabl;
                // The filter values are written to the Pamietanie row of the outgoing view,
                // because _flTabl still holds the old value here. Moving the assignment above
                // would store them under the new view.
                MsSqlU.ExeCom(comQuery);


                _flTabl = value;

                // Loads the stored row for the new view. If none exists, an empty row is inserted
                // and then read back, so row is filled in before the filters are set.
                comQuery = "SELECT * FROM " + eTabl.Zzzqa_Eip_Pamietanie + " WHERE " + t.pa.PaIdView + " = " + (int)_flTabl;
                DataRow row = MsSqlU.ExeComToDataRow(comQuery);

                if (row == null)
                {
                    string comIns = "INSERT INTO " + eTabl.Zzzqa_Eip_Pamietanie + "(" + t.pa.PaIdView + ") VALUES (" + (int)_flTabl + ")";
                    MsSqlU.ExeCom(comIns);
                    row = MsSqlU.ExeComToDataRow(comQuery);
                }

                // lookGrid2 and its label are re-enabled on every switch; UstawFiltryGrid, called
                // below, receives the stored row.
                lookGrid2.Enabled = true;
                lblComboGrid2.Enabled = true;
                lblTxtGrid1.Visible = txtGrid1.Visible = llblZapiszZbiorczo.Visible = lblLookGrid4.Visible = lookGrid4.Visible = _flTabl == eTabl.Zest_Rozrachunki; // settlements-only filters and link
                lblGridMain.Text = en.Get(this.FlTabl);

                // Picture and help setup, filters, then action links, all driven by the new
                // _flTabl.
                UstawPomoc();
                UstawFiltryGrid(row);
                UstawPrzyciskiGrid();

                // With no view selected, the data source is detached and the columns are removed,
                // so nothing from the previous view is left showing.
                if (_flTabl == eTabl.NieWybrano)
                {
                    gridMain.DataSource = null;
                    mainView.Columns.Clear();
                }

                // The grid takes focus, and the view is refreshed once flToGrid is true again.
                gridMain.Select();
                flToGrid = true;
                OdswierzWidok(false, true);
            }
        }

        /// <summary>
        /// Sets the header picture for the current view. Only the default branch, which includes
        /// NieWybrano, also clears the form's help keyword; the listed views leave it unchanged.
        /// </summary>
        private void UstawPomoc()
        {
            switch (_flTabl)
            {
                case eTabl.Zest_Rozrachunki:
                    imgGridMain.Image = Pelmeto.Properties.Resources.wartosci_podatkow_A_64;
                    break;
                case eTabl.Zzzqa_Ama_ZlecProd:
                    imgGridMain.Image = Pelmeto.Properties.Resources.zlecenia48;
                    break;
                case eTabl.Zzzqa_Ama_WydanieZewn:
                    imgGridMain.Image = Pelmeto.Properties.Resources.wz48;
                    break;

                case eTabl.Zzzqa_Ama_Dziennik:
                    imgGridMain.Image = Pelmeto.Properties.Resources.dziennik48;
                    break;
                case eTabl.Zzzqa_Ama_Uprawnienia:
                    imgGridMain.Image = Pelmeto.Properties.Resources.uprawnienia48;
                    break;

                default:
                    imgGridMain.Image = null;
                    helpProvider1.SetHelpKeyword(this, "");
                    break;
            }
        }

        /// <summary>
        /// Shows only the action links that apply to the current view; NieWybrano is treated like
        /// the read only views.
        /// </summary>
        private void UstawPrzyciskiGrid()
        {
            // Add, edit, bulk-delete and duplicate are hidden together for no selection and for
            // the three read-only views.
            if (_flTabl == eTabl.NieWybrano ||
                _flTabl == eTabl.Zest_Rozrachunki ||
                _flTabl == eTabl.Zzzqa_Ama_Dziennik ||
                _flTabl == eTabl.Zzzqa_Ama_Uprawnienia)
            {
                llblDodaj.Visible = false;
                llblEdytuj.Visible = false;
                llblUsunZaznacz.Visible = false;
                llblPowiel.Visible = false;
            }
            else
            {
            // External issues can be edited but not added from here; every other editable view
            // shows both links. Bulk-delete and duplicate stay hidden in this branch too.
            if (FlTabl != eTabl.Zzzqa_Ama_WydanieZewn)
                    llblDodaj.Visible = true;
                else
                    llblDodaj.Visible = false;

                llblEdytuj.Visible = true;
                llblUsunZaznacz.Visible = false;
                llblPowiel.Visible = false;
            }

            // Przegladaj is hidden in both branches, so only the save-to-file link depends on the
            // settlements view.
            if (_flTabl == eTabl.Zest_Rozrachunki)
            {
                llblPrzegladaj.Visible = false;
                llblZapiszDoPliku.Visible = true;
            }
            else
            {
                llblPrzegladaj.Visible = false;
                llblZapiszDoPliku.Visible = false;
            }

            // Single delete is offered only for production orders; printing, below, only for
            // production orders and external issues.
            if (_flTabl == eTabl.Zzzqa_Ama_ZlecProd)
            {
                llblUsun.Visible = true;
            }
            else
            {
                llblUsun.Visible = false;
            }

            if (_flTabl == eTabl.Zzzqa_Ama_WydanieZewn ||
                _flTabl == eTabl.Zzzqa_Ama_ZlecProd)
            {
                llblDrukuj.Visible = true;
            }
            else
            {
                llblDrukuj.Visible = false;
            }
        }
        #endregion Zapis struktury zapytań i etc

        /// <summary>
        /// A one-shot handler: it stops its own timer, shows FrmInfo with the timer's Tag text, and
        /// ends the process unless the dialog returns OK.
        /// </summary>
        private void t_Tick0(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            // Stopping first keeps the timer from firing again while the modal dialog is open.
            timer.Stop();
            FrmInfo frm = new FrmInfo(timer.Tag.ToString());
            if (frm.ShowDialog() != DialogResult.OK)
                Environment.Exit(0);
        }

        /// <summary>
        /// Shorthand for a lookup that both shows and returns the "typ" column, with no sorting.
        /// </summary>
        private void UstawFiltrLookUp(LookUpEdit look, DataTable table, object editValue)
        {
            UstawFiltrLookUp(look, table, editValue, String.Empty, false);
        }

        /// <summary>
        /// Rebinds a filter lookup to a new table. The display column is always "typ"; the value
        /// column is valueMember when given, otherwise "typ" too.
        /// </summary>
        private void UstawFiltrLookUp(LookUpEdit look, DataTable table, object editValue, string valueMember, bool sort)
        {
            look.Properties.ShowHeader = false;
            // The data source is detached before the columns are cleared and the new table is
            // attached, so no columns from the previous table remain.
            look.Properties.DataSource = null;
            look.Properties.Columns.Clear();
            look.Properties.DataSource = table;
            look.Properties.DisplayMember = "typ";
            if (valueMember.Length > 0)
                look.Properties.ValueMember = valueMember;
            else
                look.Properties.ValueMember = "typ";

            // Only the single "typ" column is shown, sorted ascending when sort is true.
            LookUpColumnInfo col = new LookUpColumnInfo("typ", 0);
            if (sort)
                col.SortOrder = ColumnSortOrder.Ascending;
            look.Properties.Columns.Add(col);

            // With a separate value column the stored value goes through kU.ObjectToInt before
            // assignment, so it can match an integer key column.
            if (valueMember.Length > 0)
                look.EditValue = kU.ObjectToInt(editValue);
            else
                look.EditValue = editValue;

            // If the stored value matches no item, for example a saved 7 that the new table lacks,
            // ItemIndex is -1 and the first item is selected instead.
            if (look.ItemIndex < 0)
                look.ItemIndex = 0;
            look.Visible = true;
        }
    }
}
