namespace Pelmeto.Utils
{
    public class LogiU
    {
    }
}
