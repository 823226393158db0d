// Pelmeto.Utils: logging into the ERP's automation API (namespace InsERT, the stand-in of stubs/InsERT) with the
// connection settings of SaverConfigU.config; keeps the Subiekt/Rewizor session and reports its state by events.
using System;
using System.Linq;
using InsERT;

namespace Pelmeto.Utils
{
    /// <summary>
    /// Polaczony is true while a session exists, and Operator and Podmiot are empty strings when it
    /// does not.
    /// </summary>
    public class StatusChangeArgs : EventArgs
    {
        public ProduktEnum Produkt { get; set; }
        public bool Polaczony { get; set; }
        public string Operator { get; set; } = "";
        public string Podmiot { get; set; } = "";
    }

    public class SferaU
    {
        public delegate void StatusChangeDelegate(StatusChangeArgs e);
        /// <summary>
        /// Sub fires for Subiekt and Rew for Rewizor. Every login and every closing raises one
        /// synchronously on the calling thread.
        /// </summary>
        public static event StatusChangeDelegate OnStatusChangeSub, OnStatusChangeRew;

        public static Subiekt Subiekt { get; private set; }
        public static Rewizor Rewizor { get; private set; }

        public static bool ZalogojSubiekt() => Zaloguj(ProduktEnum.gtaProduktSubiekt);
        public static bool ZalogojRewizor() => Zaloguj(ProduktEnum.gtaProduktRewizor);
        public static void ZakonczWszystkie() { Zakoncz(ProduktEnum.gtaProduktSubiekt); Zakoncz(ProduktEnum.gtaProduktRewizor); }

        // True when the NIP (digits only) is the NIP of the company the Subiekt session is logged into.
        public static bool SprawdzNipSubiekt(string nip)
        {
            string d = Cyfry(nip);
            // Both sides are reduced to digits, so 123-456-78-90 matches 1234567890. Input without
            // digits is false even when the company NIP is empty too.
            return Subiekt != null && d.Length > 0 && d == Cyfry(Subiekt.NIP);
        }

        static string Cyfry(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());

        static bool Zaloguj(ProduktEnum produkt)
        {
            // Any running session of this product is ended first, so a relogin raises a
            // disconnected event before the connected one.
            Zakoncz(produkt);
            ConfigU c = SaverConfigU.config ?? new ConfigU();
            try
            {
                Aplikacja app = new GT
                {
                    Produkt = produkt, Serwer = c.msServer, Baza = c.msDatabase, Uzytkownik = c.msUser,
                    UzytkownikHaslo = c.msPassword, Operator = c.sfOperator, OperatorHaslo = c.sfPassword
                }.Uruchom();
                // The session is stored in the property that matches its type.
                if (app is Subiekt s) Subiekt = s; else Rewizor = (Rewizor)app;
                Zmiana(produkt, app);
                return true;
            }
            catch (Exception ex)
            {
                // A failure is shown to the user and reported as false, and no connected event is
                // raised.
                MsgU.ErrorSfera(ex);
                return false;
            }
        }

        static void Zakoncz(ProduktEnum produkt)
        {
            // The session is chosen by product but cleared by its runtime type.
            Aplikacja app = produkt == ProduktEnum.gtaProduktRewizor ? (Aplikacja)Rewizor : Subiekt;
            if (app == null) return;
            app.Zakoncz();
            if (app is Subiekt) Subiekt = null; else Rewizor = null;
            Zmiana(produkt, null);
        }

        static void Zmiana(ProduktEnum produkt, Aplikacja app)
        {
            var e = new StatusChangeArgs { Produkt = produkt, Polaczony = app != null, Operator = app?.Operator ?? "", Podmiot = app?.Podmiot ?? "" };
            (produkt == ProduktEnum.gtaProduktRewizor ? OnStatusChangeRew : OnStatusChangeSub)?.Invoke(e);
        }
    }
}
