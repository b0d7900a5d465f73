/*
 * Shows the report for a finished test. The constructor fills a 2-by-10 grid with one
 * question-number cell per question, each marked right or wrong. Clicking a cell records its
 * number in reportQid, fills the answer labels, and starts two background downloads for the
 * question image and the analysis image. A download's result is only shown if reportQid still
 * matches when it arrives. The Back label lays a settings view over the report, and the test-again
 * button deletes the saved test file and lays a new test control over the report's parent.
 */
using CCWin.SkinClass;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class VertifyReport : UserControl
    {
        /// <summary>
        /// Number of the last clicked question, parsed from the cell's Name. Download callbacks
        /// compare it with their question's index so that images from an earlier click are dropped.
        /// </summary>
        private int reportQid;
        private Color tbquestionIdBackColor = Color.FromArgb(253, 253, 253);
        private Color LblForeColor = Color.FromArgb(255,51, 51, 51);
        private Color LblTipForeColor = Color.FromArgb(255,153, 153, 153);
        private Font LbleFont = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);      
        /// <summary>
        /// Holds one entry per grid cell, so a resize of the grid can refresh every cell.
        /// </summary>
        private List<QuestionIdControl> _reportQuestionIdCtrlList = new List<QuestionIdControl>();
        public List<Questions> reportQuestionMetaList = new List<Questions>();
        public List<string> myAnsList = new List<string>();
        public Questions testingQuestionMeta;
        /// <summary>
        /// Set from the constructor argument. Its accuracy decides how the settings view opens when
        /// Back is clicked.
        /// </summary>
        PostQuestionStatus postTestQuestionStatu = new PostQuestionStatus();
        public VertifyReport( List<Questions> questionMetaList,double percent, PostQuestionStatus queStatus)
        {
            // InitializeComponent has to run first, because InitUi and the rest of the constructor
            // use the controls it creates.
            this.InitializeComponent();
            InitUi();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true); 
            this.UpdateStyles();
            // DoubleBuffered is a protected property on Control, so reflection with NonPublic is
            // needed to turn it on for the table panel.
            tb_ReportQuestionId.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tb_ReportQuestionId, true, null);
            // The list must be assigned before AddQuestionIdToPanel, which looks up each cell's
            // question in it.
            reportQuestionMetaList = questionMetaList;
            postTestQuestionStatu = queStatus;
            AddQuestionIdToPanel();
            panel_tipReport.Visible = true;
        }

        private void InitUi()
        {
            tb_ReportQuestionId.BackColor = tbquestionIdBackColor;
            lbl_rightAns.ForeColor = LblForeColor;
            lbl_rightAns.Font = LbleFont;
            lbl_RightAnswer.ForeColor = LblTipForeColor;
            lbl_RightAnswer.Font = LbleFont;
            lbl_myAns.ForeColor = LblForeColor;
            lbl_myAns.Font = LbleFont;
            lbl_myAnswer.ForeColor = LblTipForeColor;
            lbl_myAnswer.Font = LbleFont;
            lbl_Detail.Font = LbleFont;
            lbl_Detail.ForeColor = LblTipForeColor;
            lbl_Detail.Font = LbleFont;
            lbl_questionId.ForeColor = LblTipForeColor;
            picBox_AnswerDetail.SizeMode = PictureBoxSizeMode.Zoom;
            QuestionPic.SizeMode = PictureBoxSizeMode.Zoom;
        }
        /// <summary>
        /// 添加要报告的QuenionIdControl
        /// </summary>
        private void AddQuestionIdToPanel()
        {
            // Layout is suspended so that adding all 20 cells causes a single layout pass at
            // ResumeLayout.
            tb_ReportQuestionId.SuspendLayout();
            for (int row = 0; row < tb_ReportQuestionId.RowCount; row++)
            {
                for (int column = 0; column < tb_ReportQuestionId.ColumnCount; column++)
                {
                    QuestionIdControl ctrl = new QuestionIdControl();
                    ctrl.Dock = DockStyle.Fill;
                    ctrl.SetInTestReport(true);
                    // Ids run row by row and assume 10 columns. For example, row 1, column 3 gives
                    // 1*10+3+1 = 14, and the 2-row grid covers ids 1 to 20.
                    int id = row * 10 + column + 1;
                    ctrl.SetQId(id.ToString());
                    ctrl.Name = string.Format("{0}", id);
                    // The cell's question is read right after this lookup, so the list needs a
                    // question for every id the grid produces.
                    Questions info = reportQuestionMetaList.Find(p => p.indexQuestion == id);
                    // Any result other than RIGHT marks the cell as wrong.
                    if (info.checkResult == CheckQuestionResult.RIGHT)
                    {
                        ctrl.SetMarkAnswer(true);
                    }
                    else
                    {
                        ctrl.SetMarkAnswer(false);
                    }
                    ctrl.SetQuestionIdInfo(info);
                    _reportQuestionIdCtrlList.Add(ctrl);
                    ctrl.questionIdOnClickedEvent += ctrl_questionIdOnClickedEvent;
                    tb_ReportQuestionId.Controls.Add(ctrl, column, row);
                }
            }
            tb_ReportQuestionId.ResumeLayout();
        }
        /// <summary>
        /// 显示题号所对应的题目详单
        /// </summary>
        /// <param name="ansQue"></param>
        /// <param name="ctrl"></param>
        private void ctrl_questionIdOnClickedEvent(Questions ansQue, QuestionIdControl ctrl)
        {
            // A null control leaves the detail area unchanged.
            if (ctrl != null)
            {
                SetLableVisiable(true);
                lbl_questionId.Text = string.Format("第{0}题", ansQue.indexQuestion);
                try
                {
                    // The cell's Name was set to its id string in AddQuestionIdToPanel. It is
                    // stored before ShowSelectedQidInfo so the downloads it starts compare against
                    // this click.
                    reportQid = int.Parse(ctrl.Name);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                ShowSelectedQidInfo(ansQue);
            }
        }
  
        /// <summary>
        /// 是否显示鼠标所在的题号信息
        /// </summary>
        /// <param name="bVisual"></param>
        private void SetLableVisiable(bool bVisual)
        {
            
            panel_answerDetail.Visible = bVisual;
          
            panel_Detail.Visible = bVisual;
        }

        /// <summary>
        /// 显示选中的题号的信息
        /// </summary>
        /// <param name="ansQue"></param>
        private void ShowSelectedQidInfo(Questions ansQue)
        {
            // Two workers download in parallel, each with a timeout argument of 30000. The answer
            // labels at the end are filled at once, without waiting for either download.
            BackgroundWorker backgroundDownLoadQuePicWork = new BackgroundWorker();
            backgroundDownLoadQuePicWork.DoWork += (s, e) =>
                {
                    using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQue.URL, 30000))
                    {
                        //跨线程操作
                        if (this.InvokeRequired && !this.IsDisposed)
                        {
                            // DoWork runs off the UI thread, so setting the image has to go
                            // through Invoke. If the control has been disposed, the result is
                            // skipped.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // A null stream means nothing was downloaded. For example, if
                                // question 5 and then question 7 are clicked, reportQid is 7 when
                                // question 5's image arrives, so that image is dropped.
                                if (ms != null && reportQid == ansQue.indexQuestion)
                                {
                                    // The image is copied into a new Bitmap, because a Bitmap
                                    // built from a stream needs that stream to stay open, and this
                                    // stream is disposed when the using block ends.
                                    using (Bitmap src = new Bitmap(ms))
                                        QuestionPic.Image = new Bitmap(src);
                                }
                            }));
                        }
                    }
                };
            backgroundDownLoadQuePicWork.RunWorkerAsync();
            BackgroundWorker backgroundDownLoadAnysisPicWork = new BackgroundWorker();
            backgroundDownLoadAnysisPicWork.DoWork += (s, e) =>
            {
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQue.analysis, 30000))
                {
                    //跨线程操作
                    if (this.InvokeRequired && !this.IsDisposed)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            if (ms != null && reportQid == ansQue.indexQuestion)
                            {
                                using (Bitmap src = new Bitmap(ms))
                                    picBox_AnswerDetail.Image = new Bitmap(src);
                            }
                        }));
                    }
                }
            };
            backgroundDownLoadAnysisPicWork.RunWorkerAsync();

            // TeacherAns is shown as the user's own answer and RightAns as the correct answer.
            SetAnswerResult(ansQue.TeacherAns, ansQue.RightAns);
        }

        /// <summary>
        /// 正确答案和学生答案
        /// </summary>
        /// <param name="myans"></param>
        /// <param name="righeans"></param>
        private void SetAnswerResult(string myans, string righeans)
        {
            lbl_rightAns.Text = righeans;
            lbl_myAns.Text = myans;
        }
       /// <summary>
       /// 返回定级测评设置界面
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void comeBack_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // The settings view becomes a child of this report and fills it, so it covers the
            // report rather than removing it.
            VertifySetting testSetting = new VertifySetting();
            testSetting.Dock = DockStyle.Fill;
            testSetting.Parent = this;
            // For example, an accuracy of 0.85 hides the start-test list, while 0.75 shows it.
            if (postTestQuestionStatu.accuracy >= 0.8)
            {
                testSetting.SetStartTestListVisiable(false);
            }
            else
            {
                testSetting.SetStartTestListVisiable(true);
            }
            testSetting.Show();
            testSetting.BringToFront();
        }
        /// <summary>
        /// 鼠标移动到返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comeBack_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            lbl_comeBack.BackColor = Color.LightGray;
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comeBack_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            lbl_comeBack.BackColor = Color.White;
        }

        private void btnTestAgain_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            //删除上一次测试
      
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
            // File.Delete does not throw when the file does not exist. The new test control is
            // attached to this.Parent.Parent, so it covers the report's parent container.
            VertifyControl verifyCtrl = new VertifyControl();
            verifyCtrl.Dock = DockStyle.Fill;
            verifyCtrl.Parent = this.Parent.Parent;
            verifyCtrl.Show();
            verifyCtrl.BringToFront();
        }


        /// <summary>
        /// 设置统计图形显示的内容
        /// </summary>
        /// <param name="total">总个数</param>
        /// <param name="rightnum">对的个数</param>
        public void SetStaticsInformation(int total, int rightnum)
        {
            // Passes the total and right counts to the statistics graph.
            reportStatisticsControl.SetShowData(total, rightnum);
        }
        /// <summary>
        ///  设置是否显示再测按钮
        /// </summary>
        /// <param name="bAgain"></param>
        public void SetTestAgainBtn(bool bAgain)
        {
            // Shows or hides the test-again button.
            btnTestAgain.Visible = bAgain;
        }

        private void tb_ReportQuestionId_SizeChanged(object sender, EventArgs e)
        {
            // Each cell is refreshed only while this control has a nonzero size.
            if (this.Width > 0 && this.Height > 0)
            {
                for (int i = 0; i < _reportQuestionIdCtrlList.Count; i++)
                {
                    _reportQuestionIdCtrlList[i].RefreshTbQid();
                }
            }
        }

        private void panel_Statistical_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 0 && this.Height > 0)
            {
                // Centers the graph horizontally and keeps its Y position. For example, a panel
                // width of 884 and a graph width of 580 give X = (884-580)/2 = 152.
                reportStatisticsControl.Location = new Point((panel_Statistical.Width - reportStatisticsControl.Width) / 2, reportStatisticsControl.Location.Y);
            }
        }
      
    }
}
