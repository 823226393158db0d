/*
 * Lays out the filter controls above the main grid for the view held in _flTabl, fills their lists
 * and restores their values from a remembered-settings row. When the form closes, it writes the
 * same values back to Zzzqa_Eip_Pamietanie. UstawFiltryGrid and FrmMain_FormClosed use the same
 * controls (lookGrid1–4, date1–4, txtGrid1, checkCombo1–2) and the same t.pa columns, so a value
 * read in one must be saved by the other. Double-clicking a grid row opens the browse or edit
 * link, depending on the view. One timer handler checks the stored key against the licensee
 * fields, and another keeps the today's-date caption current.
 */
using System;
using System.Windows.Forms;
using Pelmeto.Utils;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;

namespace Pelmeto
{
 public partial class FrmMain : FrmStandart
 {
  #region UstawFiltryGrid
  /// <summary>
  /// Each case lays out its controls from left to right: every label or editor starts at the
  /// previous control's Left + Width plus a multiple of Margin.Right (2 between a label and its
  /// editor, 4 between groups). For example, with lblComboGrid1 at Left=10, Width=110 and
  /// Margin.Right=3, lookGrid1 goes to 10+110+6=126. rowPam is indexed by the PaLook, PaDate and
  /// PaTxt1 column names, so those columns must exist in the row.
  /// </summary>
  private void UstawFiltryGrid(DataRow rowPam)
  {
   switch (_flTabl)
   {
    case eTabl.Zest_Rozrachunki:
    {
     // Filtered views use a 40-pixel column header row; the default branch goes back to 24.
     mainView.ColumnPanelRowHeight=40;
     lblComboGrid1.Text="Stosunek do terminu:";
     lblComboGrid1.Left=imgGridMain.Left; 
     lblComboGrid1.Visible=true; 
     lookGrid1.Left=lblComboGrid1.Left+lblComboGrid1.Width+2*lblComboGrid1.Margin.Right; lookGrid1.Width=250;
     DataTable dtable=new DataTable();
     dtable.Columns.Add("typ",typeof(string));
     // Only a text column "typ" is built here, so UstawFiltrLookUp is called without a value
     // column name, unlike the Format list below, which adds an int "value" column.
     foreach (en.TypFaktury d in Enum.GetValues(typeof(en.TypFaktury))) dtable.Rows.Add(en.Get(d));
     UstawFiltrLookUp(lookGrid1,dtable,rowPam[t.pa.PaLook1.ToString()]);


     lblLookGrid4.Text="Flaga:";
     lblLookGrid4.Left=lookGrid1.Left+lookGrid1.Width+4*lookGrid1.Margin.Right; lblLookGrid4.Visible=true; 
     lookGrid4.Left=lblLookGrid4.Left+lblLookGrid4.Width + 2 * lblLookGrid4.Margin.Right; 
     lookGrid4.Width=100;
     // "(wszystkie)" is the catch-all flag entry; the selection is restored from PaLook4.
     tab.FlagiToImageCombo(lookGrid4,"(wszystkie)",rowPam[t.pa.PaLook4.ToString()],1);


     lblComboGrid3.Text="Nr konta zleceniodawcy:";
     // This label is placed relative to imgGridMain rather than after lookGrid4, so it begins a
     // separate run of controls.
     lblComboGrid3.Left=imgGridMain.Left+imgGridMain.Width+4*imgGridMain.Margin.Right; lblComboGrid3.Visible=true;
     lookGrid3.Width=210; lookGrid3.Left=lblComboGrid3.Left+lblComboGrid3.Width+2*lblComboGrid3.Margin.Right;
     tab.RachunkiBankowePdToLookUp(lookGrid3,string.Empty,rowPam[t.pa.PaLook3.ToString()]);


     lblComboGrid2.Text="Format:"; 
     lblComboGrid2.Left=lookGrid3.Left+lookGrid3.Width+4*lookGrid3.Margin.Right; lblComboGrid2.Visible=true;
     lookGrid2.Left=lblComboGrid2.Left+lblComboGrid2.Width+2*lblComboGrid2.Margin.Right; lookGrid2.Width=125;
     dtable=new DataTable();
     dtable.Columns.Add("typ",typeof(string));
     dtable.Columns.Add("value",typeof(int));
     // Wszystkie is skipped, so the Format list has no catch-all entry; each row keeps the enum's
     // int in "value".
     foreach (en.Format d in Enum.GetValues(typeof(en.Format))) if (d!=en.Format.Wszystkie) dtable.Rows.Add(en.Get(d),(int)d);
     UstawFiltrLookUp(lookGrid2,dtable,rowPam[t.pa.PaLook2.ToString()],"value",false);

     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;

     lblDate1.Text="Data powst. od:";
     // The date range is placed after lookGrid4, so lookGrid4 has to be positioned and sized
     // earlier in this case.
     lblDate1.Left= lookGrid4.Left+lookGrid4.Width+4*lookGrid4.Margin.Right; lblDate1.Visible = true;
     date1.Left=lblDate1.Left+lblDate1.Width+2*lblDate1.Margin.Right; date1.Visible = true;
     lblDate2.Text="do:";
     lblDate2.Left=date1.Left+date1.Width+4*date1.Margin.Right; lblDate2.Visible = true;
     date2.Left=lblDate2.Left+lblDate2.Width+2*lblDate2.Margin.Right; date2.Visible = true;

     // date3 and date4 stay hidden, but the end of the method still restores them and
     // FrmMain_FormClosed still saves them.
     date3.Visible = false;
     date4.Visible = false;

     lblTxtGrid1.Text="Dopisek do tytułu płatności:";
     lblTxtGrid1.Left=lblGridMain.Left+lblGridMain.Width+10*lblGridMain.Margin.Right; lblTxtGrid1.Visible=true;
     txtGrid1.Left=lblTxtGrid1.Left+ lblTxtGrid1.Width + 2 * lblTxtGrid1.Margin.Right; txtGrid1.Width=200;
     txtGrid1.Text=rowPam[t.pa.PaTxt1.ToString()].ToString(); txtGrid1.Visible=true;
     // The two save links follow txtGrid1, so they move whenever txtGrid1's Left or Width changes.
     llblZapiszDoPliku.Left=txtGrid1.Left+txtGrid1.Width+4*txtGrid1.Margin.Right;
     llblZapiszZbiorczo.Left= llblZapiszDoPliku.Left + llblZapiszDoPliku.Width + 2 * llblZapiszDoPliku.Margin.Right;

     // This year range is only a default: the PaDate checks after the switch overwrite it whenever
     // the remembered row holds dates.
     CzasU.SetOkresRok(date1,date2);
     break;
    }
    case eTabl.Zzzqa_Ama_ZlecProd:
    {
     mainView.ColumnPanelRowHeight=40;
     lblComboGrid1.Text="Rodzaj:";
     lblComboGrid1.Visible=true;
     lookGrid1.Left=lblComboGrid1.Left+lblComboGrid1.Width+2*lblComboGrid1.Margin.Right; lookGrid1.Width=120;
     DataTable dt=new DataTable();
     dt.Columns.Add("typ",typeof(string));
     dt.Columns.Add("value",typeof(int));
     foreach (en.RodzajUslugi d in Enum.GetValues(typeof(en.RodzajUslugi))) dt.Rows.Add(en.Get(d),(int)d);
     UstawFiltrLookUp(lookGrid1,dt,rowPam[t.pa.PaLook1.ToString()],"value",false);

     lblComboGrid2.Text="Typ cięcia:";
     lblComboGrid2.Left=lookGrid1.Left+lookGrid1.Width+4*lookGrid1.Margin.Right; lblComboGrid2.Visible=true;
     lookGrid2.Left=lblComboGrid2.Left+lblComboGrid2.Width+2*lblComboGrid2.Margin.Right; lookGrid2.Width=120;
     lblComboGrid2.Top=lblComboGrid1.Top; lookGrid2.Top=lookGrid1.Top; // on the kind's row, not over the links Usuń and Drukuj
     dt=new DataTable();
     dt.Columns.Add("typ",typeof(string));
     dt.Columns.Add("value",typeof(int));
     foreach (en.TypCiecia d in Enum.GetValues(typeof(en.TypCiecia))) dt.Rows.Add(en.Get(d),(int)d);
     UstawFiltrLookUp(lookGrid2,dt,rowPam[t.pa.PaLook2.ToString()],"value",false);
     // Calls the change handler directly with the restored value as both old and new, with null as
     // sender. Whatever the handler sets from lookGrid1 is then applied once at setup, after
     // lookGrid2 has been filled.
     lookGrid1_EditValueChanging(null,new ChangingEventArgs(lookGrid1.EditValue,lookGrid1.EditValue));

     lblComboGrid3.Text="Status:";
     lblComboGrid3.Left=lookGrid2.Left+lookGrid2.Width+4*lookGrid2.Margin.Right; lblComboGrid3.Visible=true;
     lookGrid3.Left=lblComboGrid3.Left+lblComboGrid3.Width+2*lblComboGrid3.Margin.Right; lookGrid3.Width=120;
     dt=new DataTable();
     dt.Columns.Add("typ",typeof(string));
     dt.Columns.Add("value",typeof(int));
     foreach (en.StatusZlecProd d in Enum.GetValues(typeof(en.StatusZlecProd))) dt.Rows.Add(en.Get(d),(int)d);
     UstawFiltrLookUp(lookGrid3,dt,rowPam[t.pa.PaLook3.ToString()],"value",false);

     lblDate1.Text="Data zlecenia od:";

     lblDate1.Left = lookGrid3.Left + lookGrid3.Width + 4 * lookGrid3.Margin.Right; lblDate1.Visible = true;
     date1.Left = lblDate1.Left + lblDate1.Width + 2 * lblDate1.Margin.Right; date1.Visible = true;
     lblDate2.Text = "do:";
     lblDate2.Left = date1.Left + date1.Width + 4 * date1.Margin.Right; lblDate2.Visible = true;
     date2.Left = lblDate2.Left + lblDate2.Width + 2 * lblDate2.Margin.Right; date2.Visible = true;

     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;

     // Default range for the order dates; remembered dates replace it after the switch.
     CzasU.SetOkresRok(date1, date2);

     break;
    }
    case eTabl.Zzzqa_Ama_WydanieZewn:
    {
     mainView.ColumnPanelRowHeight=40;
     lblComboGrid1.Visible=false; lookGrid1.Visible=false;
     lblComboGrid2.Visible=false; lookGrid2.Visible=false;
     lblComboGrid3.Visible=false; lookGrid3.Visible=false;

     lblDate1.Text="Data od:";

     lblDate1.Left=lblGridMain.Left; lblDate1.Visible = true;
     date1.Left=lblDate1.Left + lblDate1.Width + 2 * lblDate1.Margin.Right; date1.Visible = true;
     lblDate2.Text="do:";
     lblDate2.Left=date1.Left + date1.Width + 4 * date1.Margin.Right; lblDate2.Visible=true;
     date2.Left=lblDate2.Left + lblDate2.Width + 2 * lblDate2.Margin.Right; date2.Visible = true;

     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;

     CzasU.SetOkresRok(date1,date2);
     break;
    }
    case eTabl.Zzzqa_Ama_UstUslug:
    {
     mainView.ColumnPanelRowHeight=40;
     lblComboGrid1.Text="Rodzaj:";
     lblComboGrid1.Visible=true;
     lookGrid1.Left=lblComboGrid1.Left+lblComboGrid1.Width+2*lblComboGrid1.Margin.Right; lookGrid1.Width= 100;
     DataTable dt=new DataTable();
     dt.Columns.Add("typ",typeof(string));
     dt.Columns.Add("value",typeof(int));
     foreach (en.RodzajUslugi d in Enum.GetValues(typeof(en.RodzajUslugi))) dt.Rows.Add(en.Get(d),(int)d);
     // This is the only call in the file that passes true as the last argument; the other calls
     // with a value column pass false.
     UstawFiltrLookUp(lookGrid1,dt,rowPam[t.pa.PaLook1.ToString()],"value",true);

     lblComboGrid2.Visible=false; lookGrid2.Visible=false;
     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;
     lblComboGrid3.Visible=false; lookGrid3.Visible=false;
     // No dates are shown here, so no default range is set.
     lblDate1.Visible=false; date1.Visible=false;
     lblDate2.Visible=false; date2.Visible=false;

     break;
    }
    case eTabl.Zzzqa_Ama_Dziennik:
    {
     mainView.ColumnPanelRowHeight=40;
     lblComboGrid1.Text="Pracownik:";
     lblComboGrid1.Visible=true;
     lookGrid1.Width=130; lookGrid1.Left=lblComboGrid1.Left+lblComboGrid1.Width+2*lblComboGrid1.Margin.Right;
     // The user list gets "(wszyscy)" as its catch-all entry and restores the choice from PaLook1.
     tab.UzytkownicyToLookUp(lookGrid1,"(wszyscy)",rowPam[t.pa.PaLook1.ToString()]);

     lblComboGrid2.Text="Operacja:";
     lblComboGrid2.Left=lookGrid1.Left+lookGrid1.Width+4*lookGrid1.Margin.Right; lblComboGrid2.Visible=true;
     lookGrid2.Width=80; lookGrid2.Left=lblComboGrid2.Left+lblComboGrid2.Width+2*lblComboGrid2.Margin.Right;
     DataTable dtable=new DataTable();
     dtable.Columns.Add("typ",typeof(string));
     foreach (eOperacje d in Enum.GetValues(typeof(eOperacje))) dtable.Rows.Add(en.Get(d));
     UstawFiltrLookUp(lookGrid2,dtable,rowPam[t.pa.PaLook2.ToString()]);

     lblComboGrid3.Visible=false; lookGrid3.Visible=false;

     lblDate1.Text="Data od:";

     lblDate1.Left= lookGrid2.Left + lookGrid2.Width + 4 * lookGrid2.Margin.Right; lblDate1.Visible=true;
     date1.Left=lblDate1.Left+lblDate1.Width+2*lblDate1.Margin.Right; date1.Visible=true;
     lblDate2.Text="do:";
     lblDate2.Left=date1.Left+date1.Width+4*date1.Margin.Right; lblDate2.Visible=true;
     date2.Left=lblDate2.Left+lblDate2.Width+2*lblDate2.Margin.Right; date2.Visible=true;

     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;

     // The journal view defaults to a month range, while the other dated views use a year.
     CzasU.SetOkresMies(date1,date2);
     break;
    }
    default:
    {
     // Hides the three lookups, both date pairs and both checked combos for every view without its
     // own case.
     mainView.ColumnPanelRowHeight=24;
     lblComboGrid1.Visible=false; lookGrid1.Visible=false;
     lblComboGrid2.Visible=false; lookGrid2.Visible=false;
     lblComboGrid3.Visible=false; lookGrid3.Visible=false;
     lblDate1.Visible=false; date1.Visible=false;
     lblDate2.Visible=false; date2.Visible=false;
     lblCheckCombo1.Visible=false; checkCombo1.Visible=false;
     lblCheckCombo2.Visible=false; checkCombo2.Visible=false;
     break;
    }
   }
   // Runs for every view after the switch. The is-DateTime test skips DBNull, so an empty column
   // keeps the default range set by SetOkresRok or SetOkresMies.
   if (rowPam[t.pa.PaDate1.ToString()] is DateTime) date1.DateTime=(DateTime)rowPam[t.pa.PaDate1.ToString()];
   if (rowPam[t.pa.PaDate2.ToString()] is DateTime) date2.DateTime=(DateTime)rowPam[t.pa.PaDate2.ToString()];
   if (rowPam[t.pa.PaDate3.ToString()] is DateTime) date3.DateTime=(DateTime)rowPam[t.pa.PaDate3.ToString()];
   if (rowPam[t.pa.PaDate4.ToString()] is DateTime) date4.DateTime=(DateTime)rowPam[t.pa.PaDate4.ToString()];
  } 
  #endregion

