using System;
using System.Reflection;

namespace Pelmeto.Utils
{
    public class GloU
    {
        // Product name and version of the program (this library is compiled into it).
        public static string NazwaWersjaProg()
        {
            Assembly a = typeof(GloU).Assembly;
            var p = (AssemblyProductAttribute)Attribute.GetCustomAttribute(a, typeof(AssemblyProductAttribute));
            string nazwa = p != null && p.Product.Length > 0 ? p.Product : a.GetName().Name;
            return nazwa + " " + a.GetName().Version.ToString(3);
        }
    }
}
