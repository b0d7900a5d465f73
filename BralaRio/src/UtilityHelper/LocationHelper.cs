/*
 * Holds the coordinates as static strings. A refresh creates a new CLocation and calls its
 * GetLocationEvent, and the refresh method itself writes neither field.
 */
using Newtonsoft.Json.Linq;
using BralaRio.SynerelApi;
using YxBase;
using System.Device.Location;

namespace BralaRio.UtilityHelper
{
    public class LocationHelper
    {
        public static string Latitude;
        public static string Longitude;
        public static void RefreshLatAndLogngtide()
        {
            var locationDemo = new CLocation();
            locationDemo.GetLocationEvent();
        }
    }
}
