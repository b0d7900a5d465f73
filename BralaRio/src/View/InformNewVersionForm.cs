/*
 * Shows an update prompt filled from LaststVersionData and reports the choice through
 * DialogResult: OK to update, Cancel otherwise. A kill flag decides what closing does. When it is
 * set, the closing handler ends the whole process with code -1. Only a forced upgrade with the
 * kill setting on arms the flag. The update and cancel buttons clear it, the close button restores
 * it in forced mode, and a quick triple click on the title label clears it as an escape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    public partial class InformNewVersionForm : GuiMain
    {
        public EventHandler UpdateHandle;

        /// <summary>
        /// True when the data marked the upgrade forced, which lets the close button re-arm the
        /// kill flag.
        /// </summary>
        private bool isForceUpdate { get; set; }

        private bool isNeedToKillApp { get; set; }
        /// <summary>
        /// The constructor's kill setting, kept so bt_close can restore it and the title-label
        /// escape can check it.
        /// </summary>
        private bool SettingNeedtoKill { get; set; }

        /// <summary>
        /// Timestamps of title-label clicks; it holds at most two before they are judged or
        /// cleared.
        /// </summary>
        private List<DateTime> clickdtlist = new List<DateTime>();
        public InformNewVersionForm(LaststVersionData lastVersionData, bool isneedtokillapp = true)
        {
            InitializeComponent();
            CenterToScreen();
            Icon = Global.GetIcon();
            this.FormClosing += InformNewVersionForm_Closing;

            this.SettingNeedtoKill = isneedtokillapp;
            if (lastVersionData != null)
            {
                this.tb_Detail.Text = lastVersionData.copy;

                if (lastVersionData.forceUpgrade)
                {
                    isForceUpdate = true;
                    // Outside a forced upgrade the flag stays false, so closing just returns the
                    // DialogResult.
                    this.isNeedToKillApp = isneedtokillapp;
                    Btn_Cancel.Visible = false;
                    // With Cancel hidden, the update button is centered horizontally at x = (Width
                    // - btn_Update.Width) / 2.
                    this.btn_Update.Location = new Point((this.Width - btn_Update.Width)/2, btn_Update.Location.Y);
                }

                if (String.IsNullOrEmpty(lastVersionData.versionStr))
                {
                    lbl_VersionInfo.Visible = false;
                }
                else
                {
                    lbl_VersionInfo.Visible = true;
                    this.lbl_VersionInfo.Text = lastVersionData.versionStr;
                }
            }
            ColorChange();
        }

        private void InformNewVersionForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Exit ends the process, so a caller waiting on ShowDialog never sees the result.
            if (this.isNeedToKillApp)
                Environment.Exit(-1);
        }

        #region 拖动
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing capture and sending a move command with the caption hit code lets a
                // drag on the top panel move the window.
                Win32.ReleaseCapture();
                Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        #endregion

        #region 事件

        private void btn_Update_Click(object sender, EventArgs e)
        {
            // The flag must be cleared first, because setting DialogResult closes the form and
            // fires the closing handler.
            this.isNeedToKillApp = false;
            this.DialogResult = DialogResult.OK;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.isNeedToKillApp = false;
            this.DialogResult = DialogResult.Cancel;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            if (isForceUpdate)
            {
                // In forced mode the close button re-arms the exit, so dismissing a forced update
                // quits the app when the setting allows it.
                this.isNeedToKillApp = SettingNeedtoKill;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        private void lbl_Info_Click(object sender, EventArgs e)
        {
            if (SettingNeedtoKill)
            {
                // The third click decides. For example, clicks at 0 ms and 800 ms fill the list,
                // then a third click compares that stored pair: 800 ≤ 2000, so the form closes
                // without exiting. A slower pair clears the list, and the deciding click is not
                // recorded.
                if (clickdtlist.Count >= 2)
                {
                    var ss = BralaRio.UtilityHelper.TimeHelper.GetTwoTimeDiffMS(clickdtlist[0], clickdtlist[clickdtlist.Count - 1]);
                    if (ss <= 2000)
                    {
                        this.isNeedToKillApp = false;
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    else
                    {
                        clickdtlist.Clear();
                    }
                }
                else
                {
                    clickdtlist.Add(DateTime.Now);
                }
            }
        }



        #endregion

        #region 颜色变化、
        private void ColorChange()
        {
            // Other user types keep the designer colors.
            if (Global.utype == SynerelApi.UserType.student || Global.utype == SynerelApi.UserType.parent)
            {
                // 标题
                this.bt_close.BackColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
                this.bt_close.FlatAppearance.MouseOverBackColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;

                this.lbl_Info.BackColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
                this.p_topBar.BackColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;

                this.btn_Update.BaseColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
                this.btn_Update.BorderColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
                this.btn_Update.InnerBorderColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
                this.btn_Update.MouseBaseColor = BralaRio.UtilityHelper.UIThemeColor.MainUIColor;
            }
        }
        #endregion
    }
}
