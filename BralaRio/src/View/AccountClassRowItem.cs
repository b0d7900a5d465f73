/*
 * A white list row showing an image, a shortened note, a formatted time and an amount. Callers
 * fill it through SetRowItemInformation, and it fits its width to a parent when one is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class AccountClassRowItem : UserControl
    {
        Color NameFontColor = Color.FromArgb(51, 51, 51);
        Color TimeFontColor = Color.FromArgb(102, 102, 102);
        Color StatusFontColor = Color.FromArgb(153, 153, 153);
        Color ClassTypeFontColor = Color.White;
        Color FollowerInfoFontColor = Color.FromArgb(102, 102, 102);
        Color StatusBackGroundColor = Color.FromArgb(242, 242, 242);
        Color FreeClassBackGroundColor = Color.FromArgb(187, 168, 252);
        Color NormalClassBackGColor = Color.FromArgb(255, 132, 83);
        Color LineColor = Color.FromArgb(238, 238, 238);
        Font NameFont = new Font("Microsoft Sans Serif", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        Font TimeFont = new Font("Microsoft Sans Serif", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        Font StatusFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Pixel);
        Font FollowerFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);

        public AccountClassRowItem()
        {
            InitializeComponent();
            // Enables user painting and double buffering so the row redraws on resize without
            // flicker; UpdateStyles applies the flags at once.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        private void AccountRowDetail_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                // Keeps the row 20 pixels narrower than its container, so a 663-wide parent gives
                // a 643-wide row; removing the row leaves its width unchanged.
                this.Width = this.Parent.Width - 20;
            }
        }

        public void SetRowItemInformation(Image img,string marks,long dt,int num)
        {            
            pic_Head.Image = img;            
            // Notes over 30 characters keep their first 30 plus "...", so a 35-character note
            // shows 33 characters.
            lbl_marks.Text = marks.Length>30?marks.Substring(0,30)+"...":marks;
            lbl_time.Text = string.Format("{0}", TimeHelper.ConvertLongToDateTime(dt));
            // num is in hundredths: multiplying by 1.00 forces double division, so 1234 shows
            // "12.34" and 5 shows "0.05".
            lbl_count.Text = string.Format("{0}",(num*1.00/100.00).ToString("#0.00"));
        }
    }
}
