// Pelmeto.Utils (the maker's library, rewritten here): validation rule, the value must name an existing folder.
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Pelmeto.Utils
{
    public class VrDirExists : ValidationRule
    {
        public VrDirExists() { ErrorText = "Podany katalog nie istnieje."; ErrorType = ErrorType.Critical; }

        public override bool Validate(Control control, object value)
        {
            string s = Convert.ToString(value)?.Trim();
            return !string.IsNullOrEmpty(s) && Directory.Exists(s);
        }
    }
}
