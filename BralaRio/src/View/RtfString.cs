/*
 * Turns plain text into RTF by putting it in a new RtfRichTextBox and reading back its Rtf.
 * Callers can then append it without escaping it themselves.
 */
using CCWin.SkinControl;
using System.Windows.Forms;
using BralaRio.View;

namespace BralaRio.View
{
    //返回可直接设置为RichTextBox的Rtf属性的字符串
    public class RtfString
    {
        public string value;

        public RtfString(string str)
        {
            if (str == string.Empty)
            {
                value = new RtfRichTextBox().Rtf;
            }
            RtfRichTextBox rtb = new RtfRichTextBox();
            rtb.Text = str;   
            value = rtb.Rtf;      
        }
    }
}
