/*
 * Lists three image selector modes: cutting, showing, and taking a screenshot.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BralaRio.Properties;

namespace BralaRio.Component
{
    public enum ImgSelectorMode
    {
        Cut,  /*剪切图片模式*/
        Show,  /*展示图片模式*/
        ScreenShot,  /*截图模式*/
    };
}
