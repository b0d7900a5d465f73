/*
 * Two enums: check kind, example or exercise, and one of four check styles.
 */
using System.Windows.Forms;

namespace BralaRio.Component
{
    public enum CheckStatus
    {
        EXAMPLE = 0, //示范检查
        EXERCISE = 1 //练习检查
    }

    public enum CheckStyle
    {
        style0 = 0,
        style1 = 1,
        style2 = 2,
        styleOld = 3
    }
}
