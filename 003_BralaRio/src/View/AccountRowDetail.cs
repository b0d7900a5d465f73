using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// 账户明细行（课时、豆豆、学分）：图标、说明、时间和增减数量
    /// </summary>
    public partial class AccountRowDetail : UserControl
    {
        public AccountRowDetail()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        private void AccountRowDetail_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Width = this.Parent.Width - 20;
            }
        }

        /// <summary>
        /// num is shown with its sign, e.g. "+5" or "-1". With isDec it is in hundredths and shown
        /// with two decimals, as the fee rows are: 1234 gives "+12.34".
        /// </summary>
        public void SetRowItemInformation(Image img, string marks, long dt, int num, bool isDec)
        {
            pic_Head.Image = img;
            marks = marks ?? "";
            lbl_marks.Text = marks.Length > 30 ? marks.Substring(0, 30) + "..." : marks;
            lbl_time.Text = string.Format("{0}", TimeHelper.ConvertLongToDateTime(dt));
            string value = isDec ? (num / 100.00).ToString("#0.00") : num.ToString();
            lbl_count.Text = num > 0 ? "+" + value : value;
        }
    }
}
