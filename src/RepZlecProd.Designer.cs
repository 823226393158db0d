namespace Pelmeto
{
    partial class RepZlecProd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblNaPodstawie = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tableFooter = new DevExpress.XtraReports.UI.XRTable();
            this.xrRowAzur = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellAzur = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUwagi = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowPomiaryTitle = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellPomiary = new DevExpress.XtraReports.UI.XRTableCell();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrRowTitle = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellNrZlecenia = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellDataProdukcji = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellRodzajUslugi = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTypCiecia = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowMikromostki = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellMikromostki = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrRowNazwaProgramu = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellNazwaProgramu = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCzasPlan = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCzasFaktyczny = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellMaterial = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.strzalki = new DevExpress.XtraReports.UI.FormattingRule();
            this.xrtabDetail = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTabOpis = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTabNrZamowienia = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTabIlosc = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtabDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblWygenerowano
            // 
            this.lblWygenerowano.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 24.99993F);
            this.lblWygenerowano.SizeF = new System.Drawing.SizeF(1377.997F, 67.64574F);
            this.lblWygenerowano.StylePriority.UseFont = false;
            this.lblWygenerowano.StylePriority.UseForeColor = false;
            this.lblWygenerowano.StylePriority.UseTextAlignment = false;
            // 
            // lblSporzadzil
            // 
            this.lblSporzadzil.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 38.56515F);
            this.lblSporzadzil.SizeF = new System.Drawing.SizeF(1715.417F, 51.43485F);
            this.lblSporzadzil.StylePriority.UseTextAlignment = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrtabDetail});
            this.Detail.HeightF = 50F;
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.SizeF = new System.Drawing.SizeF(337.42F, 39.99998F);
            this.xrPageInfo1.StylePriority.UseTextAlignment = false;
            // 
            // xrLine1
            // 
            this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(10.58313F, 9.999958F);
            this.xrLine1.SizeF = new System.Drawing.SizeF(1715.417F, 5F);
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblNaPodstawie});
            this.ReportHeader.Dpi = 254F;
            this.ReportHeader.HeightF = 51.07074F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblNaPodstawie
            // 
            this.lblNaPodstawie.Dpi = 254F;
            this.lblNaPodstawie.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNaPodstawie.LocationFloat = new DevExpress.Utils.PointFloat(14.41667F, 0F);
            this.lblNaPodstawie.Multiline = true;
            this.lblNaPodstawie.Name = "lblNaPodstawie";
            this.lblNaPodstawie.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
            this.lblNaPodstawie.SizeF = new System.Drawing.SizeF(1711.584F, 51.07073F);
            this.lblNaPodstawie.StylePriority.UseFont = false;
            this.lblNaPodstawie.StylePriority.UseTextAlignment = false;
            this.lblNaPodstawie.Text = "Druk nr 3";
            this.lblNaPodstawie.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1,
            this.tableFooter});
            this.GroupFooter1.Dpi = 254F;
            this.GroupFooter1.HeightF = 446.696F;
            this.GroupFooter1.Name = "GroupFooter1";
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.Dpi = 254F;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(14.41672F, 242.8439F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(8, 8, 8, 8, 254F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20});
            this.xrTable1.SizeF = new System.Drawing.SizeF(1711.584F, 127.1229F);
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UsePadding = false;
            this.xrTable1.StylePriority.UseTextAlignment = false;
            this.xrTable1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCell27,
            this.xrTableCell39});
            this.xrTableRow20.Dpi = 254F;
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Weight = 1D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.Dpi = 254F;
            this.xrTableCell37.Multiline = true;
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.Text = "Detale są wykonane zgodnie z dokumentacją i wymaganiami";
            this.xrTableCell37.Weight = 0.8677328242630467D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.Dpi = 254F;
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.Text = "Data wykonania";
            this.xrTableCell27.Weight = 1.0577588393988522D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.Dpi = 254F;
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.Text = "Podpis operatora";
            this.xrTableCell39.Weight = 1.0577588393988522D;
            // 
            // tableFooter
            // 
            this.tableFooter.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.tableFooter.Dpi = 254F;
            this.tableFooter.LocationFloat = new DevExpress.Utils.PointFloat(14.41672F, 0F);
            this.tableFooter.Name = "tableFooter";
            this.tableFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(8, 8, 8, 8, 254F);
            this.tableFooter.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrRowAzur,
            this.xrTableRow15,
            this.xrRowPomiaryTitle});
            this.tableFooter.SizeF = new System.Drawing.SizeF(1711.584F, 206.7438F);
            this.tableFooter.StylePriority.UseBorders = false;
            this.tableFooter.StylePriority.UsePadding = false;
            this.tableFooter.StylePriority.UseTextAlignment = false;
            this.tableFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrRowAzur
            // 
            this.xrRowAzur.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.cellAzur});
            this.xrRowAzur.Dpi = 254F;
            this.xrRowAzur.Name = "xrRowAzur";
            this.xrRowAzur.Weight = 1D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Dpi = 254F;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = "Informacja o odpadzie (AŻUR)";
            this.xrTableCell9.Weight = 0.7616508569251363D;
            // 
            // cellAzur
            // 
            this.cellAzur.Dpi = 254F;
            this.cellAzur.Name = "cellAzur";
            this.cellAzur.Weight = 1.8568916202290566D;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell12,
            this.cellUwagi});
            this.xrTableRow15.Dpi = 254F;
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 1D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Dpi = 254F;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Text = "Uwagi";
            this.xrTableCell12.Weight = 0.7616508569251361D;
            // 
            // cellUwagi
            // 
            this.cellUwagi.Dpi = 254F;
            this.cellUwagi.Multiline = true;
            this.cellUwagi.Name = "cellUwagi";
            this.cellUwagi.Weight = 1.8568916202290566D;
            // 
            // xrRowPomiaryTitle
            // 
            this.xrRowPomiaryTitle.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellPomiary});
            this.xrRowPomiaryTitle.Dpi = 254F;
            this.xrRowPomiaryTitle.Name = "xrRowPomiaryTitle";
            this.xrRowPomiaryTitle.Weight = 1D;
            // 
            // cellPomiary
            // 
            this.cellPomiary.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.cellPomiary.Dpi = 254F;
            this.cellPomiary.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cellPomiary.Name = "cellPomiary";
            this.cellPomiary.StylePriority.UseBorders = false;
            this.cellPomiary.StylePriority.UseFont = false;
            this.cellPomiary.Text = "Pomiary:";
            this.cellPomiary.Weight = 2.6185424771541923D;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            this.GroupHeader1.Dpi = 254F;
            this.GroupHeader1.HeightF = 689.1461F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // xrTable3
            // 
            this.xrTable3.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable3.Dpi = 254F;
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(14.41667F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Padding = new DevExpress.XtraPrinting.PaddingInfo(8, 8, 8, 8, 254F);
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrRowTitle,
            this.xrTableRow8,
            this.xrTableRow4,
            this.xrRowMikromostki,
            this.xrRowNazwaProgramu,
            this.xrTableRow10,
            this.xrTableRow1,
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow6});
            this.xrTable3.SizeF = new System.Drawing.SizeF(1711.584F, 689.1461F);
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UsePadding = false;
            this.xrTable3.StylePriority.UseTextAlignment = false;
            this.xrTable3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrRowTitle
            // 
            this.xrRowTitle.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell40});
            this.xrRowTitle.Dpi = 254F;
            this.xrRowTitle.Name = "xrRowTitle";
            this.xrRowTitle.Weight = 1.5D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.Dpi = 254F;
            this.xrTableCell40.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.StylePriority.UseFont = false;
            this.xrTableCell40.Text = "Zlecenie produkcyjne";
            this.xrTableCell40.Weight = 2.9832505030607512D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell31,
            this.cellNrZlecenia,
            this.xrTableCell38,
            this.cellDataProdukcji});
            this.xrTableRow8.Dpi = 254F;
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.Dpi = 254F;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Text = "Nr";
            this.xrTableCell31.Weight = 0.17300481453057676D;
            // 
            // cellNrZlecenia
            // 
            this.cellNrZlecenia.Dpi = 254F;
            this.cellNrZlecenia.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cellNrZlecenia.Name = "cellNrZlecenia";
            this.cellNrZlecenia.StylePriority.UseFont = false;
            this.cellNrZlecenia.Weight = 0.6947280629238887D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.Dpi = 254F;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.Text = "Data produkcji";
            this.xrTableCell38.Weight = 0.5257245467265953D;
            // 
            // cellDataProdukcji
            // 
            this.cellDataProdukcji.Dpi = 254F;
            this.cellDataProdukcji.Name = "cellDataProdukcji";
            this.cellDataProdukcji.Weight = 1.5897930788796906D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellRodzajUslugi,
            this.cellTypCiecia});
            this.xrTableRow4.Dpi = 254F;
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // cellRodzajUslugi
            // 
            this.cellRodzajUslugi.Dpi = 254F;
            this.cellRodzajUslugi.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cellRodzajUslugi.Name = "cellRodzajUslugi";
            this.cellRodzajUslugi.StylePriority.UseFont = false;
            this.cellRodzajUslugi.Weight = 0.8677329306458841D;
            // 
            // cellTypCiecia
            // 
            this.cellTypCiecia.Dpi = 254F;
            this.cellTypCiecia.Name = "cellTypCiecia";
            this.cellTypCiecia.Weight = 2.115517572414867D;
            // 
            // xrRowMikromostki
            // 
            this.xrRowMikromostki.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell15,
            this.cellMikromostki});
            this.xrRowMikromostki.Dpi = 254F;
            this.xrRowMikromostki.Name = "xrRowMikromostki";
            this.xrRowMikromostki.Weight = 1D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.Dpi = 254F;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "Mikromostki";
            this.xrTableCell15.Weight = 0.8677328242630467D;
            // 
            // cellMikromostki
            // 
            this.cellMikromostki.Dpi = 254F;
            this.cellMikromostki.Name = "cellMikromostki";
            this.cellMikromostki.Weight = 2.115517678797705D;
            // 
            // xrRowNazwaProgramu
            // 
            this.xrRowNazwaProgramu.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell11,
            this.cellNazwaProgramu});
            this.xrRowNazwaProgramu.Dpi = 254F;
            this.xrRowNazwaProgramu.Name = "xrRowNazwaProgramu";
            this.xrRowNazwaProgramu.Weight = 2D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Dpi = 254F;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Text = "Nazwa programu";
            this.xrTableCell11.Weight = 0.8677328242630467D;
            // 
            // cellNazwaProgramu
            // 
            this.cellNazwaProgramu.Dpi = 254F;
            this.cellNazwaProgramu.Multiline = true;
            this.cellNazwaProgramu.Name = "cellNazwaProgramu";
            this.cellNazwaProgramu.StylePriority.UseTextAlignment = false;
            this.cellNazwaProgramu.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.cellNazwaProgramu.Weight = 2.1155176787977044D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.cellCzasPlan});
            this.xrTableRow10.Dpi = 254F;
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Dpi = 254F;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "Czas planowany";
            this.xrTableCell2.Weight = 0.8677328242630467D;
            // 
            // cellCzasPlan
            // 
            this.cellCzasPlan.Dpi = 254F;
            this.cellCzasPlan.Name = "cellCzasPlan";
            this.cellCzasPlan.Weight = 2.1155176787977044D;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell4,
            this.cellCzasFaktyczny});
            this.xrTableRow1.Dpi = 254F;
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Dpi = 254F;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "Czas faktyczny";
            this.xrTableCell4.Weight = 0.8677328242630467D;
            // 
            // cellCzasFaktyczny
            // 
            this.cellCzasFaktyczny.Dpi = 254F;
            this.cellCzasFaktyczny.Name = "cellCzasFaktyczny";
            this.cellCzasFaktyczny.Weight = 2.1155176787977044D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.cellMaterial});
            this.xrTableRow11.Dpi = 254F;
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Dpi = 254F;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "Rodzaj materiału";
            this.xrTableCell8.Weight = 0.8677328242630467D;
            // 
            // cellMaterial
            // 
            this.cellMaterial.Dpi = 254F;
            this.cellMaterial.Multiline = true;
            this.cellMaterial.Name = "cellMaterial";
            this.cellMaterial.Weight = 2.1155176787977044D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell14});
            this.xrTableRow12.Dpi = 254F;
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.Dpi = 254F;
            this.xrTableCell14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.Text = "DETALE";
            this.xrTableCell14.Weight = 2.9832505030607512D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.xrTableCell16,
            this.xrTableCell18,
            this.xrTableCell24});
            this.xrTableRow6.Dpi = 254F;
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.Dpi = 254F;
            this.xrTableCell19.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.Text = "Lp";
            this.xrTableCell19.Weight = 0.17300481453057676D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.Dpi = 254F;
            this.xrTableCell16.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.Text = "Opis";
            this.xrTableCell16.Weight = 1.8983622610516198D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.Dpi = 254F;
            this.xrTableCell18.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.Text = "Nr zamówienia";
            this.xrTableCell18.Weight = 0.4835567836226366D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.Dpi = 254F;
            this.xrTableCell24.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.Text = "Ilość";
            this.xrTableCell24.Weight = 0.4283266438559181D;
            // 
            // strzalki
            // 
            this.strzalki.Name = "strzalki";
            // 
            // xrtabDetail
            // 
            this.xrtabDetail.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrtabDetail.Dpi = 254F;
            this.xrtabDetail.LocationFloat = new DevExpress.Utils.PointFloat(14.41667F, 0F);
            this.xrtabDetail.Name = "xrtabDetail";
            this.xrtabDetail.Padding = new DevExpress.XtraPrinting.PaddingInfo(8, 8, 8, 8, 254F);
            this.xrtabDetail.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow5});
            this.xrtabDetail.SizeF = new System.Drawing.SizeF(1711.583F, 50F);
            this.xrtabDetail.StylePriority.UseBorders = false;
            this.xrtabDetail.StylePriority.UsePadding = false;
            this.xrtabDetail.StylePriority.UseTextAlignment = false;
            this.xrtabDetail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell20,
            this.cellTabOpis,
            this.cellTabNrZamowienia,
            this.cellTabIlosc});
            this.xrTableRow5.Dpi = 254F;
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.Dpi = 254F;
            this.xrTableCell20.Name = "xrTableCell20";
            xrSummary1.FormatString = "{0:#}";
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.RunningSum;
            xrSummary1.IgnoreNullValues = true;
            xrSummary1.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.xrTableCell20.Summary = xrSummary1;
            this.xrTableCell20.Weight = 0.17300481453057676D;
            // 
            // cellTabOpis
            // 
            this.cellTabOpis.Dpi = 254F;
            this.cellTabOpis.Name = "cellTabOpis";
            this.cellTabOpis.Weight = 1.8983623931794096D;
            // 
            // cellTabNrZamowienia
            // 
            this.cellTabNrZamowienia.Dpi = 254F;
            this.cellTabNrZamowienia.Name = "cellTabNrZamowienia";
            this.cellTabNrZamowienia.Weight = 0.48355665149484683D;
            // 
            // cellTabIlosc
            // 
            this.cellTabIlosc.Dpi = 254F;
            this.cellTabIlosc.Name = "cellTabIlosc";
            this.cellTabIlosc.Weight = 0.4283266438559181D;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.Name = "xrControlStyle1";
            this.xrControlStyle1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
            // 
            // RepZlecProd
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.ReportHeader,
            this.GroupFooter1,
            this.GroupHeader1});
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.strzalki});
            this.Margins = new System.Drawing.Printing.Margins(249, 101, 150, 100);
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "11.2";
            this.Controls.SetChildIndex(this.GroupHeader1, 0);
            this.Controls.SetChildIndex(this.GroupFooter1, 0);
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.Detail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrtabDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.FormattingRule strzalki;
        private DevExpress.XtraReports.UI.XRTable xrtabDetail;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell cellTabNrZamowienia;
        private DevExpress.XtraReports.UI.XRTableCell cellTabOpis;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell cellTabIlosc;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRLabel lblNaPodstawie;
        private DevExpress.XtraReports.UI.XRTableRow xrRowTitle;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell cellNrZlecenia;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTableCell cellDataProdukcji;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell cellTypCiecia;
        private DevExpress.XtraReports.UI.XRTableRow xrRowMikromostki;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell cellMikromostki;
        private DevExpress.XtraReports.UI.XRTableRow xrRowNazwaProgramu;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell cellNazwaProgramu;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellCzasFaktyczny;
        private DevExpress.XtraReports.UI.XRTableCell cellRodzajUslugi;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell cellCzasPlan;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell cellMaterial;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTable tableFooter;
        private DevExpress.XtraReports.UI.XRTableRow xrRowAzur;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell cellAzur;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell cellUwagi;
        private DevExpress.XtraReports.UI.XRTableRow xrRowPomiaryTitle;
        private DevExpress.XtraReports.UI.XRTableCell cellPomiary;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.XRControlStyle xrControlStyle1;
    }
}
