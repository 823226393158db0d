using System;
using System.Data;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Wydruk wydania zewnętrznego (jedna kopia).
    /// </summary>
    public class RepWydanieZewn : Report0
    {
        static readonly string[] Kolumny = { "Lp", "Symbol", "Nazwa", "Ilość" };
        static readonly double[] Wagi = { 1, 3, 9, 3 };

        public RepWydanieZewn(int idWydania, int nrKopii)
        {
            DataRow dr = Naglowek(idWydania);
            DataTable dt = Pozycje(idWydania);
            dt.Columns.Add("Lp", typeof(int)).SetOrdinal(0);
            for (int i = 0; i < dt.Rows.Count; i++) dt.Rows[i]["Lp"] = i + 1;

            string numer = dr[t.wz.WzNumerPelny.ToString()].ToString();
            // Spacje i ukośniki w numerze zamienione na myślniki, bo nazwa służy też jako nazwa pliku PDF.
            DisplayName = "WZ_" + numer.Replace(" ", "-").Replace("/", "-") + "_" + nrKopii;
            DataSource = dt;

            ReportHeaderBand naglowek = new ReportHeaderBand { Dpi = 254F, HeightF = 430F };
            Bands.Add(naglowek);
            Etykieta(naglowek, "Wydanie zewnętrzne", 0, 0, 1100, 15.75F, TextAlignment.MiddleLeft);
            Etykieta(naglowek, nrKopii == 1 ? "Oryginał" : nrKopii == 2 ? "Kopia" : "Kopia " + (nrKopii - 1), 1100, 0, 615, 12F, TextAlignment.MiddleRight);
            Etykieta(naglowek, "Numer: " + numer, 0, 100, 1100, 12F, TextAlignment.MiddleLeft);
            Etykieta(naglowek, "Data wydania: " + ((DateTime)dr[t.wz.WzData.ToString()]).ToString("yyyy-MM-dd"), 1100, 100, 615, 9.75F, TextAlignment.MiddleRight);
            Etykieta(naglowek, t.Get(t.wz.WzIdOdbiorcy) + ":" + Environment.NewLine + dr["Nazwa"] + Environment.NewLine + dr["Adres"], 0, 200, 1715, 9.75F, TextAlignment.TopLeft).HeightF = 150F;
            Wiersz(naglowek, 380F, true);
            Wiersz(Detail, 0F, false).Cells[3].DataBindings[0].FormatString = "{0:N2}";
            Detail.HeightF = 50F;

            lblSporzadzil.Text = string.Empty;
            lblWygenerowano.Text = glo.DaneLicencyjneDoklejka();
        }

        /// <summary>Nagłówek wydania: numer, data, nazwa i adres odbiorcy.</summary>
        internal static DataRow Naglowek(int idWydania)
        {
            return MsSqlU.ExeComToDataRow("SELECT w." + t.wz.WzNumerPelny + ", w." + t.wz.WzData + ", a." + gtU.adr.adr_NazwaPelna + " AS Nazwa, CONCAT(a." + gtU.adr.adr_Ulica +
                ", ', ', a." + gtU.adr.adr_Kod + ", ' ', a." + gtU.adr.adr_Miejscowosc + ") AS Adres FROM " + eTabl.Zzzqa_Ama_WydanieZewn + " w LEFT JOIN " + gtU.na.adr__Ewid +
                " a ON a." + gtU.adr.adr_IdObiektu + " = w." + t.wz.WzIdOdbiorcy + " AND a." + gtU.adr.adr_TypAdresu + " = 1 WHERE w." + t.wz.WzId + " = @p0", idWydania);
        }

        /// <summary>Pozycje wydania: kolumny Symbol, Nazwa, Ilość.</summary>
        internal static DataTable Pozycje(int idWydania)
        {
            return MsSqlU.ExeComToDataTable("SELECT w." + gtU.tw.tw_Symbol + " AS Symbol, w." + gtU.tw.tw_Nazwa + " AS Nazwa, i." + t.wzi.WziIlosc + " AS 'Ilość' FROM " +
                eTabl.Zzzqa_Ama_WydanieZewnItem + " i LEFT JOIN " + gtU.na.tw__Towar + " w ON w." + gtU.tw.tw_Id + " = i." + t.wzi.WziIdTowaru +
                " WHERE i." + t.wzi.WziIdWydania + " = @p0 ORDER BY i." + t.wzi.WziId, idWydania);
        }

        static XRLabel Etykieta(Band band, string tekst, float x, float y, float szer, float rozmiar, TextAlignment wyrownanie)
        {
            XRLabel l = new XRLabel { Dpi = 254F, Text = tekst, LocationFloat = new PointFloat(10F + x, y), SizeF = new SizeF(szer, 80F), TextAlignment = wyrownanie, Multiline = true,
                Font = new Font("Times New Roman", rozmiar, rozmiar > 10F ? FontStyle.Bold : FontStyle.Regular) };
            band.Controls.Add(l);
            return l;
        }

        // Wiersz tabeli pozycji: nagłówek kolumn albo komórki powiązane z kolumnami źródła danych.
        static XRTableRow Wiersz(Band band, float y, bool naglowek)
        {
            XRTable tab = new XRTable { Dpi = 254F, LocationFloat = new PointFloat(10F, y), SizeF = new SizeF(1715F, 50F), Borders = BorderSide.All,
                Padding = new PaddingInfo(8, 8, 8, 8, 254F), TextAlignment = TextAlignment.MiddleLeft,
                Font = new Font("Times New Roman", 9.75F, naglowek ? FontStyle.Bold : FontStyle.Regular) };
            XRTableRow tr = new XRTableRow { Dpi = 254F, Weight = 1 };
            for (int i = 0; i < Kolumny.Length; i++)
            {
                XRTableCell tc = new XRTableCell { Dpi = 254F, Weight = Wagi[i], Text = naglowek ? Kolumny[i] : "" };
                if (!naglowek) tc.DataBindings.Add("Text", null, Kolumny[i]);
                if (i == 3) tc.TextAlignment = TextAlignment.MiddleRight;
                tr.Cells.Add(tc);
            }
            tab.Rows.Add(tr);
            band.Controls.Add(tab);
            return tr;
        }
    }
}
