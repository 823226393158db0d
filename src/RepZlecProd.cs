/*
 * Builds a printable production-order report for one order id. The constructor reads the order
 * row, including its material name, and the order's item lines joined to document positions. It
 * then binds the item table as the report's DataSource, so the Detail band repeats once per item.
 * Header and footer cells are filled from the order row, rows that do not apply to the service or
 * cut type are hidden, and `dodajRekord` appends a blank measurement grid for bending or
 * guillotine orders.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Data;
using Pelmeto.Utils;

namespace Pelmeto
{
    public partial class RepZlecProd : Report0
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public RepZlecProd(int IdZlecenia, int nrKopii)
        {
            // Must run first, because every cell and row filled below is created there.
            InitializeComponent();

            // The material name comes from a correlated subquery aliased 'Nazwa materialu', and
            // that literal alias is read back when `cellMaterial` is filled.
            string sel = @"SELECT *, (SELECT " + gtU.tw.tw_Nazwa + " FROM " + gtU.na.tw__Towar + " WHERE " + gtU.tw.tw_Id + " = " + t.zp.ZpIdMaterialu + ") AS 'Nazwa materialu' FROM " + eTabl.Zzzqa_Ama_ZlecProd + " WHERE " + t.zp.ZpId + " = " + IdZlecenia;

            // Order fields are later cast directly with (int), (DateTime) and (string), so a
            // DBNull in any of them throws InvalidCastException.
            DataRow dr = MsSqlU.ExeComToDataRow(sel);

            // The WHERE clause acts as an inner join, so an item line only appears when its
            // document position and document both exist.
            sel = "SELECT " + t.zpi.ZpiId + ", " + t.zpi.ZpiIlosc +  ", " + gtU.ob.Pozycja+ ", " + gtU.dok.numerPelny +
                         " FROM " + eTabl.Zzzqa_Ama_ZlecProdItem + ", " + gtU.na.dok_Pozycja + ", " + gtU.na.dok__Dokument +
                         " WHERE " + t.zpi.ZpiIdZlecProd + " = " + IdZlecenia +
                         " AND " + gtU.ob.idPozycji + " = " + t.zpi.ZpiIdDokPoz +
                         " AND " + gtU.dok.id + " = " + gtU.ob.idDokumentu;

            DataTable dt = MsSqlU.ExeComToDataTable(sel);


            // Spaces and slashes become hyphens, so order number "A 5/7" printed as copy 2 gives
            // the name "ZP_A-5-7_2".
            DisplayName = "ZP_" + dr[t.zp.ZpNumerPelny.ToString()].ToString().Replace(" ", "-").Replace("/", "-") + "_" + nrKopii;

            DataSource = dt;

            en.RodzajUslugi ru = (en.RodzajUslugi)dr[t.zp.ZpRodzaj.ToString()];
            en.TypCiecia tc = (en.TypCiecia)dr[t.zp.ZpTypCiecia.ToString()];

            lblSporzadzil.Text = string.Empty;
            cellNrZlecenia.Text = (string)dr[t.zp.ZpNumerPelny.ToString()];
            cellDataProdukcji.Text = ((DateTime)dr[t.zp.ZpData.ToString()]).ToString("yyyy-MM-dd");
            cellRodzajUslugi.Text = en.Get(ru).ToUpper();
            if (ru == en.RodzajUslugi.Ciecie)
                cellTypCiecia.Text = en.Get(tc).ToUpper();
            else
            {
                // With no cut type text, the borders between the two cells are dropped so they
                // read as one merged cell.
                cellTypCiecia.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
                cellRodzajUslugi.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;
            }

            if (tc == en.TypCiecia.CiecieWoda)
                cellTypCiecia.Text += " " + en.Get((en.JakosCieciaWoda)dr[t.zp.ZpJakosCieciaWoda.ToString()]);

            // Micro-joints and program name apply only to water and laser cutting; for any other
            // type both rows are hidden.
            if (tc == en.TypCiecia.CiecieWoda || tc == en.TypCiecia.CiecieLaserem)
            {
                cellMikromostki.Text = en.Get((en.Mikromostki)dr[t.zp.ZpMikromostki.ToString()]);
                cellNazwaProgramu.Text = (string)dr[t.zp.ZpNumerPelny.ToString()];
            }
            else
            {
                xrRowMikromostki.Visible = false;
                xrRowNazwaProgramu.Visible = false;
            }

            int czasP = (int)dr[t.zp.ZpCzasPlanowany.ToString()];
            int czasF = (int)dr[t.zp.ZpCzasFaktyczny.ToString()];
            // Minutes are split into hours and remainder, so 135 prints "2 godz. 15 min." and 60
            // prints "1 godz." without minutes; zero leaves the cell empty.
            cellCzasPlan.Text = (czasP / 60 > 0 ? (czasP / 60) + " godz. " : "") + (czasP % 60 > 0 ? (czasP % 60) + " min." : "");
            if (czasF > 0)
                cellCzasFaktyczny.Text = (czasF / 60 > 0 ? (czasF / 60) + " godz. " : "") + (czasF % 60 > 0 ? (czasF % 60) + " min." : "");


            // Three lines are built: material ownership, material name, then the order
            // description.
            cellMaterial.Text = "Mat. " + en.Get((en.WlasnoscMaterialu)dr[t.zp.ZpWlasnoscMaterialu.ToString()]) + Environment.NewLine + dr["Nazwa materialu"] + Environment.NewLine + dr[t.zp.ZpOpis.ToString()];

            // A null data member binds to the report DataSource, so these field names must match
            // the columns selected for `dt`.
            cellTabOpis.DataBindings.Add("Text", null, gtU.ob.Pozycja.ToString());
            cellTabNrZamowienia.DataBindings.Add("Text", null, gtU.dok.numerPelny.ToString());
            cellTabIlosc.DataBindings.Add("Text", null, t.zpi.ZpiIlosc.ToString());
            // N0 prints the quantity with group separators and no decimals.
            cellTabIlosc.DataBindings[0].FormatString = "{0:N0}";
            cellTabIlosc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

            if (ru == en.RodzajUslugi.Ciecie)
                cellAzur.Text = en.Get((en.Azur)dr[t.zp.ZpAzur.ToString()]);
            else
                xrRowAzur.Visible = false;

            cellUwagi.Text = (string)dr[t.zp.ZpUwagi.ToString()];

            // Bending orders and guillotine cuts get a measurement table: one header row, then one
            // numbered row per item, starting at 1.
            if (ru == en.RodzajUslugi.Giecie || tc == en.TypCiecia.CiecieGilotyna )
            {
                dodajRekord(tableFooter, "Lp", "Opis", true);
                int lp = 0;
                foreach (DataRow rw in dt.Rows)
                    dodajRekord(tableFooter, (++lp).ToString(), (string)rw[gtU.ob.Pozycja.ToString()], false);
            }
            else
            {
                xrRowPomiaryTitle.Visible = false;
            }

            lblWygenerowano.Text = glo.DaneLicencyjneDoklejka();
        }


        /// <summary>
        /// Appends a row of twelve cells to `xrTable`: lp with weight 1, description with weight 7,
        /// then ten cells with weight 1, so the description takes 7/18 of the width.
        /// </summary>
        void dodajRekord(XRTable xrTable, string lp, string opis, bool header)
        {
            XRTableRow tr = new XRTableRow();
            tr.Dpi = 254f;
            tr.Weight = 1;
            xrTable.Rows.Add(tr);

            //lp
            XRTableCell tc0 = new XRTableCell();
            tc0.Dpi = 254f;
            tc0.Text = lp;
            tc0.Weight = 1;
            tr.Cells.Add(tc0);

            //opis
            XRTableCell tc1 = new XRTableCell();
            tc1.Dpi = 254f;
            tc1.Text = opis;
            tc1.Weight = 7;
            tr.Cells.Add(tc1);

            for (int i = 0; i < 10; i++)
            {
                XRTableCell tc2 = new XRTableCell();
                tc2.Dpi = 254f;
                // In the header row, even columns get "W" and odd columns get "P", giving W P
                // repeated five times. Data rows leave these cells empty.
                tc2.Text = header ? i%2 == 0 ? "W" : "P" : string.Empty;
                tc2.Weight = 1;
                tr.Cells.Add(tc2);
            }


        }

    }
}
