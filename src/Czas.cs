/*
 * Empty subclass of Pelmeto.Utils.CzasU, exposing its members as Pelmeto.Czas.
 */
namespace Pelmeto
{
    public class Czas : Pelmeto.Utils.CzasU
    {
        
    }
}
