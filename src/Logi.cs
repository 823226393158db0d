/*
 * Empty subclass of LogiU, reachable within Pelmeto as Logi.
 */
using Pelmeto.Utils;

namespace Pelmeto
{
    class Logi : LogiU
    {
    }
}
