/*
 * Fills one hint page with a picture and a two-line message, either for a submitted trial booking
 * or, with the follower's name and phone, for a user without a bound teacher; each call replaces
 * the previous content.
 */
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    /// <summary>
    /// 约课页的提示：体验课已提交，或未绑定老师时联系学习顾问
    /// </summary>
    public partial class SubscribeHomePageHint : UserControl
    {
        public SubscribeHomePageHint()
        {
            InitializeComponent();
        }

        public void ShowSubscribeSubmitted()
        {
            pic_hint.Image = Properties.Resources.预约提交;
            lbl_hint.Text = "体验课预约已提交\r\n学习顾问会尽快与您联系，安排体验课";
        }

        public void ShowNoTeacherBind(FollowerInfo follower)
        {
            pic_hint.Image = Properties.Resources.约课顾问图标;
            lbl_hint.Text = string.Format("您还没有绑定老师，暂时不能约课\r\n请联系您的学习顾问{0}：{1}", follower.name, follower.phone);
        }
    }
}
