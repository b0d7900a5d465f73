/*
 * Transport protocol of a port: TCP is 0, UDP is 1.
 */
namespace BralaRio.UtilityHelper
{
    public enum PortType
    {
        TCP = 0,
        UDP = 1
    }
}
