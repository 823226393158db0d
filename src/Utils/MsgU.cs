/*
 * Shows modal message boxes with fixed Polish captions and icons for errors, warnings, information
 * and yes/no questions. Every helper goes through Pokaz, which returns the box's DialogResult,
 * passed back through Invoke when the box had to be marshalled. When no form is open, or the
 * caller already runs on that form's thread, the box is shown directly on the calling thread.
 */
using System;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    // Message boxes; from a worker thread they are shown on the thread of the first open form.
    public class MsgU
    {
        static DialogResult Pokaz(string tekst, string tytul, MessageBoxButtons przyciski, MessageBoxIcon ikona)
        {
            // Only the first open form is checked, and its InvokeRequired alone decides whether
            // the call is marshalled.
            Form f = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (f != null && f.InvokeRequired)
                return (DialogResult)f.Invoke(new Func<DialogResult>(() => MessageBox.Show(tekst, tytul, przyciski, ikona)));
            return MessageBox.Show(tekst, tytul, przyciski, ikona);
        }

        public static void ErrorStandart(string tekst) { Pokaz(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        public static void UwagaStandart(string tekst) { Pokaz(tekst, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        public static void InfoStandart(string tekst) { Pokaz(tekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information); }

        public static DialogResult PytanieStandart(string tekst)
        {
            return Pokaz(tekst, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void ErrorSfera(Exception ex)
        {
            // A null exception gets a generic text, and only one level of inner exception is
            // appended, on a new line.
            string tekst = ex == null ? "Nieznany błąd Sfery" : ex.Message;
            if (ex != null && ex.InnerException != null) tekst += Environment.NewLine + ex.InnerException.Message;
            Pokaz(tekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
