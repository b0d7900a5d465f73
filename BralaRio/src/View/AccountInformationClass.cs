/*
 * Shows an account's class-hour balance: a large total on top, then a row of counts for levels 1,
 * 2, 3 and other, each with a booked-hours line and a caption. Two paths write the same level
 * labels, so whichever runs last wins. SetClassNumber copies remaining values from a request
 * parameter. SetSubcribeFreezeValue fetches a payments brief on a BackgroundWorker, shows booked
 * plus available hours and sums the level labels into the total. It also runs whenever
 * SubscribeFrm raises its refresh event. Because the labels auto-size, both paths rerun InitUi
 * after writing so the row stays spaced.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using Newtonsoft.Json;
using log4net;
using System.ComponentModel;

namespace BralaRio.View
{
    /*课时账户*/
    public class AccountInformationClass : UserControl
    {
        /// <summary>
        /// Null until the first SetSubcribeFreezeValue call creates it; that one instance serves
        /// every later refresh.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgGetSubcribeFreezeValueWorker;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_StartTestList;
        private System.Windows.Forms.Label lbl_NameTitle;
        /// <summary>
        /// Large total at the top, written by SetAccountHeadInfo and overwritten by the freeze
        /// refresh with the sum of the four level labels.
        /// </summary>
        private System.Windows.Forms.Label lbl_Num;
        private System.Windows.Forms.Panel panel_info;
        private System.Windows.Forms.Label labelOther;
        private System.Windows.Forms.Label lbl_levelOther;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_level3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_level2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_level1;
        /// <summary>
        /// The four Freeze labels hold the 已预约N课时 booked-hours text and are written only by the
        /// freeze refresh, never by SetClassNumber.
        /// </summary>
        private System.Windows.Forms.Label lbl_levelOtherFreeze;
        private System.Windows.Forms.Label lbl_level3Freeze;
        private System.Windows.Forms.Label lbl_level2Freeze;
        private System.Windows.Forms.Label lbl_level1Freeze;

        /// <summary>
        /// Refreshes the booked-hour labels every time SubscribeFrm raises
        /// refreshSubcribeFreezeCallBack, as well as on explicit calls.
        /// </summary>
        public AccountInformationClass()
        {
            InitializeComponent();
            // InitUi reads the designer's locations and auto-sized widths, so it has to run after
            // InitializeComponent.
            InitUi();
            SubscribeFrm.refreshSubcribeFreezeCallBack += SetSubcribeFreezeValue;
        }

        /// <summary>
        /// Lays the labels out relative to each other, because AutoSize widths change with their
        /// text. Rerun it after any text change. Every position derives from lbl_level1.X, which
        /// this method never moves, so repeated calls give the same layout. Example: with
        /// lbl_level1 at X=32, the next labels land at 192, 352 and 512.
        /// </summary>
        void InitUi()
        {
            // The counts drop the designer's TopCenter alignment and start at their left edge.
            this.lbl_level1.TextAlign = ContentAlignment.TopLeft;
            this.lbl_level2.TextAlign = ContentAlignment.TopLeft;
            this.lbl_level3.TextAlign = ContentAlignment.TopLeft;
            this.lbl_levelOther.TextAlign = ContentAlignment.TopLeft;
            // The counts sit 160px apart, measured between left edges, so their spacing does not
            // change with a count's width; only the captions follow the width.
            this.lbl_level2.Location = new Point(this.lbl_level1.Location.X + 160, this.lbl_level2.Location.Y);
            this.lbl_level3.Location = new Point(this.lbl_level2.Location.X + 160, this.lbl_level3.Location.Y);
            this.lbl_levelOther.Location = new Point(this.lbl_level3.Location.X + 160, this.lbl_levelOther.Location.Y);

            // Each booked-hours label sits 5px right of its count.
            this.lbl_level1Freeze.Location = new Point(this.lbl_level1.Location.X + 5, this.lbl_level1Freeze.Location.Y);
            this.lbl_level2Freeze.Location = new Point(this.lbl_level2.Location.X + 5, this.lbl_level2Freeze.Location.Y);
            this.lbl_level3Freeze.Location = new Point(this.lbl_level3.Location.X + 5, this.lbl_level3Freeze.Location.Y);
            this.lbl_levelOtherFreeze.Location = new Point(this.lbl_levelOther.Location.X + 5, this.lbl_levelOtherFreeze.Location.Y);

            // Each caption starts at its count's right edge minus 5, so a wider number pushes the
            // caption right.
            this.label1.Location = new Point(this.lbl_level1.Location.X + this.lbl_level1.Width - 5, this.label1.Location.Y);
            this.label2.Location = new Point(this.lbl_level2.Location.X + this.lbl_level2.Width - 5, this.label2.Location.Y);
            this.label3.Location = new Point(this.lbl_level3.Location.X + this.lbl_level3.Width - 5, this.label3.Location.Y);
            this.labelOther.Location = new Point(this.lbl_levelOther.Location.X + this.lbl_levelOther.Width - 5, this.labelOther.Location.Y);
            this.lbl_Num.TextAlign = ContentAlignment.TopLeft;
            // Example: with the designer's lbl_Num at X=36, Y=12 and width 46, the 课时 title lands
            // at X=77, Y=22.
            this.lbl_NameTitle.Location = new Point(this.lbl_Num.Location.X + this.lbl_Num.Width - 5, this.lbl_Num.Location.Y + 10);
            // Keeps the level row just below the total, whatever height the total's font gives it.
            this.panel_info.Location = new Point(this.panel_info.Location.X, this.lbl_Num.Location.Y + this.lbl_Num.Height);
        }

        /// <summary>
        /// Only sets the text. InitUi is not rerun, so the title and the level row keep the
        /// positions computed for the previous total until the next SetClassNumber or freeze
        /// refresh.
        /// </summary>
        public void SetAccountHeadInfo(string remainValue)
        {
            this.lbl_Num.Text = remainValue;
        }

        /// <summary>
        /// A null argument leaves every label unchanged. Only levels 1 to 3 have labels, and other
        /// levels are only logged. A level missing from the list keeps its previous text, and for a
        /// repeated level the last entry wins.
        /// </summary>
        public void SetClassNumber(AccountClasstDataRequestParam curRequestClassParam)
        {
            // Returning here also skips InitUi, so nothing is laid out again.
            if (curRequestClassParam == null)
            {
                return;
            }
            // With no records, all four counts become 0, even if otherRemainPeriod is nonzero.
            if (curRequestClassParam.records.Count == 0)
            {
                this.lbl_levelOther.Text = string.Format("{0}", 0);
                this.lbl_level3.Text = string.Format("{0}", 0);
                this.lbl_level2.Text = string.Format("{0}", 0);
                this.lbl_level1.Text = string.Format("{0}", 0);
            }
            else 
            {
                // Records exist but hold no standard packages, so only the other count can be
                // nonzero.
                if (curRequestClassParam.standardClassPackagePeriod.Count == 0)
                {
                    this.lbl_levelOther.Text = string.Format("{0}", curRequestClassParam.otherRemainPeriod);
                    this.lbl_level3.Text = string.Format("{0}", 0);
                    this.lbl_level2.Text = string.Format("{0}", 0);
                    this.lbl_level1.Text = string.Format("{0}", 0);
                }
                else
                {
                    // Levels 1 to 3 are not zeroed first on this path, so an absent level can
                    // still show a total written earlier by the freeze refresh.
                    this.lbl_levelOther.Text = string.Format("{0}", curRequestClassParam.otherRemainPeriod);
                    for (int i = 0; i < curRequestClassParam.standardClassPackagePeriod.Count; i++)
                    {
                        if (curRequestClassParam.standardClassPackagePeriod[i].level == 1)
                        {
                            this.lbl_level1.Text = string.Format("{0}", curRequestClassParam.standardClassPackagePeriod[i].remainValue);
                        }
                        if (curRequestClassParam.standardClassPackagePeriod[i].level == 2)
                        {
                            this.lbl_level2.Text = string.Format("{0}", curRequestClassParam.standardClassPackagePeriod[i].remainValue);
                        }
                        if (curRequestClassParam.standardClassPackagePeriod[i].level == 3)
                        {
                            this.lbl_level3.Text = string.Format("{0}", curRequestClassParam.standardClassPackagePeriod[i].remainValue);
                        }
                        // Writes every package, whatever its level, to the console. Nothing on
                        // this line reaches the UI.
                        Console.WriteLine(string.Format("课时包等级{0},剩余课时数目:{1}", curRequestClassParam.standardClassPackagePeriod[i].level, curRequestClassParam.standardClassPackagePeriod[i].remainValue));
                    }
                }
            }
            // Counts may have changed width, so the row is laid out again.
            InitUi();
        }

        /// <summary>
        /// The worker and its handlers are created once. A call made while a fetch is running is
        /// dropped, not queued.
        /// </summary>
        public void SetSubcribeFreezeValue()
        {
            if (bgGetSubcribeFreezeValueWorker == null)
            {
                bgGetSubcribeFreezeValueWorker = new System.ComponentModel.BackgroundWorker();
                bgGetSubcribeFreezeValueWorker.DoWork += (s, e) =>
                {
                    // Runs off the UI thread. On failure e.Result stays null and the completed
                    // handler changes nothing.
                    HttpResponseResult hResult = FudaoBeApi.GetStuPaymentsAssetsBrief();
                    if (hResult.CurrentErrorType == HttpResponseResult.ErrorType.SUCCESS && hResult.finaleObj != null)
                    {
                        e.Result = hResult.finaleObj;
                    }
                };
                // When RunWorkerAsync is called from the UI thread, this handler runs back on that
                // thread, which is why it can set label text directly.
                bgGetSubcribeFreezeValueWorker.RunWorkerCompleted += (s, e) =>
                {
                    // An exception from DoWork is rethrown when e.Result is read, and this catch
                    // swallows it, so the old values stay on screen.
                    try
                    {
                        // The as cast turns both a null result and an object of any other type
                        // into null, so nothing changes in either case.
                        PaymentsAssetsBrief pab = e.Result as PaymentsAssetsBrief;
                        if (pab != null)
                        {
                            // Entries are matched to levels 1, 2 and 3 by their level field. A
                            // level missing from the list keeps its previous text.
                            if (pab.standardClassPackagePeriod != null)
                            {
                                // Each level shows booked plus available hours. Example: freezeValue 2 and value 8
                                // show "10", and the booked label reads 已预约2课时.
                                for (int i = 0; i < pab.standardClassPackagePeriod.Count; i++)
                                {
                                    string freeze = string.Format("已预约{0}课时", pab.standardClassPackagePeriod[i].freezeValue);
                                    string total = string.Format("{0}", pab.standardClassPackagePeriod[i].freezeValue + pab.standardClassPackagePeriod[i].value);
                                    if (pab.standardClassPackagePeriod[i].level == 1)
                                    {
                                        this.lbl_level1Freeze.Text = freeze;
                                        this.lbl_level1.Text = total;
                                    }
                                    if (pab.standardClassPackagePeriod[i].level == 2)
                                    {
                                        this.lbl_level2Freeze.Text = freeze;
                                        this.lbl_level2.Text = total;
                                    }
                                    if (pab.standardClassPackagePeriod[i].level == 3)
                                    {
                                        this.lbl_level3Freeze.Text = freeze;
                                        this.lbl_level3.Text = total;
                                    }
                                }
                                // The other level is set once per response from two top-level
                                // fields, after the loop, whatever the list holds. Example:
                                // otherRemainPeriod 1 and freezeOtherRemainPeriod 2 show "3" and
                                // 已预约2课时.
                                this.lbl_levelOtherFreeze.Text = string.Format("已预约{0}课时", pab.freezeOtherRemainPeriod);
                                this.lbl_levelOther.Text = string.Format("{0}", pab.otherRemainPeriod + pab.freezeOtherRemainPeriod);
                                int totalNumber = 0;
                                // The total is parsed back from the level labels. Example:
                                // 10+5+0+3 gives 18. It replaces anything SetAccountHeadInfo
                                // wrote.
                                totalNumber = int.Parse(this.lbl_level1.Text) + int.Parse(this.lbl_level2.Text) + int.Parse(this.lbl_level3.Text) + int.Parse(this.lbl_levelOther.Text);
                                // This line and the relayout run only if every parse succeeds. A
                                // label holding non-integer text throws into the empty catch, so
                                // the level texts stay updated while lbl_Num and the positions
                                // keep their old state.
                                this.lbl_Num.Text = totalNumber + "";
                                // The new texts changed the label widths, so the row and the title
                                // are laid out again.
                                InitUi();
                            }
                        }
                    }
                    catch { }
                };
            }
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, so this
            // check is what turns an overlapping call into a no-op.
            if (!bgGetSubcribeFreezeValueWorker.IsBusy)
            {
                bgGetSubcribeFreezeValueWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Disposing the base control also disposes the child panels and labels held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer positions below are overridden by InitUi for the level, total and caption
        /// labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_StartTestList = new System.Windows.Forms.Panel();
            this.panel_info = new System.Windows.Forms.Panel();
            this.labelOther = new System.Windows.Forms.Label();
            this.lbl_levelOther = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_level3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_level2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_level1 = new System.Windows.Forms.Label();
            this.lbl_Num = new System.Windows.Forms.Label();
            this.lbl_NameTitle = new System.Windows.Forms.Label();
            this.lbl_level1Freeze = new System.Windows.Forms.Label();
            this.lbl_level2Freeze = new System.Windows.Forms.Label();
            this.lbl_level3Freeze = new System.Windows.Forms.Label();
            this.lbl_levelOtherFreeze = new System.Windows.Forms.Label();
            this.panel_StartTestList.SuspendLayout();
            this.panel_info.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_StartTestList
            // 
            this.panel_StartTestList.Controls.Add(this.panel_info);
            this.panel_StartTestList.Controls.Add(this.lbl_Num);
            this.panel_StartTestList.Controls.Add(this.lbl_NameTitle);
            this.panel_StartTestList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_StartTestList.Location = new System.Drawing.Point(0, 0);
            this.panel_StartTestList.Margin = new System.Windows.Forms.Padding(0);
            this.panel_StartTestList.Name = "panel_StartTestList";
            this.panel_StartTestList.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.TabIndex = 0;
            // 
            // panel_info
            // 
            this.panel_info.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel_info.Controls.Add(this.lbl_levelOtherFreeze);
            this.panel_info.Controls.Add(this.lbl_level3Freeze);
            this.panel_info.Controls.Add(this.lbl_level2Freeze);
            this.panel_info.Controls.Add(this.lbl_level1Freeze);
            this.panel_info.Controls.Add(this.labelOther);
            this.panel_info.Controls.Add(this.lbl_levelOther);
            this.panel_info.Controls.Add(this.label3);
            this.panel_info.Controls.Add(this.lbl_level3);
            this.panel_info.Controls.Add(this.label2);
            this.panel_info.Controls.Add(this.lbl_level2);
            this.panel_info.Controls.Add(this.label1);
            this.panel_info.Controls.Add(this.lbl_level1);
            this.panel_info.Location = new System.Drawing.Point(12, 61);
            this.panel_info.Name = "panel_info";
            this.panel_info.Size = new System.Drawing.Size(767, 57);
            this.panel_info.TabIndex = 3;
            // 
            // labelOther
            // 
            this.labelOther.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.labelOther.AutoSize = true;
            this.labelOther.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelOther.ForeColor = System.Drawing.Color.White;
            this.labelOther.Location = new System.Drawing.Point(607, 11);
            this.labelOther.Name = "labelOther";
            this.labelOther.Size = new System.Drawing.Size(65, 20);
            this.labelOther.TabIndex = 9;
            this.labelOther.Text = "其它课时";
            // 
            // lbl_levelOther
            // 
            this.lbl_levelOther.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_levelOther.AutoSize = true;
            this.lbl_levelOther.Font = new System.Drawing.Font("Microsoft YaHei UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_levelOther.ForeColor = System.Drawing.Color.White;
            this.lbl_levelOther.Location = new System.Drawing.Point(523, 3);
            this.lbl_levelOther.Name = "lbl_levelOther";
            this.lbl_levelOther.Size = new System.Drawing.Size(26, 30);
            this.lbl_levelOther.TabIndex = 8;
            this.lbl_levelOther.Text = "0";
            this.lbl_levelOther.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(438, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "VIP课时";
            // 
            // lbl_level3
            // 
            this.lbl_level3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level3.AutoSize = true;
            this.lbl_level3.Font = new System.Drawing.Font("Microsoft YaHei UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_level3.ForeColor = System.Drawing.Color.White;
            this.lbl_level3.Location = new System.Drawing.Point(358, 3);
            this.lbl_level3.Name = "lbl_level3";
            this.lbl_level3.Size = new System.Drawing.Size(26, 30);
            this.lbl_level3.TabIndex = 6;
            this.lbl_level3.Text = "0";
            this.lbl_level3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(253, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "高级课时";
            // 
            // lbl_level2
            // 
            this.lbl_level2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level2.AutoSize = true;
            this.lbl_level2.Font = new System.Drawing.Font("Microsoft YaHei UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_level2.ForeColor = System.Drawing.Color.White;
            this.lbl_level2.Location = new System.Drawing.Point(173, 4);
            this.lbl_level2.Name = "lbl_level2";
            this.lbl_level2.Size = new System.Drawing.Size(26, 30);
            this.lbl_level2.TabIndex = 4;
            this.lbl_level2.Text = "0";
            this.lbl_level2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(88, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "基础课时";
            // 
            // lbl_level1
            // 
            this.lbl_level1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level1.AutoSize = true;
            this.lbl_level1.Font = new System.Drawing.Font("Microsoft YaHei UI", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_level1.ForeColor = System.Drawing.Color.White;
            this.lbl_level1.Location = new System.Drawing.Point(32, 4);
            this.lbl_level1.Name = "lbl_level1";
            this.lbl_level1.Size = new System.Drawing.Size(26, 30);
            this.lbl_level1.TabIndex = 2;
            this.lbl_level1.Text = "0";
            this.lbl_level1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_Num
            // 
            this.lbl_Num.AutoSize = true;
            this.lbl_Num.Font = new System.Drawing.Font("Microsoft YaHei UI", 40F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Num.ForeColor = System.Drawing.Color.White;
            this.lbl_Num.Location = new System.Drawing.Point(36, 12);
            this.lbl_Num.Name = "lbl_Num";
            this.lbl_Num.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Num.Size = new System.Drawing.Size(46, 52);
            this.lbl_Num.TabIndex = 2;
            this.lbl_Num.Text = "0";
            this.lbl_Num.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_NameTitle
            // 
            this.lbl_NameTitle.AutoSize = true;
            this.lbl_NameTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_NameTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_NameTitle.Location = new System.Drawing.Point(111, 22);
            this.lbl_NameTitle.Name = "lbl_NameTitle";
            this.lbl_NameTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_NameTitle.Size = new System.Drawing.Size(52, 27);
            this.lbl_NameTitle.TabIndex = 0;
            this.lbl_NameTitle.Text = "课时";
            this.lbl_NameTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_level1Freeze
            // 
            this.lbl_level1Freeze.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level1Freeze.AutoSize = true;
            this.lbl_level1Freeze.Font = new System.Drawing.Font("Microsoft YaHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_level1Freeze.ForeColor = System.Drawing.Color.White;
            this.lbl_level1Freeze.Location = new System.Drawing.Point(68, 37);
            this.lbl_level1Freeze.Name = "lbl_level1Freeze";
            this.lbl_level1Freeze.Size = new System.Drawing.Size(82, 19);
            this.lbl_level1Freeze.TabIndex = 10;
            this.lbl_level1Freeze.Text = "已预约0课时";
            // 
            // lbl_level2Freeze
            // 
            this.lbl_level2Freeze.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level2Freeze.AutoSize = true;
            this.lbl_level2Freeze.Font = new System.Drawing.Font("Microsoft YaHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_level2Freeze.ForeColor = System.Drawing.Color.White;
            this.lbl_level2Freeze.Location = new System.Drawing.Point(234, 37);
            this.lbl_level2Freeze.Name = "lbl_level2Freeze";
            this.lbl_level2Freeze.Size = new System.Drawing.Size(82, 19);
            this.lbl_level2Freeze.TabIndex = 11;
            this.lbl_level2Freeze.Text = "已预约0课时";
            // 
            // lbl_level3Freeze
            // 
            this.lbl_level3Freeze.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_level3Freeze.AutoSize = true;
            this.lbl_level3Freeze.Font = new System.Drawing.Font("Microsoft YaHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_level3Freeze.ForeColor = System.Drawing.Color.White;
            this.lbl_level3Freeze.Location = new System.Drawing.Point(413, 37);
            this.lbl_level3Freeze.Name = "lbl_level3Freeze";
            this.lbl_level3Freeze.Size = new System.Drawing.Size(82, 19);
            this.lbl_level3Freeze.TabIndex = 12;
            this.lbl_level3Freeze.Text = "已预约0课时";
            // 
            // lbl_levelOtherFreeze
            // 
            this.lbl_levelOtherFreeze.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lbl_levelOtherFreeze.AutoSize = true;
            this.lbl_levelOtherFreeze.Font = new System.Drawing.Font("Microsoft YaHei UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_levelOtherFreeze.ForeColor = System.Drawing.Color.White;
            this.lbl_levelOtherFreeze.Location = new System.Drawing.Point(583, 37);
            this.lbl_levelOtherFreeze.Name = "lbl_levelOtherFreeze";
            this.lbl_levelOtherFreeze.Size = new System.Drawing.Size(82, 19);
            this.lbl_levelOtherFreeze.TabIndex = 13;
            this.lbl_levelOtherFreeze.Text = "已预约0课时";
            // 
            // AccountInformationClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::BralaRio.Properties.Resources.剩余课时;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Controls.Add(this.panel_StartTestList);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AccountInformationClass";
            this.Size = new System.Drawing.Size(780, 130);
            this.panel_StartTestList.ResumeLayout(false);
            this.panel_StartTestList.PerformLayout();
            this.panel_info.ResumeLayout(false);
            this.panel_info.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
