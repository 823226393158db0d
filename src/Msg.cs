/*
 * Makes Utils.MsgU members, such as ErrorStandart, reachable as Msg, adding nothing.
 */
namespace Pelmeto
{
    class Msg : Utils.MsgU
    {
    }
}
