/*
 * Rates a network reading as Good, Mid or Bad against two thresholds and gives a color to draw for
 * that rating. One constructor rates how much a notification counter grew; the other rates a value
 * directly. Both fall back to thresholds of 80 and 30 when the given pair is out of range.
 */
using System.Drawing;


namespace BralaRio.View
{
    public class NetStatusDrawMeta
    {
        /// <summary>
        /// Keeps the enum's default value when the first constructor sees no counter growth.
        /// </summary>
        public NetStatus status;
        public static Color midColor = Color.FromArgb(255,175,9);
        public static Color badColor = Color.FromArgb(216,216,216);
        public static Color goodColor = Color.FromArgb(126, 211, 33);
        /// <summary>
        /// Set only when the counter grew; otherwise it stays 0.
        /// </summary>
        public int notifyAudioCout;
        public NetStatusDrawMeta(int curnotifycout,int lastnotifycout,int goodthresh,int badthresh,bool mute)
        {
            if (goodthresh <= badthresh||badthresh<1||goodthresh>99)
            {
                goodthresh = 80;
                badthresh = 30;
            }
            int va= curnotifycout - lastnotifycout;
            if (va > 0)
            {
                notifyAudioCout = curnotifycout;
                // Integer percentage of 200. For example, a rise of 150 gives 75, which is Mid
                // under 80/30.
                int v = va * 100 / 200;
                // Mute forces Good whatever the rate.
                if (v > goodthresh||mute)
                {
                    status = NetStatus.Good;
                }
                else if (v < badthresh)
                {
                    status = NetStatus.Bad;
                }
                else
                {
                    status = NetStatus.Mid;
                }
            }
        }
        public NetStatusDrawMeta(int curvalue, int goodvalue, int badvalue, bool mute)
        {
            // Unlike the first constructor, equal thresholds are kept here.
            if (goodvalue < badvalue || goodvalue > 99||badvalue<1)
            {
                goodvalue = 80;
                badvalue = 30;
            }
            if (curvalue > goodvalue)
            {
                status = NetStatus.Good;
            }
            else if (curvalue < badvalue)
            {
                status = NetStatus.Bad;
            }
            else
            {
                status = NetStatus.Mid;
            }
        }
        public Color DrawColor
        {
            get
            {
                switch (status)
                {
                    case NetStatus.Bad:
                        return badColor;
                    case NetStatus.Mid:
                        return midColor;
                    // Good and any other status share the good color.
                    default:
                        return goodColor;
                }
            }
        }
    }
    
}
