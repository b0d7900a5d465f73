using System.Drawing;

namespace BralaRio.View
{
    /// <summary>
    /// 账户明细行（课时、豆豆、学分）：the fee row's layout, with the amount shown with its sign.
    /// </summary>
    public class AccountRowDetail : AccountClassRowItem
    {
        /// <summary>
        /// num is shown with its sign, e.g. "+5" or "-1". With isDec it is in hundredths and shown
        /// with two decimals, as the fee rows are: 1234 gives "+12.34".
        /// </summary>
        public void SetRowItemInformation(Image img, string marks, long dt, int num, bool isDec)
        {
            SetRowItemInformation(img, marks ?? "", dt, num);
            string value = isDec ? (num / 100.00).ToString("#0.00") : num.ToString();
            Controls.Find("lbl_count", true)[0].Text = num > 0 ? "+" + value : value;
        }
    }
}
