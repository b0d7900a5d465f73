/*
 * Declares an empty internal class with no members.
 */
namespace FenvaTix.Core.HttpApi
{
    class SynerelApiErrorCodes
    {
    }
}