  #region PoklikajGridAll
  private void mainView_RowCellClick(object sender, RowCellClickEventArgs e)
  {
   try
   {
    switch (FlTabl)
    {
     case eTabl.Zzzqa_Ama_Uprawnienia:
     {
      break;
     }
    }
   }
   catch (Exception ex)
   {
    MsgU.ErrorStandart(ex.Message);
   }
   // Only a double-click opens a record.
   if (e.Clicks==2) {
    try
    {
     // Negative row handles belong to DevExpress group and special rows, so only data rows open a
     // record.
     if (e.RowHandle>-1)
     {
      switch (FlTabl)
      {
       case eTabl.Zest_Rozrachunki:
       {
        // In the settlements view a double-click opens the browse link, except on the colKrzyzyk
        // column.
        if (e.Column.FieldName!="colKrzyzyk") llblPrzegladaj_OpenLink(sender,new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(string.Empty));
        break;
       }
       default:
       {
        // Every other view opens the edit link, except on the colCheck column, so double-clicking
        // the check column does not open the record.
        if (e.Column.FieldName!="colCheck") llblEdytuj_OpenLink(sender,new DevExpress.XtraEditors.Controls.OpenLinkEventArgs(string.Empty));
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
  } 
  #endregion

  #region Timers

  /// <summary>
  /// Does nothing until the database connection is open, so the timer keeps firing until then.
  /// After that it stops the timer, which means the check runs once.
  /// </summary>
  private void t_Tick(object sender,EventArgs e)
  {
   if (MsSqlU.ConnectState==System.Data.ConnectionState.Open) {
    Timer t=(Timer)sender;
    t.Stop();
    // Reads the single settings row UsId = 1, which holds the key and the licensee details.
    string qu="SELECT * FROM "+eTabl.Zzzqa_Eip_Ustawienia+" WHERE UsId = 1";
    DataRow dru = MsSqlU.ExeComToDataRow(qu); 
    string prodKey=dru["UsLicKlucz"].ToString();
    // The key is checked only when it is exactly 32 characters long.
    if (prodKey.Length==32) {
     string keyec=SzyfrHaslaU.OdKoduj("mxdmkjgxvfsbkfalcbmsxalkksmlzkxgkljvmdhkzhvzmmdg");
     byte tk6=0;
     // Trims each licensee field and joins them in a fixed order with a fixed suffix. Changing the
     // order or trimming would change the signed text.
     string name=dru["UsLicNrDomu"].ToString().Trim()+dru["UsLicEmail"].ToString().Trim()+dru["UsLicKodPt"].ToString().Trim()+
        dru["UsLicMiejsc"].ToString().Trim()+dru["UsLicNazwa"].ToString().Trim()+dru["UsLicNip"].ToString().Trim()+
        dru["UsLicPoczta"].ToString().Trim()+dru["UsLicTel"].ToString().Trim()+dru["UsLicUlica"].ToString().Trim()+dru["UsLicNrLokalu"].ToString().Trim()+":]";
     if (prodKey.Length==32) {
      // Each character pair is turned into one byte from the two characters' positions in the
      // decoded alphabet, first times 16 plus second. For example, positions 3 and 10 give
      // 3*16+10=58. Pairs at 10–11, 20–21 and 30–31 give tk1, tk4 and tk6.
      tk6=(byte)(keyec.IndexOf(prodKey.Substring(30,1)) * 16+keyec.IndexOf(prodKey.Substring(31,1)));
      byte tk4=(byte)(keyec.IndexOf(prodKey.Substring(20,1)) * 16 + keyec.IndexOf(prodKey.Substring(21,1)));
      byte tk1=(byte)(keyec.IndexOf(prodKey.Substring(10,1)) * 16 + keyec.IndexOf(prodKey.Substring(11,1)));
      // Byte 2 of the signature of the name plus tk4 and tk1 must equal tk6. If it doesn't, a
      // second timer fires te_Tick every 5 seconds with the decoded text in its Tag.
      if (MatmaU.podpisz(name+tk4.ToString()+tk1.ToString())[2]!=tk6 ) {
       Timer tee=new Timer();
       tee.Interval=5000;
       tee.Tick+=te_Tick;
       tee.Tag=SzyfrHaslaU.OdKoduj("chjlhzakgxzsbladagjmzhhsbndnxzxlvzmkvdnngvlhzbdaxhlbnajkfnckganmcafadjhnsjjlsjhcasshjggcbvbsslsjfhjzbkdkcfznxabm")+Environment.NewLine+
        SzyfrHaslaU.OdKoduj("gvzjavfbbhshhxgmskdbscnfzmzgshffnbxgvnnshmslmvnmhkamfhnnzflkkszaknfbbfvvxajxbgam");;
       tee.Start();
      }
     }
    }
   }

  } 
  #endregion

  #region UstawienieRegulSprawdzania
  private void UstawienieRegulSprawdzania()
  {
  try
  {
   VrDirExists vd=new VrDirExists();

   VrNiePuste vn=new VrNiePuste();
   }
  catch (Exception ex)
  {
   MsgU.ErrorStandart(ex.Message);
  }
  }
    #endregion

    #region FormClosing
    #endregion

    #region FormClosed

    private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {
            // Saves the grid layout first. If it throws, the UPDATE and SferaU.ZakonczWszystkie
            // are skipped and only the error message is shown.
            tab.SaveGridLayout(FlTabl, mainView);

            // Writes every filter control, hidden or not, to the row whose PaIdView equals the
            // current view's number. These are the same columns UstawFiltryGrid reads when the
            // view is opened again.
            string com = "UPDATE " + eTabl.Zzzqa_Eip_Pamietanie + " SET "
              + t.pa.PaLook1 + " = " + kU.s(lookGrid1.EditValue) + ", " + t.pa.PaLook2 + " = " + kU.s(lookGrid2.EditValue) + ", "
              + t.pa.PaLook3 + " = " + kU.s(lookGrid3.EditValue) + ", "
              + t.pa.PaLook4 + " = " + kU.s(lookGrid4.EditValue) + ", "
              + t.pa.PaDate1 + " = " + kU.d(date1.DateTime) + ", " + t.pa.PaDate2 + " = " + kU.d(date2.DateTime) + ", "
              + t.pa.PaDate3 + " = " + kU.d(date3.DateTime) + ", " + t.pa.PaDate4 + " = " + kU.d(date4.DateTime) + ", "
              + t.pa.PaTxt1 + " = " + kU.s(txtGrid1.Text) + ", " 
              + t.pa.PaCheckedCombo1 + " = " + kU.s(checkCombo1.EditValue) + ", " + t.pa.PaCheckedCombo2 + " = " + kU.s(checkCombo2.EditValue) + " "
              + "WHERE " + t.pa.PaIdView + " = " + (int)_flTabl;
            MsSqlU.ExeCom(com);

            //dodane dla wylaczania sfer
            SferaU.ZakonczWszystkie();
        }
        catch (Exception ex)
        {
            MsgU.ErrorStandart(ex.Message);
        }
    }
    #endregion

    private void data_Tick(object sender, EventArgs e)
    {
        // Refreshes the status caption in dd-MM-yyyy form on each tick, so the shown date changes
        // after midnight while the program runs.
        blblDzis.Caption = "Dziś: " + DateTime.Today.ToString("dd-MM-yyyy");
    }

    void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
        // While the tray icon is visible, any close not started by Application.Exit hides the form
        // and cancels the close. In that case FrmMain_FormClosed does not run and nothing is
        // saved.
        if (notifyIcon1.Visible)
        {
            if (!(e.CloseReason == CloseReason.ApplicationExitCall))
            {
                Hide();
                e.Cancel = true;
            }
        }
    }

 }
}
