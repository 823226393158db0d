// Pelmeto.Utils (the maker's library, rewritten here): validation rule, the value must not be empty.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Pelmeto.Utils
{
    public class VrNiePuste : ValidationRule
    {
        public VrNiePuste() { ErrorText = "Pole nie może być puste."; ErrorType = ErrorType.Critical; }

        public override bool Validate(Control control, object value) => !string.IsNullOrWhiteSpace(Convert.ToString(value));
    }
}
