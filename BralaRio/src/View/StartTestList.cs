using System;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// The head of the certification page: what the test is and the start button, which is grey
    /// and disabled while no test may be taken.
    /// </summary>
    public partial class StartTestList : UserControl
    {
        public delegate void StartTestClickHandle();
        public event StartTestClickHandle startTestClickCallBack;

        public StartTestList()
        {
            InitializeComponent();
        }

        public void SetStartBtnVisual(bool bVisual)
        {
            btn_start.Enabled = bVisual;
            btn_start.BaseColor = bVisual ? Color.FromArgb(29, 134, 248) : Color.FromArgb(204, 204, 204);
            btn_start.Invalidate();
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            if (startTestClickCallBack != null)
            {
                startTestClickCallBack();
            }
        }
    }
}
