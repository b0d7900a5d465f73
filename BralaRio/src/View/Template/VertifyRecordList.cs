using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View.Template
{
    /// <summary>
    /// One past attempt of the certification test: its number, accuracy, a pass or fail picture
    /// and the pass text.
    /// </summary>
    public partial class VertifyRecordList : UserControl
    {
        public VertifyRecordList()
        {
            InitializeComponent();
        }

        public void SetTestNumberTipStr(string str)
        {
            lbl_testNumber.Text = str;
        }

        public void SetAccuracy(string str)
        {
            lbl_accuracy.Text = str;
        }

        public void SetExpression(Image img)
        {
            pic_expression.Image = img;
        }

        public void SetTestTip(string str)
        {
            lbl_testTip.Text = str;
        }
    }
}
