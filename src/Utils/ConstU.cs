namespace Pelmeto.Utils
{
    public class ConstU
    {
    }
}
