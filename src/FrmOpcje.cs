using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using InsERT;
using Pelmeto.Utils;

namespace Pelmeto
{
    /// <summary>
    /// Opcje programu: produkt ERP, w którym rozlicza się płatności (UsSferaProdukt).
    /// </summary>
    public class FrmOpcje : FrmStandart
    {
        readonly RadioGroup rgProdukt = new RadioGroup();

        public FrmOpcje()
        {
            SuspendLayout();
            Text = "Opcje";
            ClientSize = new Size(320, 130);
            Controls.Add(new LabelControl { Text = "Rozliczanie płatności w programie:", Location = new Point(12, 12) });
            rgProdukt.Location = new Point(12, 32);
            rgProdukt.Size = new Size(296, 50);
            rgProdukt.Properties.Items.AddRange(new[] {
                new RadioGroupItem((int)ProduktEnum.gtaProduktSubiekt, "Subiekt GT"),
                new RadioGroupItem((int)ProduktEnum.gtaProduktRewizor, "Rewizor GT") });
            Controls.Add(rgProdukt);
            UstawPrzyciski();
            ResumeLayout(false);
            FormClosing += FrmOpcje_FormClosing;
            try
            {
                int produkt = MsSqlU.ExeComToInt("SELECT " + t.us.UsSferaProdukt + " FROM " + eTabl.Zzzqa_Eip_Ustawienia + " WHERE " + t.us.UsId + " = @p0", 1);
                rgProdukt.EditValue = produkt == (int)ProduktEnum.gtaProduktRewizor ? produkt : (int)ProduktEnum.gtaProduktSubiekt;
            }
            catch (Exception ex)
            {
                MsgU.ErrorStandart(ex.Message);
            }
        }

        private void FrmOpcje_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                try
                {
                    e.Cancel = !MsSqlU.ExeCom("UPDATE " + eTabl.Zzzqa_Eip_Ustawienia + " SET " + t.us.UsSferaProdukt + " = @p0 WHERE " + t.us.UsId + " = @p1",
                        kU.ObjectToInt(rgProdukt.EditValue), 1);
                }
                catch (Exception ex)
                {
                    MsgU.ErrorStandart(ex.Message);
                    e.Cancel = true;
                }
        }
    }
}
