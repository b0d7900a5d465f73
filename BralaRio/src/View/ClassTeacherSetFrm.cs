/*
 * Settings popup for a class session with a mute toggle, an eye-protection row and an exit row,
 * each passing clicks to a subscriber through an event. The form keeps its own mute flag, which
 * both the button click and SetBtn_Mute update along with the button image. Each handler must be
 * attached before the user can click, since clicks invoke the events directly.
 */
using System;
using System.Windows.Forms;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public partial class ClassTeacherSetFrm : CCWin.CCSkinMain
    {
        /// <summary>
        /// Current mute state; it starts false, which matches the off image set in the designer.
        /// </summary>
        bool Mute;
        public event ClassSetMute SetClassSetMute;

        public delegate void ClassSetMute(bool flag,object sender,EventArgs e);

        public event ClassEyeClass SetClassEyeClass;

        public delegate void ClassEyeClass(object sender, EventArgs e);

        public event ClassExitClass SetClassExitClass;
        public delegate void ClassExitClass();
        public ClassTeacherSetFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Flips Mute, swaps the image to match, passes the new value to subscribers, then writes
        /// an action log; for example, false becomes true with the on image.
        /// </summary>
        private void btn_Mute_Click(object sender, EventArgs e)
        {
            string str = string.Format("Clicked Mute Btn");
            if (!Mute)
            {
                str = string.Format("Setting Click mute true");
                Mute = true;
                btn_Mute.BackgroundImage =BralaRio.Properties.Resources.课堂设置静音效果开_主题1;
                SetClassSetMute(Mute, sender, e);
            }
            else
            {
                str = string.Format("Setting Click mute false");
                Mute = false;
                btn_Mute.BackgroundImage = BralaRio.Properties.Resources.课堂设置静音效果关_主题1;
                SetClassSetMute(Mute, sender, e);
            }
            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Action, true), str);
        }

        private void pl_Eyeprotection_Click(object sender, EventArgs e)
        {
            SetClassEyeClass(sender, e);
        }

        private void pl_ExitClass_Click(object sender, EventArgs e)
        {
            SetClassExitClass();
        }

        /// <summary>
        /// Brings the button in line with a state set elsewhere, without raising SetClassSetMute or
        /// logging.
        /// </summary>
        public void SetBtn_Mute(bool flag)
        {
            if (flag)
            {
                Mute = true;
                btn_Mute.BackgroundImage = BralaRio.Properties.Resources.课堂设置静音效果开_主题1;
            }
            else
            {
                Mute = false;
                btn_Mute.BackgroundImage = BralaRio.Properties.Resources.课堂设置静音效果关_主题1;
            }
        }
    }
}
