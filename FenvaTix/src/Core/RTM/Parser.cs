/*
 * Delegate type that takes a Packet to handle and returns nothing.
 */
namespace FenvaTix.Core.RTM
{
    public delegate void Parser(Packet packet);
}
