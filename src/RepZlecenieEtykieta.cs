/*
 * Builds a printable label for one production-order item. The constructor runs a single SQL query
 * that joins the order item, its order, the document line, the goods, the document, the
 * recipient's address and the employee. It reads the one returned row and writes the values into
 * cells of a five-row table. InitializeComponent must run first, because it creates the cells the
 * constructor fills. The label type chooses between the recipient's full name and its symbol.
 * DisplayName joins the order number, the goods symbol and the item id, with slashes, backslashes
 * and spaces turned into hyphens.
 */
using System;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Reprezentuje etykietę zlecenia produkcyjnego
    /// </summary>
    public class RepZlecenieEtykieta : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Konstruktor etykiety zlecenia produkcyjnego.
        /// </summary>
        /// <param name="idPozZlec">
        /// Id pozycji zlecenia produkcyjnego
        /// </param>
        public RepZlecenieEtykieta(int idPozZlec, en.TypEtykiety typEtykiety)
        {
            // inicjalizacja komponentów - wymagane przez designer
            InitializeComponent();

            // pobranie z bazy informacji dotyczących danej pozycji zlecenia produkcyjnego
            string sql = String.Concat(
                "SELECT ", t.zpi.ZpiId,
                ", ", t.zpi.ZpiIlosc,
                ", ", t.zpi.ZpiIloscDodatk,
                ", ", t.zp.ZpNumerPelny, 
                ", ", t.zp.ZpDataKoncRealiz, 
                ", ", gtU.tw.tw_Nazwa, 
                ", ", gtU.tw.tw_Symbol,
                ", ", gtU.ob.Opis,
                ", ", gtU.adr.adr_NazwaPelna,
                ", ", gtU.adr.adr_Symbol, 
                ", ", gtU.uz.uz_Nazwisko, " + ' ' + ", gtU.uz.uz_Imie, " AS 'Użytkownik'",
                " FROM ", eTabl.Zzzqa_Ama_ZlecProdItem, ", ", eTabl.Zzzqa_Ama_ZlecProd,
                ", ", gtU.na.dok_Pozycja, ", ", gtU.na.tw__Towar,
                ", ", gtU.na.dok__Dokument, ", ", gtU.na.adr__Ewid,
                ", ", gtU.na.pd_Uzytkownik,
                " WHERE ", t.zpi.ZpiId, " = ", idPozZlec,
                " AND ", t.zp.ZpId, " = ", t.zpi.ZpiIdZlecProd,
                " AND ", gtU.ob.idPozycji, " = ", t.zpi.ZpiIdDokPoz,
                " AND ", gtU.tw.tw_Id, " = ", gtU.ob.idTowaru,
                " AND ", gtU.dok.id, " = ", gtU.ob.idDokumentu,
                " AND ", gtU.adr.adr_IdObiektu, " = ", gtU.dok.idOdbiorcy,
                " AND ", gtU.adr.adr_TypAdresu, " = 1", 
                " AND ", gtU.uz.uz_Id, " = ", t.zp.ZpIdPracownika);

            // pobranie tabeli z wynikiem
            System.Data.DataRow drDanePozZlec = Utils.MsSqlU.ExeComToDataRow(sql);

            //// sklejanie informacji
            // data produkcji
            var dataProdukcji = drDanePozZlec[t.zp.ZpDataKoncRealiz.ToString()];
            // The end-of-production date can come back as DBNull. The type check prints an empty
            // cell in that case instead of failing a cast, and otherwise formats the date as
            // year-month-day.
            cellDataProdukcji.Text = dataProdukcji is DateTime
                ? ((DateTime) dataProdukcji).ToString("yyyy-MM-dd")
                : "";

            // numer zlecenia produkcyjnego
            cellNrZlecenia.Text = (string) drDanePozZlec[t.zp.ZpNumerPelny.ToString()];

            // nazwa detalu
            cellNazwaDetalu.Text = String.Concat(drDanePozZlec[gtU.tw.tw_Nazwa.ToString()],
                Environment.NewLine, drDanePozZlec[gtU.ob.Opis.ToString()]);

            // ilość + dodatkowo ilość
            decimal ilDodatkowo = (decimal) drDanePozZlec[t.zpi.ZpiIloscDodatk.ToString()];

            // N0 rounds to whole units and adds culture group separators. The extra quantity is
            // appended only when it is above zero. Example in an en-US culture: 1500 and 20 give
            // "1,500 + 20", while 1500 and 0 give just "1,500".
            cellIlosc.Text = ((decimal) drDanePozZlec[t.zpi.ZpiIlosc.ToString()]).ToString("N0") +
                             (ilDodatkowo > 0 ? " + " + ilDodatkowo.ToString("N0") : "");

            // operator
            cellOperator.Text = drDanePozZlec["Użytkownik"].ToString();
            // The ZNazwa type keeps the designer label "Nazwa firmy:" and prints the address's
            // full name. Every other type prints the address symbol instead.
            if (typEtykiety == en.TypEtykiety.ZNazwa)
            {
                // nazwa firmy
                cellNazwaFirmy.Text = drDanePozZlec[gtU.adr.adr_NazwaPelna.ToString()].ToString();
            }
            else
            {
                // nazwa firmy
                cellNazwaFirmy.Text = drDanePozZlec[gtU.adr.adr_Symbol.ToString()].ToString();
                // The designer sets this label to "Nazwa firmy:", so only this branch changes it,
                // to match the symbol printed beside it.
                cellLblNazwaFirmy.Text = "Symbol firmy:";
            }

            // wyświetlenie 
            DisplayName = drDanePozZlec[t.zp.ZpNumerPelny.ToString()].ToString().Replace("/", "-") +
                               "_" + drDanePozZlec[gtU.tw.tw_Symbol.ToString()].ToString().Replace("/", "-")
                                   .Replace(" ", "-").Replace("\\", "-") + "_" + drDanePozZlec[t.zpi.ZpiId.ToString()];
        }


        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this null check is what keeps the
            // call below from running on null.
            if (disposing && (components != null))
            {
                // Releases components held by the container, but only when called from Dispose()
                // rather than from a finalizer.
                components.Dispose();
            }

            // The base call runs on both paths, so the XtraReport releases its own bands and
            // controls whether or not components exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (RepZlecenieEtykieta));
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            kodKreskowy = new DevExpress.XtraReports.UI.XRPictureBox();
            xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            cellDataProdukcji = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            cellNrZlecenia = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            cellLblNazwaFirmy = new DevExpress.XtraReports.UI.XRTableCell();
            cellNazwaFirmy = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            cellNazwaDetalu = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            cellIlosc = new DevExpress.XtraReports.UI.XRTableCell();
            xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            cellOperator = new DevExpress.XtraReports.UI.XRTableCell();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ((System.ComponentModel.ISupportInitialize) (xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {xrTable1});
            Detail.Dpi = 254F;
            Detail.HeightF = 600F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable1
            // 
            xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide) ((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)
                                                                        | DevExpress.XtraPrinting.BorderSide.Top)
                                                                       | DevExpress.XtraPrinting.BorderSide.Bottom)));
            xrTable1.Dpi = 254F;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(13, 13, 5, 5, 254F);
            xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            xrTableRow1,
            xrTableRow2,
            xrTableRow3,
            xrTableRow4,
            xrTableRow5});
            xrTable1.SizeF = new System.Drawing.SizeF(1289.417F, 588.2291F);
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UsePadding = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell1,
            xrTableCell2});
            xrTableRow1.Dpi = 254F;
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 1.5D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {kodKreskowy});
            xrTableCell1.Dpi = 254F;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Weight = 1.2777630898228711D;
            // 
            // kodKreskowy
            // 
            kodKreskowy.Borders = DevExpress.XtraPrinting.BorderSide.None;
            kodKreskowy.Dpi = 254F;
            kodKreskowy.Image = ((System.Drawing.Image) (resources.GetObject("kodKreskowy.Image")));
            kodKreskowy.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            kodKreskowy.Name = "kodKreskowy";
            kodKreskowy.SizeF = new System.Drawing.SizeF(823.7847F, 110.2929F);
            kodKreskowy.Sizing = DevExpress.XtraPrinting.ImageSizeMode.Squeeze;
            kodKreskowy.StylePriority.UseBorders = false;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Dpi = 254F;
            xrTableCell2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                                         ((byte) (238)));
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "WYROBY GOTOWE";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            xrTableCell2.Weight = 0.722236910177129D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell4,
            cellDataProdukcji,
            xrTableCell16,
            cellNrZlecenia});
            xrTableRow2.Dpi = 254F;
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 1D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.Dpi = 254F;
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.StylePriority.UseTextAlignment = false;
            xrTableCell4.Text = "Data produkcji:";
            xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrTableCell4.Weight = 0.38509017218942293D;
            // 
            // cellDataProdukcji
            // 
            cellDataProdukcji.Dpi = 254F;
            cellDataProdukcji.Name = "cellDataProdukcji";
            cellDataProdukcji.Weight = 0.8926735329945267D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.Dpi = 254F;
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.StylePriority.UseTextAlignment = false;
            xrTableCell16.Text = "Nr zlecenia:";
            xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrTableCell16.Weight = 0.31208766305164876D;
            // 
            // cellNrZlecenia
            // 
            cellNrZlecenia.Dpi = 254F;
            cellNrZlecenia.Name = "cellNrZlecenia";
            cellNrZlecenia.Weight = 0.41014863176440175D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            cellLblNazwaFirmy,
            cellNazwaFirmy});
            xrTableRow3.Dpi = 254F;
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1.5D;
            // 
            // cellLblNazwaFirmy
            // 
            cellLblNazwaFirmy.Dpi = 254F;
            cellLblNazwaFirmy.Name = "cellLblNazwaFirmy";
            cellLblNazwaFirmy.StylePriority.UseTextAlignment = false;
            cellLblNazwaFirmy.Text = "Nazwa firmy:";
            cellLblNazwaFirmy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            cellLblNazwaFirmy.Weight = 0.38509017218942293D;
            // 
            // cellNazwaFirmy
            // 
            cellNazwaFirmy.Dpi = 254F;
            cellNazwaFirmy.Multiline = true;
            cellNazwaFirmy.Name = "cellNazwaFirmy";
            cellNazwaFirmy.Weight = 1.6149098278105771D;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell10,
            cellNazwaDetalu,
            xrTableCell18,
            cellIlosc});
            xrTableRow4.Dpi = 254F;
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 3D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.Dpi = 254F;
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.StylePriority.UseTextAlignment = false;
            xrTableCell10.Text = "Nazwa detalu:";
            xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrTableCell10.Weight = 0.38509017218942293D;
            // 
            // cellNazwaDetalu
            // 
            cellNazwaDetalu.Dpi = 254F;
            cellNazwaDetalu.Multiline = true;
            cellNazwaDetalu.Name = "cellNazwaDetalu";
            cellNazwaDetalu.Weight = 0.8926735329945267D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.Dpi = 254F;
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.StylePriority.UseTextAlignment = false;
            xrTableCell18.Text = "Ilość:";
            xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrTableCell18.Weight = 0.31208766305164876D;
            // 
            // cellIlosc
            // 
            cellIlosc.Dpi = 254F;
            cellIlosc.Name = "cellIlosc";
            cellIlosc.StylePriority.UseTextAlignment = false;
            cellIlosc.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            cellIlosc.Weight = 0.41014863176440164D;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            xrTableCell13,
            cellOperator});
            xrTableRow5.Dpi = 254F;
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 1D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.Dpi = 254F;
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.StylePriority.UseTextAlignment = false;
            xrTableCell13.Text = "Operator:";
            xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            xrTableCell13.Weight = 0.38509017218942293D;
            // 
            // cellOperator
            // 
            cellOperator.Dpi = 254F;
            cellOperator.Name = "cellOperator";
            cellOperator.Weight = 1.6149098278105771D;
            // 
            // TopMargin
            // 
            TopMargin.Dpi = 254F;
            TopMargin.HeightF = 50F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.Dpi = 254F;
            BottomMargin.HeightF = 50F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // RepZlecenieEtykieta
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin});
            this.Dpi = 254F;
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 700;
            this.PageWidth = 1400;
            this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
            this.SnapGridSize = 31.75F;
            this.Version = "11.2";
            ((System.ComponentModel.ISupportInitialize) (xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this)).EndInit();
        }

        #endregion
        /// <summary>
        /// The band holds the 600-unit-high table. With ReportUnit in tenths of a millimetre, that
        /// is 60 mm on a 140 by 70 mm page with 5 mm margins.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        /// <summary>
        /// The image comes from the embedded resource in InitializeComponent, and the constructor
        /// never replaces it.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPictureBox kodKreskowy;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        /// <summary>
        /// Fields whose names start with "cell" get their text from the query row in the
        /// constructor. The xrTableCell fields keep the fixed captions set in InitializeComponent.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell cellDataProdukcji;
        private DevExpress.XtraReports.UI.XRTableCell cellNrZlecenia;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        /// <summary>
        /// This caption field is the only one the constructor may change at run time, depending on
        /// the label type.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell cellLblNazwaFirmy;
        private DevExpress.XtraReports.UI.XRTableCell cellNazwaFirmy;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell cellNazwaDetalu;
        /// <summary>
        /// Right-aligned, so the quantity and any added extra line up at the cell's right edge.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell cellIlosc;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell cellOperator;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
    }
}
