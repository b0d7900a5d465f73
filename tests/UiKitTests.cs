/*
 * Drives the project's alert, item picker and loading overlay in code, with no user. Each test
 * attaches handlers before showing a form and makes the click itself, through PerformClick from
 * the Shown event or through the protected mouse-up handler. It then checks the raised handlers,
 * the dialog result, the layout or the visibility, and using blocks dispose each form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaRio.Component;
using BralaRio.View;
using Xunit;

namespace Tests
{
    /// <summary>The project's base forms and controls that the screens stand on.</summary>
    public class UiKitTests
    {
        [Fact]
        public void AlertYesClosesWithOkAndRaisesYesHandlerAndToastClosesItself()
        {
            using (var alert = new FrmAlert(AlertType.YesOrNo, "提示", "确认退出课堂？", "确认", "取消"))
            {
                bool yes = false, no = false;
                alert.YesHandler += (s, e) => yes = true;
                alert.NoHandler += (s, e) => no = true;
                // Both buttons of a two-button alert are offered, side by side.
                Control yesButton = alert.Controls.Find("bt_Yes", true).Single(), noButton = alert.Controls.Find("bt_No", true).Single();
                Assert.True(yesButton.Right < noButton.Left && yesButton.Top == noButton.Top);
                // ShowDialog blocks until the form closes, so the click must come from Shown;
                // without it the test would wait for a user.
                alert.Shown += (s, e) => ((Button)yesButton).PerformClick();
                Assert.Equal(DialogResult.OK, alert.ShowDialog());
                Assert.True(yes);
                Assert.False(no);
            }
            // A toast gets no button text; the test only finishes if it closes by itself, and
            // expects a result other than OK.
            using (var toast = new FrmAlert(AlertType.Toast, "发送失败", "请检查网络，稍后重试.."))
                Assert.NotEqual(DialogResult.OK, toast.ShowDialog());
        }

        [Fact]
        public void ItemSelectedFrmRaisesItemClickHandlerWithTheClickedItem()
        {
            using (var frm = new ItemSelectedFrm { ItemHeight = 30 })
            {
                frm.AddItems(new List<object> { "锁定在黑板上", "翻转选择图片" }, true);
                object clicked = null;
                frm.ItemClickHandler += (s, e) => clicked = s;
                frm.Show();
                // OnMouseUp is protected, so it is reached through reflection; with ItemHeight 30,
                // y = 45 falls in the second row (45 / 30 = 1), the second item added.
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 45, 0) });
                Assert.Equal("翻转选择图片", clicked);
                Assert.Equal("翻转选择图片", frm.SelectedItem);
                Assert.False(frm.Visible);
            }
        }

        [Fact]
        public void OpaqueCommandShowsItsLayerOverTheParentAndHidesIt()
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var panel = new Panel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                var cmd = new OpaqueCommand();
                cmd.ShowOpaqueLayer(panel, 150, true, "正在加载文件...");
                var layer = panel.Controls.OfType<OpaqueLayer>().Single();
                Assert.True(layer.Visible);
                Assert.Equal(panel.ClientRectangle, layer.Bounds);
                // Child index 0 is the front of the panel's z-order, so the layer sits above the
                // panel's other children.
                Assert.Equal(0, panel.Controls.GetChildIndex(layer));
                cmd.HideOpaqueLayer();
                Assert.False(layer.Visible);
            }
        }
    }
}
