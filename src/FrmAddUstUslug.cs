using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Dodawanie, edycja i powielanie ustawienia usługi (Zzzqa_Ama_UstUslug).
    /// </summary>
    public class FrmAddUstUslug : FrmStandart
    {
        readonly eAction akcja;
        readonly int id;
        readonly LookUpEdit lookUsluga = new LookUpEdit();
        readonly RadioGroup rgRodzaj = new RadioGroup(), rgTypCiecia = new RadioGroup();

        public FrmAddUstUslug(eAction akcja, int id)
        {
            this.akcja = akcja;
            this.id = id;
            SuspendLayout();
            Text = "Ustawienia usług - dodawanie/edycja";
            ClientSize = new Size(420, 200);
            Controls.Add(new LabelControl { Text = t.Get(t.uu.UuIdUslugi) + ":", Location = new Point(12, 15) });
            Controls.Add(new LabelControl { Text = t.Get(t.uu.UuRodzaj) + ":", Location = new Point(12, 50) });
            Controls.Add(new LabelControl { Text = t.Get(t.uu.UuTypCiecia) + ":", Location = new Point(12, 95) });
            lookUsluga.Location = new Point(100, 12);
            lookUsluga.Size = new Size(308, 20);
            rgRodzaj.Location = new Point(100, 45);
            rgRodzaj.Size = new Size(308, 30);
            rgTypCiecia.Location = new Point(100, 85);
            rgTypCiecia.Size = new Size(308, 60);
            foreach (en.RodzajUslugi r in new[] { en.RodzajUslugi.Ciecie, en.RodzajUslugi.Giecie })
                rgRodzaj.Properties.Items.Add(new RadioGroupItem((int)r, en.Get(r)));
            foreach (en.TypCiecia tc in new[] { en.TypCiecia.CiecieLaserem, en.TypCiecia.CiecieWoda, en.TypCiecia.CiecieGilotyna })
                rgTypCiecia.Properties.Items.Add(new RadioGroupItem((int)tc, en.Get(tc)));
            Controls.AddRange(new Control[] { lookUsluga, rgRodzaj, rgTypCiecia });
            UstawPrzyciski();
            ResumeLayout(false);
            rgRodzaj.EditValueChanged += (s, e) => rgTypCiecia.Enabled = Rodzaj == (int)en.RodzajUslugi.Ciecie;
            FormClosing += FrmAddUstUslug_FormClosing;
            try
            {
                lookUsluga.Properties.DataSource = MsSqlU.ExeComToDataTable("SELECT " + gtU.tw.tw_Id + " AS Id, " + gtU.tw.tw_Symbol + " AS Symbol, " +
                    gtU.tw.tw_Nazwa + " AS Nazwa FROM " + gtU.na.tw__Towar + " WHERE " + gtU.tw.tw_Rodzaj + " = @p0 ORDER BY " + gtU.tw.tw_Nazwa, 2);
                lookUsluga.Properties.DisplayMember = "Nazwa";
                lookUsluga.Properties.ValueMember = "Id";
                lookUsluga.Properties.NullText = "";
                lookUsluga.Properties.Columns.Add(new LookUpColumnInfo("Symbol", 0));
                lookUsluga.Properties.Columns.Add(new LookUpColumnInfo("Nazwa", 0));
                int rodzaj = (int)en.RodzajUslugi.Ciecie, typ = (int)en.TypCiecia.CiecieLaserem;
                if (akcja != eAction.Dodaj)
                {
                    DataRow dr = MsSqlU.ExeComToDataRow("SELECT * FROM " + eTabl.Zzzqa_Ama_UstUslug + " WHERE " + t.uu.UuId + " = @p0", id);
                    if (dr != null)
                    {
                        lookUsluga.EditValue = kU.ObjectToInt(dr[t.uu.UuIdUslugi.ToString()]);
                        rodzaj = kU.ObjectToInt(dr[t.uu.UuRodzaj.ToString()]);
                        typ = Math.Max(typ, kU.ObjectToInt(dr[t.uu.UuTypCiecia.ToString()]));
                    }
                }
                rgTypCiecia.EditValue = typ;
                rgRodzaj.EditValue = rodzaj == (int)en.RodzajUslugi.Giecie ? rodzaj : (int)en.RodzajUslugi.Ciecie;
                rgTypCiecia.Enabled = Rodzaj == (int)en.RodzajUslugi.Ciecie;
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        int Rodzaj { get { return kU.ObjectToInt(rgRodzaj.EditValue); } }

        private void FrmAddUstUslug_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                try
                {
                    int usluga = kU.ObjectToInt(lookUsluga.EditValue), rodzaj = Rodzaj,
                        typ = rodzaj == (int)en.RodzajUslugi.Ciecie ? kU.ObjectToInt(rgTypCiecia.EditValue) : 0;
                    if (usluga == 0 || (rodzaj == (int)en.RodzajUslugi.Ciecie && typ == 0))
                    {
                        MsgU.UwagaStandart(usluga == 0 ? "Wybierz usługę" : "Wybierz typ cięcia");
                        e.Cancel = true;
                        return;
                    }
                    bool ok;
                    if (akcja == eAction.Edytuj)
                        ok = MsSql.ExeCom("UPDATE " + eTabl.Zzzqa_Ama_UstUslug + " SET " + t.uu.UuIdUslugi + " = " + usluga + ", " + t.uu.UuRodzaj + " = " + rodzaj + ", " +
                            t.uu.UuTypCiecia + " = " + typ + " WHERE " + t.uu.UuId + " = " + id, eTabl.Zzzqa_Ama_UstUslug, eOperacje.Edytuj, id);
                    else
                        ok = MsSql.ExeCom("INSERT INTO " + eTabl.Zzzqa_Ama_UstUslug + " (" + t.uu.UuIdUslugi + ", " + t.uu.UuRodzaj + ", " + t.uu.UuTypCiecia + ") VALUES (" +
                            usluga + ", " + rodzaj + ", " + typ + ")", eTabl.Zzzqa_Ama_UstUslug, akcja == eAction.Powiel ? eOperacje.Powiel : eOperacje.Dodaj, id);
                    e.Cancel = !ok;
                }
                catch (Exception ex)
                {
                    MsgU.ErrorStandart(ex.Message);
                    e.Cancel = true;
                }
        }
    }
}
