using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// The summary at the top of the certification report: questions, right answers and accuracy.
    /// </summary>
    public partial class StatisticsControl : UserControl
    {
        public StatisticsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 16 right of 20 shows 20, 16 and 80%; no questions show 0%.
        /// </summary>
        public void SetShowData(int total, int rightnum)
        {
            lbl_totalNum.Text = total.ToString();
            lbl_rightNum.Text = rightnum.ToString();
            lbl_accuracyNum.Text = string.Format("{0}%", total > 0 ? rightnum * 100 / total : 0);
        }
    }
}
