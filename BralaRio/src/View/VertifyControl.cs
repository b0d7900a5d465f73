/*
 * A WinForms test screen that loads a set of questions, lets the user answer them with option
 * buttons A–D, and uploads the result. A background worker fills questionMetaList, either from a
 * cached JSON file or from the server, which then writes the cache. Its completion handler builds
 * a 2×10 grid of QuestionIdControl cells and preselects question 1. Clicking a cell makes that
 * question current in answerQuestion and downloads its image on another worker; clicking an option
 * edits the current teaAns list and rewrites the cache file on every click. Submitting scores each
 * question, posts the answers, and overlays a VertifyReport that passes at accuracy 0.8 or above;
 * the cache is deleted only after a successful upload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using System.IO;
using CCWin;
using BralaRio.Component;
using BralaRio.UtilityHelper;
namespace BralaRio.View
{
    public partial class VertifyControl : UserControl
    {
        public EventHandler NextQuestionOnHandle;
        private GetRandomTestQuestion getRadomQuestion;
        /// <summary>
        /// Fetch worker: DoWork fills questionMetaList off the UI thread, and the completion
        /// handler reads that list to build the grid; the handler ignores e.Result.
        /// </summary>
        public BackgroundWorker bgGetRadomTestingQuestionWorker = new BackgroundWorker();
        /// <summary>
        /// Every grid cell created by GetVertifyTestQuestion; used to clear the highlight on other
        /// cells, to find a cell by its int Tag when auto-advancing, and to refresh all cells on
        /// resize.
        /// </summary>
        private List<QuestionIdControl> _questionIdCtrlList = new List<QuestionIdControl>();
        /// <summary>
        /// Master question list, looked up by indexQuestion (1-based) rather than by position; it
        /// is what gets serialized to the cache file and scored on submit.
        /// </summary>
        public List<Questions> questionMetaList = new List<Questions>();
        /// <summary>
        /// Fraction of correct answers from 0 to 1, e.g. 17 right out of 20 gives 0.85; set by
        /// CalculateAccuracy.
        /// </summary>
        public double percent;//正确率
        private Color tbquestionIdBackColor = Color.FromArgb(253, 253, 253);
        private Color LblForeColor = Color.FromArgb(255, 51, 51, 51);
        private Font LbleFont = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Recounted from scratch on each submit click; compared with questionMetaList.Count to
        /// decide whether to ask for confirmation.
        /// </summary>
        private int dealCount = 0;// 做题数量
        /// <summary>
        /// Rebuilt as a new list before every upload, in question order 1..TestQuestionsNum.
        /// </summary>
        public List<UpLoadAnswers> lisAns = new List<UpLoadAnswers>();
        /// <summary>
        /// Written by CalculateAccuracy and read afterwards by the report's statistics, so the
        /// accuracy must be computed before SetStaticsInformation.
        /// </summary>
        private int rightNum = 0; //正确题数量
        //当前选中的题目信息
        Questions answerQuestion = new Questions();
        public VertifyControl()
        {
            InitializeComponent();
            // Double buffering on the control itself reduces flicker when the grid and option
            // images repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            // The loading overlay covers the whole control until the fetch worker completes.
            p_loading.Visible = true;
            InitTestingControlUI();//初始化控件UI
            // DoubleBuffered is protected on TableLayoutPanel, so it is set through reflection
            // with NonPublic binding to stop the 20 cells flickering during layout.
            tb_questionId.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(tb_questionId, true, null);
            // Both handlers are attached before RefreshQuestionList starts the worker, so
            // completion cannot be missed.
            bgGetRadomTestingQuestionWorker.DoWork += new DoWorkEventHandler(bgGetRadomTestingQuestionWorker_DoWork);
            bgGetRadomTestingQuestionWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgGetRadomTestingQuestionWorker_RunWorkerCompleted);
            //初始化加载随机题目
            RefreshQuestionList();
        }
        //初始化控件
        private void InitTestingControlUI()
        {
            // Applies the shared colours and font once; ReSetSelectionPanel restores the same
            // values each time a question is shown.
            tb_questionId.BackColor = tbquestionIdBackColor;
            lbl_questionIndex.ForeColor = LblForeColor;
            lbl_questionIndex.Font = LbleFont;
            lbl_A.ForeColor = LblForeColor;
            lbl_B.ForeColor = LblForeColor;
            lbl_C.ForeColor = LblForeColor;
            lbl_D.ForeColor = LblForeColor;
            lbl_A.Font = LbleFont;
            lbl_B.Font = LbleFont;
            lbl_C.Font = LbleFont;
            lbl_D.Font = LbleFont;
            A.Image = Properties.Resources.test_icon_circle_default;
            B.Image = Properties.Resources.test_icon_circle_default;
            C.Image = Properties.Resources.test_icon_circle_default;
            D.Image = Properties.Resources.test_icon_circle_default;
            // A Tag of true marks an option as currently unselected, so OptionSelecte_Click will
            // draw it as chosen on the next click.
            A.Tag = true;
            B.Tag = true;
            C.Tag = true;
            D.Tag = true;
            QuestionPic.SizeMode = PictureBoxSizeMode.Zoom;
            // Hidden until a question is shown; SetSelectionPanel and ReSetSelectionPanel make it
            // visible.
            panel_Question.Visible = false;
        }
        public void RefreshQuestionList()
        {
            // Only one fetch can run at a time; when a fetch is already running, this call only
            // hides the loading overlay.
            if (!bgGetRadomTestingQuestionWorker.IsBusy)
            {
                bgGetRadomTestingQuestionWorker.RunWorkerAsync();
            }
            else p_loading.Visible = false;
        }
        //题目控件点击事件
        private void ctrl_questionIdOnClickedEvent(Questions ansQuestionCtrl, QuestionIdControl ctrl)
        {
            // Selection handler raised by a grid cell; it makes the question current, starts its
            // image download, redraws the options and moves the highlight.
            if (ansQuestionCtrl == null || ctrl == null)
            {
                return;
            }
            lbl_questionIndex.Text = string.Format("第{0}题,请选择:", ansQuestionCtrl.indexQuestion);
            // Must be set before ShowSelectedQidInfo runs, because the download callback compares
            // against answerQuestion to drop images for questions no longer shown.
            answerQuestion = ansQuestionCtrl;
            ShowSelectedQidInfo(answerQuestion);
            if (answerQuestion.hasAnswered)
            {
                SetSelectionPanel(answerQuestion);
            }
            else
            {
                ReSetSelectionPanel(answerQuestion);
            }
            ctrl.SetSelected(true);
            // Exactly one cell stays highlighted: the clicked one is selected and every other cell
            // in the list is cleared.
            foreach (QuestionIdControl c in _questionIdCtrlList)
            {
                if (c != ctrl)
                {
                    c.SetSelected(false);//其他控件全部设置为非选中状态
                }
            }
        }
        //根据答题情况重设选项面板
        private void SetSelectionPanel(Questions ansQuestionCtrl)
        {
            // Resets all four options first so letters removed from teaAns go back to the default
            // image, then marks each letter present in teaAns. For example, teaAns ["A","C"] shows
            // A and C as chosen, while B and D stay default.
            ReSetSelectionPanel(ansQuestionCtrl);
            if (ansQuestionCtrl.teaAns.Contains("A"))
            {
                A.Image = Properties.Resources.test_icon_choice;
            }
            if (ansQuestionCtrl.teaAns.Contains("B"))
            {
                B.Image = Properties.Resources.test_icon_choice;
            }
            if (ansQuestionCtrl.teaAns.Contains("C"))
            {
                C.Image = Properties.Resources.test_icon_choice;
            }
            if (ansQuestionCtrl.teaAns.Contains("D"))
            {
                D.Image = Properties.Resources.test_icon_choice;
            }
            panel_Question.Visible = true;
        }
        /// <summary>
        /// The parameter is not read; every option is restored to its default image, colour and
        /// font, with Tag true.
        /// </summary>
        private void ReSetSelectionPanel(Questions ansQuestionCtrl)
        {
            lbl_A.ForeColor = LblForeColor;
            lbl_B.ForeColor = LblForeColor;
            lbl_C.ForeColor = LblForeColor;
            lbl_D.ForeColor = LblForeColor;
            lbl_A.Font = LbleFont;
            lbl_B.Font = LbleFont;
            lbl_C.Font = LbleFont;
            lbl_D.Font = LbleFont;
            A.Image = BralaRio.Properties.Resources.test_icon_circle_default;
            B.Image = BralaRio.Properties.Resources.test_icon_circle_default;
            C.Image = BralaRio.Properties.Resources.test_icon_circle_default;
            D.Image = BralaRio.Properties.Resources.test_icon_circle_default;
            A.Tag = true;
            B.Tag = true;
            C.Tag = true;
            D.Tag = true;
            panel_Question.Visible = true;
        }
        /// <summary>
        /// 显示选中的题的信息
        /// </summary>
        /// <param name="ansQuestionCtrl"></param>
        private void ShowSelectedQidInfo(Questions ansQuestionCtrl)
        {
            // Each call gets its own worker, so selecting questions quickly can leave several
            // downloads running at once.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (s, e) =>
            {
                MethodInvoker palInvoker = null;
                // Downloads the question image into memory, passing 30000 as the timeout argument;
                // the stream may be null, which the UI callback checks.
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQuestionCtrl.url, 30000))
                {
                    // The picture box must be updated on the UI thread, and nothing is posted once
                    // the control is disposed.
                    if (this.InvokeRequired && !this.IsDisposed)
                    {
                        if (palInvoker == null)
                        {
                            palInvoker = new MethodInvoker(() =>
                            {
                                // Skips the image if the user has moved to another question since
                                // this download started, so a slow reply never replaces the
                                // current picture.
                                if (ms != null && answerQuestion == ansQuestionCtrl)
                                {
                                    // The bitmap is copied because a Bitmap built on a stream
                                    // needs that stream kept open; the copy stays valid after the
                                    // using block disposes ms.
                                    using (Bitmap src = new Bitmap(ms))
                                        QuestionPic.Image = new Bitmap(src);
                                }

                            });
                        }
                        this.Invoke(palInvoker);
                    }
                }
            };
            bgWorker.RunWorkerAsync();
        }
        /// <summary>
        /// 获取题目信息结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgGetRadomTestingQuestionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once DoWork ends, whether or not the fetch succeeded; failure
            // shows up as questionMetaList lacking an index.
            p_loading.Visible = false;
            // On success the grid is built and the method returns here.
            if (GetVertifyTestQuestion())
            {
                p_loading.Visible = false;                
                return;

            }
            // Reached when any index from 1 to 20 is missing. If the cache file caused it,
            // GetVertifyTestQuestion has already deleted it and started a new fetch, but this
            // alert and the settings overlay are still shown.
            FrmAlert alert = new FrmAlert(AlertType.Toast, "获取题目数据", "网络异常，请稍后再试...", "", "");
            alert.ShowDialog();
            // VertifySetting is laid over this control as a full-size child and brought to the
            // front.
            VertifySetting setting = new VertifySetting();
            setting.Dock = DockStyle.Fill;
            setting.Parent = this;
            setting.Show();
            setting.BringToFront();
        }
        /// <summary>
        /// 获取题目的异步操作（从服务器获取）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void bgGetRadomTestingQuestionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // An existing cache file takes priority over the server, so answers saved by
            // OptionSelecte_Click survive a restart until the file is deleted.
            if (File.Exists(VertifyDataBll.VertifyDataTestQuestionsJsonFile))
            {
                string path = VertifyDataBll.VertifyDataTestQuestionsJsonFile;
                List<Questions> listReport = JsonHelper.DeserializeJsonFileToObject<List<Questions>>(path);//反序列化
                questionMetaList = listReport;
            }
            else
            {
                getRadomQuestion = new GetRandomTestQuestion();
                getRadomQuestion.questionsNum = TeacherVertifyBll.TestQuestionsNum;
                // The request asks for TestQuestionsNum questions.
                HttpResponseResult responseResult = TeacherFlatApi.GetRandomTestingQuestions(getRadomQuestion);
                if (responseResult.CurrentErrorType == SynerelApi.ErroType.ERRO_NONE && responseResult.finaleObj != null)
                {
                    e.Result = responseResult.finaleObj;
                    // On success the list comes from TeacherVertifyBll rather than from finaleObj
                    // directly, and is written to the cache file for the next load.
                    List<Questions> list = TeacherVertifyBll.GetRadonTestQuestionInfo();
                    questionMetaList = list;
                    string jsonAnwseRet = JsonHelper.SerializeObject(list);
                    //将题目保存到json文件，如果ioitem为null，则重新获取
                    File.WriteAllText(VertifyDataBll.VertifyDataTestQuestionsJsonFile, jsonAnwseRet);
                }
                else
                {
                    // On failure questionMetaList keeps its previous contents, so the completion
                    // handler detects the failure only through missing indexes.
                    e.Result = null;
                }
            }
        }
        /// <summary>
        /// 填充20TableLayoutPanel控件
        /// </summary>
        /// <returns></returns>
        private bool GetVertifyTestQuestion()
        {
            // Layout is suspended so adding 20 cells triggers a single layout pass at
            // ResumeLayout.
            tb_questionId.SuspendLayout();
            // Walks the 2 rows and 10 columns set in the designer; the 10 in key must match
            // ColumnCount.
            for (int i = 0; i < tb_questionId.RowCount; i++)
            {
                for (int j = 0; j < tb_questionId.ColumnCount; j++)
                {
                    QuestionIdControl qid_ctrl = new QuestionIdControl();
                    Questions questionListInfo = new Questions();
                    qid_ctrl.Dock = DockStyle.Fill;
                    qid_ctrl.SetInTestReport(false);
                    // Numbers cells row by row from 1: row 1, column 3 gives 1*10+3+1 = 14.
                    int key = i * 10 + j + 1;
                    qid_ctrl.SetQId(key.ToString());
                    qid_ctrl.Name = string.Format("{0}", j + 1);
                    // The int key in Tag is what the auto-advance in OptionSelecte_Click matches
                    // against.
                    qid_ctrl.Tag = key;
                    Questions ioitem = questionMetaList.Find(p => p.indexQuestion == key);
                    // A gap in the list is treated as a bad cache: the file is deleted and a fresh
                    // fetch started, and the method returns false without resuming layout.
                    if (ioitem == null)
                    {
                        if (File.Exists(VertifyDataBll.VertifyDataTestQuestionsJsonFile))
                        {
                            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
                            RefreshQuestionList();
                        }
                        return false;
                    }
                    // The cell gets its own Questions built from the list entry's fields;
                    // selections reach the master entry only through the item.teaAns assignment in
                    // OptionSelecte_Click.
                    questionListInfo.indexQuestion = key;
                    questionListInfo.id = ioitem.id;
                    questionListInfo.url = ioitem.url;
                    questionListInfo.answers = ioitem.answers;
                    questionListInfo.style = ioitem.style;
                    questionListInfo.difficulty = ioitem.difficulty;
                    questionListInfo.analysis = ioitem.analysis;
                    questionListInfo.teaAns = ioitem.teaAns;
                    qid_ctrl.SetQuestionIdInfo(questionListInfo);//把信息传递到控件上
                    _questionIdCtrlList.Add(qid_ctrl);
                    // Subscribing here is what routes cell clicks to
                    // ctrl_questionIdOnClickedEvent.
                    qid_ctrl.questionIdOnClickedEvent+= new QuestionIdControl.QuestionIdOnClickedHandle(ctrl_questionIdOnClickedEvent);
                    tb_questionId.Controls.Add(qid_ctrl, j, i);//最后控件添加到tablelayout控件

                    // Question 1 is shown and highlighted as soon as its cell exists, so the panel
                    // is populated while the other cells are still being added.
                    if (key == 1)
                    {
                        qid_ctrl.SetSelected(true);
                        ShowSelectedQidInfo(questionListInfo);
                        ctrl_questionIdOnClickedEvent( questionListInfo, qid_ctrl);
                        if (questionListInfo.hasAnswered)
                        {
                            SetSelectionPanel(questionListInfo);
                        }
                        else
                        {
                            ReSetSelectionPanel(questionListInfo);
                        }
                        //设置默认指向第1题
                        lbl_questionIndex.Text = string.Format("第{0}题,请选择:", questionListInfo.indexQuestion);
                    }
                }
            }
            tb_questionId.ResumeLayout();
            return true;
        }
        /// <summary>
        /// 检查是否完成所以题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Submit handler: counts answered questions, then either asks for confirmation or
            // uploads directly.
            if (sender == null)
            {
                return;
            }
            //检查是否完成所有题目
            dealCount = 0;
            // Uses Find for each index from 1 to TestQuestionsNum, so the count does not depend on
            // list order.
            for (int i = 1; i <= TeacherVertifyBll.TestQuestionsNum; i++)
            {
                Questions ioitem = questionMetaList.Find(p => p.indexQuestion == i);
                if (ioitem.hasAnswered) dealCount++;
            }
            // With any question unanswered, the confirmation dialog is shown without blocking, and
            // its callback does the upload.
            if (dealCount < questionMetaList.Count)
            {
                //提交完成确认
                FrmSubmitConfirm submitConfirm = new FrmSubmitConfirm();
                submitConfirm.submitOclickHandleCallBack += new FrmSubmitConfirm.SubmitOclickHandle(submitConfirm_submitOclickHandleCallBack);
                submitConfirm.Show();
            }
            else
            {              
                PostQestionTestingAnswerDetail();              
            }

        }
        /// <summary>
        /// 上传作答题结果
        /// </summary>
        private void PostQestionTestingAnswerDetail()
        {
            // Accuracy is computed first because it sets each question's checkResult and rightNum,
            // which the report reads later.
            PostQuestionStatus questionStaus = new PostQuestionStatus();
            questionStaus.accuracy= CalculateAccuracy();
            lisAns = new List<UpLoadAnswers>();
            // Answers are posted in index order, each taken from the question's GetUploadAnswer.
            for (int index = 1; index <= TeacherVertifyBll.TestQuestionsNum;index++)
            {
                Questions ioitem = questionMetaList.Find(p => p.indexQuestion == index);
                lisAns.Add(ioitem.GetUploadAnswer());
            }
            questionStaus.answers = lisAns;
            HttpResponseResult responseResult = SynerelApi.TeacherFlatApi.PostTestingQuestionStatus(questionStaus);
            //将问题作答情况上传回服务器
            if (responseResult.CurrentErrorType == ErroType.ERRO_NONE)
            {
                Console.WriteLine(string.Format("上传题目作答情况成功..."));
            }
            else
            {
                Console.WriteLine(string.Format("上传题目作答情况:{0}", responseResult.msg));
                FrmAlert alert = new FrmAlert(AlertType.Toast, "提交作答情况", "网络异常，请稍后再试...", "", "");
                alert.ShowDialog();
                return;
            }
            VertifyReport report = new VertifyReport(questionMetaList, questionStaus.accuracy ,questionStaus);
            //统计信息
            report.SetStaticsInformation(questionMetaList.Count, rightNum);
            report.Dock = DockStyle.Fill;
            report.Parent = this;
            // The pass mark is 0.8: with 20 questions, 16 right gives exactly 0.8 and passes,
            // while 15 gives 0.75 and offers a retest. If the list is empty the accuracy is NaN,
            // so neither branch runs.
            if (questionStaus.accuracy < 0.8)
            {
                string tip=string.Format("该次测试未通过！请再次测试！");
                Graphics g=this.CreateGraphics();
                Font myFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                // The toast is sized to the measured width of its text in a 14 px font.
                SizeF textSize=g.MeasureString(tip, myFont);
                ToastShowControl.ShowToast(ToastType.None, tip, textSize, Color.FromArgb(125, 0, 0 ,0), Color.White, null, ShowLocation.CenterParent, 2);
                report.SetTestAgainBtn(true);
            }
            else if (questionStaus.accuracy >= 0.8)
            {
                string tip = string.Format("恭喜您！已通过！");
                Graphics g = this.CreateGraphics();
                Font myFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF textSize = g.MeasureString(tip, myFont);
                ToastShowControl.ShowToast(ToastType.None, tip, textSize, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);

                report.SetTestAgainBtn(false);
            }
            report.Show();
            report.BringToFront();
            // Deleting the cache means the next fetch asks the server for a new set of questions.
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
        }

        /// <summary>
        /// 提交完成确认的后续操作
        /// </summary>
        private void submitConfirm_submitOclickHandleCallBack()
        {           
            if (InvokeRequired)
            {
                MethodInvoker palInvoker = null;
                if (palInvoker == null)
                {
                    palInvoker = new MethodInvoker(() =>
                    {
                        submitConfirm_submitOclickHandleCallBack();
                    });
                }
                this.Invoke(palInvoker);
                return;
            }
            PostQuestionStatus questionStaus = new PostQuestionStatus();
            questionStaus.accuracy = CalculateAccuracy();
            lisAns = new List<UpLoadAnswers>();
            for (int index = 1; index <= TeacherVertifyBll.TestQuestionsNum; index++)
            {
                Questions ioitem = questionMetaList.Find(p => p.indexQuestion == index);
                lisAns.Add(ioitem.GetUploadAnswer());
            }
            questionStaus.answers = lisAns;
            HttpResponseResult responseResult = SynerelApi.TeacherFlatApi.PostTestingQuestionStatus(questionStaus);
            //将问题作答情况上传回服务器
            if (responseResult.CurrentErrorType == ErroType.ERRO_NONE)
            {
                Console.WriteLine(string.Format("上传题目作答情况成功..."));
            }
            else
            {
                Console.WriteLine(string.Format("上传题目作答情况:{0}", responseResult.msg));
                FrmAlert alert = new FrmAlert(AlertType.Toast, "提交作答情况", "网络异常，请稍后再试...", "", "");
                alert.ShowDialog();
                return;
            }
            VertifyReport report = new VertifyReport(questionMetaList, questionStaus.accuracy, questionStaus);
            //统计信息
            report.SetStaticsInformation(questionMetaList.Count, rightNum);
            report.Dock = DockStyle.Fill;
            report.Parent = this;
            if (questionStaus.accuracy < 0.8)
            {
                string tip = string.Format("该次测试未通过！请再次测试！");
                Graphics g = this.CreateGraphics();
                Font myFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF textSize = g.MeasureString(tip, myFont);
                ToastShowControl.ShowToast(ToastType.None, tip, textSize, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);
                report.SetTestAgainBtn(true);
            }
            else if(questionStaus.accuracy >=0.8)
            {
                string tip = string.Format("恭喜您！已通过！");
                Graphics g = this.CreateGraphics();
                Font myFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF textSize = g.MeasureString(tip, myFont);
                ToastShowControl.ShowToast(ToastType.None, tip, textSize, Color.FromArgb(125, 0, 0, 0), Color.White, null, ShowLocation.CenterParent, 2);
                report.SetTestAgainBtn(false);
            }
            report.Show();
            report.BringToFront();
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);            
        }
        /// <summary>
        /// 计算准确率
        /// </summary>
        /// <returns></returns>
        private double CalculateAccuracy()
        {
            // Reset before counting so repeated submits do not accumulate.
            rightNum = 0;
            for (int i = 1; i <= TeacherVertifyBll.TestQuestionsNum; i++)
            {
                Questions ioitem = questionMetaList.Find(p => p.indexQuestion == i);
                if (ioitem.hasAnswered)
                {
                    // Both answer sets are normalized to a sorted, de-duplicated, upper-cased
                    // string before comparing, so order and repeats do not matter. For example,
                    // teaAns ["B","A","B"] becomes "AB"; answers is normalized the same way.
                    string tstr = string.Join("", ioitem.teaAns.Distinct().OrderBy(x => x)).ToUpper();
                    string astr = string.Join("", ioitem.answers.Distinct().OrderBy(x => x)).ToUpper();                    
                    if (tstr == astr)
                    {
                        rightNum++;
                        ioitem.checkResult = CheckQuestionResult.RIGHT;
                    }
                    else
                    {
                        ioitem.checkResult = CheckQuestionResult.FAULT;
                    }
                }
                else
                {
                    // Unanswered questions count as wrong but stay in the denominator.
                    ioitem.checkResult =CheckQuestionResult.FAULT;
                }
            }
            // The denominator is questionMetaList.Count, not TestQuestionsNum; the loop above only
            // visits indexes 1..TestQuestionsNum.
            percent =(double) rightNum /(double) questionMetaList.Count;
            return percent;
        }
        /// <summary>
        /// Shared click handler for option buttons A–D; the button's Name ("A".."D") is the letter
        /// stored in teaAns.
        /// </summary>
        private void OptionSelecte_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton button = sender as CCWin.SkinControl.SkinButton;
            // Tag true means unselected, so the click draws the chosen image and flips Tag.
            // SetSelectionPanel below then redraws every option from teaAns and resets all Tags to
            // true.
            if (button.Tag.GetType() == typeof(bool))
            {
                bool isSelected = (bool)button.Tag;
                if (isSelected)
                {
                    SetSelectBackImge(button, 1);     
                }
                else
                {
                    SetSelectBackImge(button, 0);
                }
                button.Tag = !isSelected;
            }
            if (answerQuestion.teaAns == null)
            {
                answerQuestion.teaAns = new List<string>();
            }
            // The master entry for the current question; its teaAns is replaced by the current
            // list so scoring and the cache see the selection.
            Questions item = questionMetaList.Find(p => p.indexQuestion == answerQuestion.indexQuestion);
            // Style 1 is handled as single choice: clicking the chosen letter clears the
            // selection, and any other letter replaces it.
            if (answerQuestion.style == 1)
            {
                //单选的情况
                if (answerQuestion.teaAns.Contains(button.Name))
                {
                    answerQuestion.teaAns.Clear();
                }
                else
                {
                    answerQuestion.teaAns.Clear();
                    answerQuestion.teaAns.Add(button.Name);
                }
                SetSelectionPanel(answerQuestion);
                if (item != null)
                {
                    item.teaAns = answerQuestion.teaAns;
                }
                // The whole list is saved after each click so progress survives a restart; the
                // cache is read back by the fetch worker.
                JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);
                if (item.hasAnswered)
                {
                    // After a short 400 ms pause off the UI thread, the first unanswered question
                    // (lowest index) is selected on the UI thread.
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler((s, r) => {
                        System.Threading.Thread.Sleep(400);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            int index = -1;
                            Questions itemm = null;
                            // If every question is answered, index stays -1, and since no cell has
                            // Tag -1 the selection does not move.
                            for (int j = 1; j <= questionMetaList.Count; j++)
                            {
                                itemm = questionMetaList.Find(p => p.indexQuestion ==j);
                                if (!itemm.hasAnswered)
                                {
                                    index = j;
                                    break;
                                }
                             }
                            foreach (QuestionIdControl ctrl in _questionIdCtrlList)
                            {
                                if ((int)ctrl.Tag==index&& itemm.indexQuestion == index)
                                {
                                    ctrl.SetSelected(true);
                                    ctrl_questionIdOnClickedEvent(itemm, ctrl);
                                    break;
                                }
                            }
                        }));
                    }

                    );
                    bw.RunWorkerAsync();
                }
                return;
            }
            //多选的情况
            if (answerQuestion.teaAns.Contains(button.Name))
            {
                answerQuestion.teaAns.Remove(button.Name);
            }
            else
            {
                answerQuestion.teaAns.Add(button.Name);
            }
            SetSelectionPanel(answerQuestion);
            if (item != null)
            {
                item.teaAns = answerQuestion.teaAns;
            }
            JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);
        }
        /// <summary>
        /// 点击选项后的处理pic里的图片
        /// </summary>
        /// <param name="selectPic"></param>
        /// <param name="status">0  未选，1 选中</param>
        private void SetSelectBackImge(CCWin.SkinControl.SkinButton selectPic, int status)
        {
            if (selectPic == A)
            {
                if (status == 0)
                {
                    A.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    A.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == B)
            {
                if (status == 0)
                {
                    B.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    B.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == C)
            {
                if (status == 0)
                {
                    C.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    C.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == D)
            {
                if (status == 0)
                {
                    D.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    D.Image = Properties.Resources.test_icon_choice;
                }
            }
        }
        /// <summary>
        /// 窗口大小发生变化时重绘tbsubject的字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_questionId_SizeChanged(object sender, EventArgs e)
        {
            // Cells refresh only while the control has a positive size, e.g. not while minimized
            // to zero.
            if (this.Width > 0 && this.Height > 0)
            {
                // Each grid cell's RefreshTbQid is called after the table is resized.
                for (int i = 0; i < _questionIdCtrlList.Count; i++)
                {
                    _questionIdCtrlList[i].RefreshTbQid();
                }
            }
        }
    }
}
