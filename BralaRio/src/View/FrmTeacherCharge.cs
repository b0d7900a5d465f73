/*
 * Shows a small dialog with one line of text and a dismiss button. The string constructor puts the
 * given text into the label, sets its colour and font, gives the button the theme colour and
 * centres the window; the parameterless constructor keeps the designer's text and colours.
 */
using CCWin;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public partial class FrmTeacherCharge : GuiMain
    {
        Color TipStrForeColor = Color.FromArgb(255, 51, 51, 51);
        Font TipStrFont = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        public FrmTeacherCharge()
        {
            InitializeComponent();
        }

        public FrmTeacherCharge(string followerInfo)
        {
            InitializeComponent();

            lbl_TeacherPhoneNumber.Text = followerInfo;
            lbl_TeacherPhoneNumber.ForeColor = TipStrForeColor;
            lbl_TeacherPhoneNumber.Font = TipStrFont;

            ColorChange();

            CenterToScreen();//窗口弹出置中显示
        }

        private void ColorChange()
        {
            btnGotIt.BaseColor = UtilityHelper.UIThemeColor.MainUIColor;
            btnGotIt.BorderColor = UtilityHelper.UIThemeColor.MainUIColor;
            btnGotIt.InnerBorderColor = UtilityHelper.UIThemeColor.MainUIColor;

            // Users who are not teachers also get orange pressed and hover colours; teachers keep
            // the skin's defaults.
            if(Global.utype != SynerelApi.UserType.teacher)
            {
                btnGotIt.DownBaseColor = Color.DarkOrange;
                btnGotIt.MouseBaseColor = Color.OrangeRed;
            }
        }

        private void btnGotIt_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            Close();
        }
    }
}
