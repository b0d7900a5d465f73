/*
 * Supplies theme colours chosen by Global.utype: teachers get a blue palette and every other user
 * type gets an orange-red one. The properties are evaluated on each read, so they follow a change
 * of user type; the two FrmDevice colours are static fields set once and do not depend on it.
 */
using System.Drawing;
using BralaRio.SynerelApi;

namespace BralaRio.UtilityHelper
{
    class UIThemeColor
    {
        public static Color MainUIColor
        {
            get
            {
                if (Global.utype != UserType.teacher)
                {
                    return Color.FromArgb(244, 102, 75);
                }
                else
                {
                    return Color.FromArgb(29, 173, 246);
                }
            }
        }

        public static Color FrmMain_leftBarBackColor
        {
            get
            {
                if (Global.utype != UserType.teacher)
                {
                    // This colour has alpha 38, about 15% opacity, while the teacher colour is
                    // fully opaque.
                    return Color.FromArgb(38, 191, 178, 176);
                }
                else
                {
                    return Color.FromArgb(239, 249, 254);
                }
            }
        }

        /// <summary>
        /// Plain writable static fields, set when the type initialises; unlike the properties, they
        /// ignore the user type.
        /// </summary>
        public static Color FrmDevice_btnDownColor = Color.FromArgb(224, 82, 55);
        public static Color FrmDevice_btnMouseBaseColor = Color.FromArgb(254, 112, 85);

        public static Color FrmMain_RightTopButton
        {
            get
            {
                if (Global.utype != UserType.teacher)
                {
                    return Color.FromArgb(232, 91, 66);
                }
                else
                {
                    return Color.FromArgb(26, 162, 231);
                }
            }
        }
    }
}
