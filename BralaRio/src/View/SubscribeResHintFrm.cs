/*
 * Shows a booking's outcome as an icon and a line of text, and closes with DialogResult.OK when
 * its button is pressed.
 */
using System;
using System.Windows.Forms;

namespace BralaRio.View
{
    /// <summary>
    /// 约课结果提示：成功或失败的图标与文字
    /// </summary>
    public partial class SubscribeResHintFrm : Form
    {
        public SubscribeResHintFrm(bool isSuccess, string msg)
        {
            InitializeComponent();
            pic_result.Image = isSuccess ? Properties.Resources.约课成功 : Properties.Resources.约课失败;
            // On success msg is ignored; a failure shows msg, or the default text when msg is null
            // or empty.
            lbl_result.Text = isSuccess ? "预约成功，可在课表中查看" : (string.IsNullOrEmpty(msg) ? "预约失败" : msg);
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
