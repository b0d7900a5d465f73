/*
 * Shows a dialog in which a student rates a teacher with one to five stars, toggles any of eight
 * preset tag buttons and types free text, then posts the result. The constructor lays out the
 * controls, starts a background fetch of today's credit summary, resets the tag buttons and then
 * loads the student's most recent judgement to prefill stars, tags and text. Selection state lives
 * in starNum for the stars and in each tag button's Tag as a bool. On submit the tags and text are
 * packed into one "marks;text" string, posted off the UI thread, and the form closes, possibly
 * opening a credit popup built from the fetched summary.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;
using BralaRio.Component;
using System.Drawing;

namespace BralaRio.View
{
    /// 学生评价老师界面
    public partial class FrmStuEvaluateTeacher : CCWin.CCSkinMain
	{
        /// <summary>
        /// Current star score sent on submit; stays 3 until a star is clicked or setEvaluate copies
        /// in a stored score.
        /// </summary>
        int starNum = 3;

        /// <summary>
        /// Base color of a selected tag button and its pressed color; unselected tags use plain
        /// white.
        /// </summary>
        Color selectedColor = UIThemeColor.FrmMain_leftBarBackColor;
        Color unSelectedColor = Color.White;

        /// <summary>
        /// Star button names in rating order, so a name's index plus one is the score and the name
        /// finds the button again in panelStars.
        /// </summary>
        List<string> btnNamelist = new List<string>();

        /// <summary>
        /// Fetches today's credit summary off the UI thread; creditInfo holds the result and is
        /// passed to the credit popup on submit.
        /// </summary>
        BackgroundWorker bgGetClassTaskOperation = new BackgroundWorker();
        List<TodayCreditInfoItem> todayCreditInfoList = new List<TodayCreditInfoItem>();
        TodayCreditInfoText creditInfo = new TodayCreditInfoText();

		public FrmStuEvaluateTeacher()
		{
            // Must run first, since every control used below is created here.
            this.InitializeComponent();

            this.StartPosition = FormStartPosition.CenterScreen;
            btnNamelist.AddRange(new string[] { "btnStarFirst", "btnStarSecond", "btnStarThird", "btnStarFourth", "btnStarFifth" });

            bgGetClassTaskOperation.DoWork += bgGetClassTaskOperation_DoWork;
            // The worker runs on a pool thread, so the constructor goes on to build the UI without
            // waiting for the credit request.
            bgGetClassTaskOperation.RunWorkerAsync();
            bgGetClassTaskOperation.RunWorkerCompleted += bgGetClassTaskOperation_RunWorkerCompleted;

            // InitUI sets every tag Tag to false, so it has to run before setEvaluate, which marks
            // stored tags as true; the other order would wipe the prefilled selection.
            InitUI();
            setEvaluate();
		}

        private void bgGetClassTaskOperation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the worker thread; it only fills fields and touches no controls.
        /// </summary>
        void bgGetClassTaskOperation_DoWork(object sender, DoWorkEventArgs e)
        {
            // Replaced with a fresh object each run, so a failed request leaves every count and
            // credit at the type's defaults.
            creditInfo = new TodayCreditInfoText();
            HttpResponseResult httpResult = FudaoBeApi.GetTodayCreditInfo();

            if (httpResult.CurrentErrorType == HttpError.NONE &&
                httpResult.finaleObj != null)
            {
                Console.WriteLine(string.Format("学生当天获取学分详情 结果返回成功..."));
                e.Result = httpResult.finaleObj;

                todayCreditInfoList = (List<TodayCreditInfoItem>)httpResult.finaleObj;
                // Each entry is routed by its operation code into one pair of creditInfo fields;
                // codes other than the three tested are ignored, and a repeated code overwrites
                // the earlier entry's values.
                for (int i = 0; i < todayCreditInfoList.Count; i++ )
                {
                    if (todayCreditInfoList[i].operation == 2001)
                    {
                        creditInfo.prais = todayCreditInfoList[i].count;
                        creditInfo.praisCredit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2002)
                    {
                        creditInfo.reward = todayCreditInfoList[i].count;
                        creditInfo.rewardCrdit = todayCreditInfoList[i].creditSum;
                    }
                    else if (todayCreditInfoList[i].operation == 2004)
                    {
                        creditInfo.judge = todayCreditInfoList[i].count;
                        creditInfo.judgeCredit = todayCreditInfoList[i].creditSum;
                    }
                }
            }
            else
            {
                e.Result = null;
            }
        }


        /// <summary>
        /// Puts all eight tag buttons into the unselected look and sets Tag to a bool, which the
        /// click, hover and GetTagMarks code require before they act on a button.
        /// </summary>
        private void InitUI()
        {
            this.btn_1.Tag = false;
            this.btn_2.Tag = false;
            this.btn_3.Tag = false;
            this.btn_4.Tag = false;
            this.btn_5.Tag = false;
            this.btn_6.Tag = false;
            this.btn_7.Tag = false;
            this.btn_8.Tag = false;

            // Grey text marks an unselected tag; selected tags switch to the orange-red 244,102,75
            // used in the handlers below.
            this.btn_1.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_2.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_3.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_4.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_5.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_6.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_7.ForeColor = Color.FromArgb(153, 153, 153);
            this.btn_8.ForeColor = Color.FromArgb(153, 153, 153);


            this.btn_1.BaseColor = unSelectedColor;
            this.btn_2.BaseColor = unSelectedColor;
            this.btn_3.BaseColor = unSelectedColor;
            this.btn_4.BaseColor = unSelectedColor;
            this.btn_5.BaseColor = unSelectedColor;
            this.btn_6.BaseColor = unSelectedColor;
            this.btn_7.BaseColor = unSelectedColor;
            this.btn_8.BaseColor = unSelectedColor;

            this.btn_1.BackColor = unSelectedColor;
            this.btn_2.BackColor = unSelectedColor;
            this.btn_3.BackColor = unSelectedColor;
            this.btn_4.BackColor = unSelectedColor;
            this.btn_5.BackColor = unSelectedColor;
            this.btn_6.BackColor = unSelectedColor;
            this.btn_7.BackColor = unSelectedColor;
            this.btn_8.BackColor = unSelectedColor;

            this.btn_1.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_2.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_3.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_4.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_5.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_6.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_7.BorderColor = Color.FromArgb(230, 230, 230);
            this.btn_8.BorderColor = Color.FromArgb(230, 230, 230);

            this.btn_1.DownBaseColor = selectedColor;
            this.btn_2.DownBaseColor = selectedColor;
            this.btn_3.DownBaseColor = selectedColor;
            this.btn_4.DownBaseColor = selectedColor;
            this.btn_5.DownBaseColor = selectedColor;
            this.btn_6.DownBaseColor = selectedColor;
            this.btn_7.DownBaseColor = selectedColor;
            this.btn_8.DownBaseColor = selectedColor;

            this.btn_1.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_2.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_3.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_4.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_5.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_6.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_7.MouseBaseColor = Color.FromArgb(255, 206, 196);
            this.btn_8.MouseBaseColor = Color.FromArgb(255, 206, 196);
        }
        /// <summary>
        /// Shared by all five star buttons; clicking the star at index k sets starNum to k+1 and
        /// lights stars 0..k yellow, the rest grey. Example: btnStarThird has index 2, so starNum
        /// becomes 3 and stars one to three turn yellow.
        /// </summary>
        private void btnStar_Click(object sender, EventArgs e)
        {
            var currentBtn = sender as Button;

            if (btnNamelist.Contains(currentBtn.Name))
            {
                var index = btnNamelist.IndexOf(currentBtn.Name);
                starNum = (index + 1);
                for (int i = 0; i < btnNamelist.Count; i++)
                {
                    // Find with false searches only panelStars' direct children, where the five
                    // star buttons sit.
                    Control[] ss = panelStars.Controls.Find(btnNamelist[i], false);
                    var btn = (ss[0]) as Button;
                    if (i <= index)
                    {

                        btn.Image = Properties.Resources.starYellow;
                    }
                    else
                    {
                        btn.Image = Properties.Resources.starGrey;
                    }

                }
            }
        }


        /// <summary>
        /// Joins the text of every tag whose Tag is true with '、', in panel_marks' child order
        /// (btn_6, btn_1, btn_2, btn_3, btn_8, btn_4, btn_7, btn_5). Example: btn_1 and btn_3
        /// selected gives "授课严谨、启发教学"; none selected gives an empty string.
        /// </summary>
        private string GetTagMarks()
        {
            string strMarks = "";
            // The cast in foreach holds because every child of panel_marks is a SkinButton.
            foreach (CCWin.SkinControl.SkinButton control in panel_marks.Controls)
            {
                // A Tag that is not a bool, such as the designer's empty string before InitUI
                // runs, is skipped.
                if (control.Tag.GetType() == typeof(bool))
                {
                    bool flag = (bool)control.Tag;
                    if (flag == true)
                    {
                        strMarks += (control.Text + "、");
                    }
                }
            }
            // Removes the separator left after the last tag.
            return strMarks.TrimEnd(new char[]{'、'});
        }

        /// <summary>
        /// 提交评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnSubmit_Click(object sender, EventArgs e)
        {
            // Only reached with 0 when setEvaluate copied a stored score of 0 and no star was
            // clicked since.
            if (starNum == 0)
            {
                ToastShowControl.ShowToast(ToastType.Error, "请选择评星", null, ShowLocation.CenterParent, 2);
                return;
            }

            var strMarks = GetTagMarks();
            // At least one tag or some text is needed; either alone is enough.
            if (string.IsNullOrEmpty(strMarks) && string.IsNullOrEmpty(this.textBoxEvalution.Text))
            {
                ToastShowControl.ShowToast(ToastType.Error, "请对本次辅导评价", null, ShowLocation.CenterParent, 2);
                return;
            }


            JudgeMentFromStu jmfromstu = new JudgeMentFromStu();

            jmfromstu.sessionId = Global.g_afdId;
            jmfromstu.lessonType = (int)Global.g_lessonType;
            // Packs the comment so setEvaluate can split it on ';': tags only gives "tags;", text
            // only gives the bare text, both give "tags;text".
            if (string.IsNullOrEmpty(strMarks) && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = textBoxEvalution.Text;
            }
            else if (!string.IsNullOrEmpty(strMarks) && string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = strMarks + ";";
            }
            else if (!string.IsNullOrEmpty(strMarks) && !string.IsNullOrEmpty(textBoxEvalution.Text))
            {
                jmfromstu.studentJudgementComment = string.Format("{0};{1}", strMarks, textBoxEvalution.Text);
            }
            jmfromstu.studentJudgementScore = starNum;
            jmfromstu.teacherInfoId = Global.g_peerId;
            PayBean payinfo = new PayBean();
            payinfo.sessionId = Global.g_afdId;
            payinfo.amount = 2;

            // The judgement post, and the pay post for QALESSON lessons, run on a separate worker
            // so the form can close at once; their results are not checked.
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += new DoWorkEventHandler((s, args) => {
                FudaoBeApi.PostJudgement(jmfromstu);
                if (Global.g_lessonType == SchedulingLessonType.QALESSON)
                {
                    FudaoBeApi.PostPayBean(payinfo);
                }
            });
            bg.RunWorkerAsync();

            // Called on the UI thread with the same operation code 2004 that DoWork reads from the
            // credit summary.
            FudaoBeApi.PostAFDTaskOperation(2004);

            // The credit popup opens only when this file is absent, and it gets creditInfo as the
            // background fetch left it.
            if (!File.Exists(NotifyBll.FrmNotifyTodayCreditJsonFile))
            {
                var todayCredit = new FrmTodayCreditHour(creditInfo);
                todayCredit.TopMost = true;
                todayCredit.Show();
            }

            this.Close();
        }

        #region 点击标签
        /// <summary>
        /// Records a statistics event for the clicked tag on every click, whether it selects or
        /// deselects, then flips its selection.
        /// </summary>
        private void BtnMarks_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCWin.SkinControl.SkinButton btnSender = (CCWin.SkinControl.SkinButton)sender;
            if (btnSender.Name == "btn_1")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bskyj.ToString(), false);
            }
            else if (btnSender.Name == "btn_2")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bzssrqc.ToString(), false);
            }
            else if (btnSender.Name == "btn_3")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bqfjx.ToString(), false);
            }
            else if (btnSender.Name == "btn_4")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bzybx.ToString(), false);
            }
            else if (btnSender.Name == "btn_5")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bjtdr.ToString(), false);
            }
            else if (btnSender.Name == "btn_6")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bymfq.ToString(), false);
            }
            else if (btnSender.Name == "btn_7")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Brzfz.ToString(), false);
            }
            else if (btnSender.Name == "btn_8")
            {
                BralaRio.ValvoLia.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, BralaRio.ValvoLia.StaticsEvent.course_skjm_pjls_Bnxxz.ToString(), false);
            }
            
            
            // Tag true means selected: the button returns to the white base, otherwise it takes
            // selectedColor. The pointer is still over the button at this point, so MouseLeave
            // later sets the final text and border colors for a deselected tag.
            if (btnSender.Tag.GetType() == typeof(bool))
            {
                bool flag = (bool)btnSender.Tag;
                if (flag == true)
                {
                    //控件标志设为不选状态
                    btnSender.BaseColor = unSelectedColor;
                    btnSender.ForeColor = Color.FromArgb(244, 102, 75);
                    btnSender.BorderColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    //控件标志设为选中状态
                    btnSender.BaseColor = selectedColor;
                    btnSender.ForeColor = Color.FromArgb(153, 153, 153);
                }
                // Flipping Tag is what GetTagMarks reads at submit time; the colors are only its
                // display.
                btnSender.Tag = !flag;
            }
        }

        /// <summary>
        /// Keeps the orange-red text on a selected tag while the pointer rests on it.
        /// </summary>
        private void BtnMarks_MouseHover(Object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCWin.SkinControl.SkinButton btnSender = (CCWin.SkinControl.SkinButton)sender;
            if (btnSender.Tag.GetType() == typeof(bool))
            {
                bool flag = (bool)btnSender.Tag;
                if (flag == true)
                {
                    btnSender.ForeColor = Color.FromArgb(244, 102, 75);
                }
            }
        }

        /// <summary>
        /// On entry every tag gets orange-red text; unselected tags also get an orange-red border
        /// as a hover cue.
        /// </summary>
        private void BtnMarks_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCWin.SkinControl.SkinButton btnSender = (CCWin.SkinControl.SkinButton)sender;
            if (btnSender.Tag.GetType() == typeof(bool))
            {
                bool flag = (bool)btnSender.Tag;
                if (flag == true)
                {
                    btnSender.ForeColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    btnSender.ForeColor = Color.FromArgb(244, 102, 75);
                    btnSender.BorderColor = Color.FromArgb(244, 102, 75);
                }
            }
        }

        /// <summary>
        /// On exit selected tags keep orange-red text, while unselected ones return to grey text
        /// and the light 230 border that InitUI sets.
        /// </summary>
        private void BtnMarks_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            CCWin.SkinControl.SkinButton btnSender = (CCWin.SkinControl.SkinButton)sender;
            if (btnSender.Tag.GetType() == typeof(bool))
            {
                bool flag = (bool)btnSender.Tag;
                if (flag == true)
                {
                    btnSender.ForeColor = Color.FromArgb(244, 102, 75);
                }
                else
                {
                    btnSender.ForeColor = Color.FromArgb(153, 153, 153);
                    btnSender.BorderColor = Color.FromArgb(230, 230, 230);
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs a synchronous request on the calling thread; on any error or empty payload it
        /// returns a freshly constructed RecentJudgement instead of null.
        /// </summary>
        private RecentJudgement GetRecentEvaluate()
        {
            var recentJudgement = new RecentJudgement();
            HttpResponseResult httpResult = FudaoBeApi.GetStudentRecentJudgement(Global.g_sessionId);
            if (httpResult.CurrentErrorType == HttpError.NONE &&
                httpResult.finaleObj != null)
            {

                recentJudgement = (RecentJudgement)httpResult.finaleObj;
            }
            return recentJudgement;
        }

        /// <summary>
        /// Prefills the form from the last judgement, only when its comment is non-empty. A comment
        /// with ';' is split with empty parts removed: part 0 holds the tags, part 1 (if present)
        /// the text. Example: "授课严谨、启发教学;讲得很清楚" selects those two tags and puts "讲得很清楚" in the text
        /// box; a comment without ';' goes wholly into the text box.
        /// </summary>
        private void setEvaluate()
        {
            stuRecentJudgement = GetRecentEvaluate();
            Console.WriteLine("\n\n学生的评价为{0}\n\n", stuRecentJudgement.judgementComment);
            if (!string.IsNullOrEmpty(stuRecentJudgement.judgementComment))
            {
                if (stuRecentJudgement.judgementComment.Contains(';'))
                {
                    var judgementCommentArr = stuRecentJudgement.judgementComment.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (judgementCommentArr.Length > 1)
                    {
                        this.textBoxEvalution.Text = judgementCommentArr[1];
                    }
                    var strMarks = judgementCommentArr[0];
                    foreach (CCWin.SkinControl.SkinButton control in panel_marks.Controls)
                    {

                        // Substring matching on each button's text decides which tags are marked
                        // selected.
                        if (strMarks.Contains(control.Text))
                        {
                            control.BaseColor = selectedColor;
                            control.ForeColor = Color.FromArgb(244, 102, 75);
                            control.BorderColor = Color.FromArgb(244, 102, 75);
                            // Set last so GetTagMarks and the click handler treat the tag as
                            // selected.
                            control.Tag = true;
                        }

                    }
                }
                else
                {
                    this.textBoxEvalution.Text = stuRecentJudgement.judgementComment;
                }


                // The stars are redrawn from the stored score: star i turns yellow when i <=
                // score-1, so a score of 4 lights the first four of the five.
                starNum = stuRecentJudgement.judgementScore;
                for (int i = 0; i < panelStars.Controls.Count; i++)
                {
                    Control[] ss = panelStars.Controls.Find(btnNamelist[i], false);
                    var btn = (ss[0]) as Button;
                    if (i <= starNum - 1)
                    {
                        btn.Image = Properties.Resources.starYellow;
                    }
                    else
                    {
                        btn.Image = Properties.Resources.starGrey;
                    }
                }
            }
        }


    }
}
