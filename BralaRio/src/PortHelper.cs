// 引入命名空间
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace BralaRio
{
    class PortHelper
    {
       /// <summary>
       /// Scans upward from begin and returns the first port below 15000 that no active UDP
       /// listener uses. It returns -1 if every port is taken or begin is 15000 or more; for
       /// example, with 8556 and 8557 busy it returns 8558.
       /// </summary>
       public static int GetAvailableUdpPort(int begin = 8556)
       {
           for (int port = begin; port<15000;port++)
               if (!portInUse(port, PortType.UDP))
               {
                   return port;
               }
            return -1;
        }
        /// <summary>
        /// Takes a fresh snapshot of active listeners on every call and compares only the port
        /// number, so a listener bound to any local address counts as in use.
        /// </summary>
        private static bool portInUse(int port,PortType type)
        {
            bool inUse = false;

            IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] ipEndPoints = null;
            if (type == PortType.TCP)
            {
                ipEndPoints = ipProperties.GetActiveTcpListeners();
            }
            else if (type == PortType.UDP)
            {
                ipEndPoints = ipProperties.GetActiveUdpListeners();
            }

            foreach (IPEndPoint endPoint in ipEndPoints)
            {
                if (endPoint.Port == port)
                {
                    inUse = true;
                    break;
                }
            }
            ipEndPoints = null;
            ipProperties = null;

            return inUse;
        }
    }
    public enum PortType
    { 
        TCP,UDP
    }
}
