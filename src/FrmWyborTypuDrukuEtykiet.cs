/*
 * Shows a two-option radio group and hands the picked label type back to the caller as an
 * en.TypEtykiety value through the TypEtykiety property.
 */
using System;
using System.Windows.Forms;

using Pelmeto.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Pelmeto
{
    public partial class FrmWyborTypuDrukuEtykiet : FrmStandart
    {
        public FrmWyborTypuDrukuEtykiet()
        {
            InitializeComponent();
        }

        public en.TypEtykiety TypEtykiety
        {
            // Casts the radio group's integer item value (1 or 2, default 1) straight to the enum,
            // so item values must match its members.
            get { return (en.TypEtykiety)radioGroupTypEtykiety.EditValue; }
        }

        private void FrmWyborTypuDrukuEtykiet_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
                try
                {
                }
                catch (Exception ex)
                {
                    Msg.ErrorStandart(ex.Message);
                    e.Cancel = true;
                }
        }
    }
}
