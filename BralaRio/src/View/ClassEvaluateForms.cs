/*
 * Small dialogs are built entirely in code, each setting its own controls and bounds. The credit
 * dialog sums three credit kinds into a headline total. The star dialog keeps a 1-to-5 score and a
 * comment, hands both to the subclass's Submit on a background worker and closes immediately; the
 * teacher-side and student-side subclasses differ only in the API calls they make. The score
 * dialog reports its number through an event, and the error form writes the user's text to the
 * log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using YxBase.Log;

namespace BralaRio.View
{
    /// <summary>Today's credits of a student by kind: praises (2001), thanks (2002) and ratings (2004).</summary>
    public class TodayCreditInfoText
    {
        public int prais;
        public int praisCredit;
        public int reward;
        public int rewardCrdit;
        public int judge;
        public int judgeCredit;
    }

    /// <summary>The student's credits of today, shown after rating the teacher.</summary>
    public class FrmTodayCreditHour : GuiMain
    {
        public FrmTodayCreditHour(TodayCreditInfoText info)
        {
            IsShowSkin = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 200);
            BackColor = Color.White;
            // A null info shows all zeros. The total is the sum of the three credits: 2 + 1 + 3
            // gives 6.
            info = info ?? new TodayCreditInfoText();
            Label text = new Label();
            text.SetBounds(20, 20, 260, 110);
            text.Name = "lbl_TodayCredit";
            // The first line is the day's total; each following line gives a count and the credit
            // it earned.
            text.Text = string.Format("今日获得学分{0}\r\n被表扬 {1} 次 +{2}\r\n感谢老师 {3} 次 +{4}\r\n评价课堂 {5} 次 +{6}",
                info.praisCredit + info.rewardCrdit + info.judgeCredit, info.prais, info.praisCredit, info.reward, info.rewardCrdit, info.judge, info.judgeCredit);
            Controls.Add(text);
            Button ok = new Button();
            ok.Text = "我知道了";
            ok.SetBounds(100, 145, 100, 32);
            ok.Click += (s, e) => Close();
            Controls.Add(ok);
        }
    }

    /// <summary>
    /// A rating dialog: one to five stars and a comment. Submit hands both to Submit of the
    /// subclass on a worker and closes the dialog.
    /// </summary>
    public abstract class FrmStarRating : GuiMain
    {
        /// <summary>
        /// Starts at five stars; the SetScore call at the end of the constructor paints them.
        /// </summary>
        private int score = 5;
        private readonly TextBox comment = new TextBox();
        private readonly Button[] stars = new Button[5];

        protected FrmStarRating(string title)
        {
            IsShowSkin = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(360, 260);
            BackColor = Color.White;
            Label caption = new Label();
            caption.Text = title;
            caption.SetBounds(20, 15, 320, 24);
            Controls.Add(caption);
            for (int i = 0; i < stars.Length; i++)
            {
                // The loop variable of a for loop is shared across iterations, so each star copies
                // it; otherwise every lambda would see 5.
                int value = i + 1;
                Button star = new Button();
                star.Name = "star" + value;
                star.SetBounds(20 + i * 44, 45, 40, 32);
                star.Click += (s, e) => SetScore(value);
                stars[i] = star;
                Controls.Add(star);
            }
            comment.Multiline = true;
            comment.SetBounds(20, 90, 320, 80);
            Controls.Add(comment);
            Button submit = new Button();
            submit.Name = "btn_Submit";
            submit.Text = "提交";
            submit.SetBounds(130, 185, 100, 32);
            submit.Click += (s, e) =>
            {
                // Score and text are read on the UI thread before the worker starts, because the
                // dialog closes at once and Submit runs on a thread-pool thread.
                int value = score;
                string text = comment.Text;
                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += (o, a) => Submit(value, text);
                bg.RunWorkerAsync();
                // The dialog returns OK and closes without waiting for Submit to finish.
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(submit);
            SetScore(score);
        }

        /// <summary>
        /// Stars with an index below the value are filled: 3 gives three filled and two empty. The
        /// value is stored unchecked; 0 shows no filled stars, and anything above 5 shows all five.
        /// </summary>
        public void SetScore(int value)
        {
            score = value;
            for (int i = 0; i < stars.Length; i++)
            {
                stars[i].Text = i < value ? "★" : "☆";
            }
        }

        protected abstract void Submit(int score, string comment);
    }

    /// <summary>The teacher rates the student of the lesson (POST judgement of the playback).</summary>
    public class FrmEvaluateStudent : FrmStarRating
    {
        public FrmEvaluateStudent(DrawBoardMainForm board) : base("请评价本节课学生的表现")
        {
        }

        protected override void Submit(int score, string comment)
        {
            // The rating is posted under the lesson id held in Global.g_afdId.
            TeacherFlatApi.PostJudgeMent(new Judgement { afdId = Global.g_afdId, teacherJudgementScore = score, teacherJudgementComment = comment });
        }
    }

    /// <summary>The student rates the teacher of a Q&amp;A lesson.</summary>
    public class FrmEvaluateTeacher : FrmStarRating
    {
        public FrmEvaluateTeacher() : base("请评价本次答疑老师")
        {
        }

        protected override void Submit(int score, string comment)
        {
            // The session id, lesson type and teacher id all come from Global.
            FudaoBeApi.PostJudgement(new JudgeMentFromStu { sessionId = Global.g_afdId, lessonType = (int)Global.g_lessonType, studentJudgementScore = score, studentJudgementComment = comment, teacherInfoId = Global.g_peerId });
            // After the rating, task 2004 is reported, the kind the credit summary counts as
            // ratings.
            FudaoBeApi.PostAFDTaskOperation(2004);
        }
    }

    /// <summary>The teacher scores the student's answer picture (0 to 100).</summary>
    public class FrmScore : GuiMain
    {
        public delegate void ScoreValDelegate(int val);

        public event ScoreValDelegate ScoreValDelegateCallBack;

        private readonly NumericUpDown value = new NumericUpDown();
        private readonly Label title = new Label();

        public FrmScore()
        {
            IsShowSkin = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(260, 160);
            BackColor = Color.White;
            title.SetBounds(20, 15, 220, 24);
            Controls.Add(title);
            value.SetBounds(20, 50, 220, 24);
            // Minimum stays at the default 0 and there are no decimal places, so the cast to int
            // below gives a whole 0..100.
            value.Maximum = 100;
            value.Value = 100;
            Controls.Add(value);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(80, 95, 100, 32);
            ok.Click += (s, e) =>
            {
                // With no subscriber, the dialog just closes with OK.
                if (ScoreValDelegateCallBack != null)
                {
                    ScoreValDelegateCallBack((int)value.Value);
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.Add(ok);
        }

        public void SetFrmScoreIndex(ScoreIndexHintModel model)
        {
            title.Text = string.Format("第{0}张打分", model.index);
        }
    }

    /// <summary>
    /// "报错" from the class error alert: the user describes the fault; it is written to the log,
    /// which the feedback page uploads.
    /// </summary>
    public class FudaoErrorFeedbackForm : GuiMain
    {
        public FudaoErrorFeedbackForm(DrawBoardMainForm board)
        {
            IsShowSkin = false;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(360, 220);
            BackColor = Color.White;
            TextBox text = new TextBox();
            text.Multiline = true;
            text.SetBounds(20, 20, 320, 110);
            Controls.Add(text);
            Button submit = new Button();
            submit.Text = "提交";
            submit.SetBounds(130, 145, 100, 32);
            submit.Click += (s, e) =>
            {
                // The text goes to the log at error level with a fixed prefix; nothing else is
                // sent from here.
                YxLogger.Error("【课堂报错】:" + text.Text);
                Close();
            };
            Controls.Add(submit);
        }
    }
}
