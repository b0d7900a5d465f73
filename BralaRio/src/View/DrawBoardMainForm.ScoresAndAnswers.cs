/*
 * Builds the classroom whiteboard's question and score overlays and handles scoring, answer
 * selection, session callbacks and board recovery. Each question header or score hint is placed at
 * the whiteboard's running DrawBottom. That value then grows by the item's height, and its image
 * is sent to the remote board. The overlay controls are kept in questionDetailFrmList and
 * indexHintList so they can be realigned when the board scrolls. The teacher's floating score
 * button tells a click from a drag by how long the button is held. Students answer pushed
 * questions through a lazily created AnswerSelectedComponent. Board recovery adds pages on a
 * background thread and opens the class session only after that loop finishes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.Component;
using FenvaTix.Core.Classroom;
using BralaRio.Properties;
using WhiteBoardDll;
using System.Collections.Generic;
using System.Linq;
using Liveroom;
using Point = System.Drawing.Point;

using YxBase.Log;
using YxBase;
using KS3;


namespace BralaRio.View
{
    /// <summary>
    /// 功能描述：课堂 主窗体
    /// </summary>
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {
        /// <summary>
        /// 添加题目细节
        /// </summary>
        /// <param name="meta"></param>
        /// <param name="index"></param>
        public void AddQuestionDetailFrm(LessonImgMeta meta, int index)
        {
            // A null meta adds nothing and leaves DrawBottom unchanged.
            if (meta == null) return;

            // The enlarged detail form is created once and shared by every question header; each
            // header's maximize handler reloads it with that header's own meta.
            if (_checkLessonImgDetailFrm == null)
            {
                _checkLessonImgDetailFrm = new CheckLessonImgDetailForm(CheckLessonImgDetailForm.ShowMode.Max);
                // TopLevel false lets a Form be hosted as a child control inside this UserControl.
                _checkLessonImgDetailFrm.TopLevel = false;
                _checkLessonImgDetailFrm.Visible = false;
                _checkLessonImgDetailFrm.Location = new Point(5, 1);
                this.Controls.Add(_checkLessonImgDetailFrm);
            }

            // The header starts at the current DrawBottom, so questions stack top to bottom in the
            // order they are added.
            QuestionDetailComponent frmQdc = new QuestionDetailComponent(meta, 5);
            Point defaultLocation = new Point(0, whiteBoard.DrawBottom);
            frmQdc.SetDefaultLocation(defaultLocation);
            frmQdc.SetCurShowIndexText(index + "");
            // The closure captures this call's meta, so maximizing an older header shows that
            // header's question; Y is reset to 1 while X is kept.
            frmQdc.ShowMaxHandler += (object s, EventArgs r) =>
            {
                _checkLessonImgDetailFrm.SetLessonMeta(meta);
                _checkLessonImgDetailFrm.Location = new Point(_checkLessonImgDetailFrm.Location.X, 1);
                _checkLessonImgDetailFrm.BringToFront();
                _checkLessonImgDetailFrm.Visible = true;
                _checkLessonImgDetailFrm.curShowMode = CheckLessonImgDetailForm.ShowMode.Max;
            };

            // Registering the header lets RefreshQuestionDetailFrmLocation move it when the board
            // scrolls.
            questionDetailFrmList.Add(frmQdc);

            panelDish.Controls.Add(frmQdc);
            frmQdc.BringToFront();
            frmQdc.Focus();
            // After the new header is raised, the first DrawDock found in panelDish is raised
            // again so the dock stays above inserted headers.
            foreach (Control ctrl in panelDish.Controls)
            {
                if (ctrl is DrawDock)
                {
                    ctrl.BringToFront();
                    break;
                }
            }

            // Default, KnowledgePoint and KaofaKnowledgePoint images hide the question part of the
            // header; every other type shows it.
            if (meta.m_eImgType == LessonImgType.Default || meta.m_eImgType == LessonImgType.KnowledgePoint || meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
                frmQdc.SetQfrmVisual(false);
            else
                frmQdc.SetQfrmVisual(true);
            frmQdc.Show();
            // Aligns all headers, including the new one, with the current scroll offset before
            // DrawBottom moves.
            RefreshQuestionDetailFrmLocation();
            // Reserves the header's band on the board; for example, with DrawBottom 400 and a
            // 60-pixel header, the next item starts at 460.
            whiteBoard.DrawBottom += frmQdc.Height;

            /*以题目为开头*/
            Rectangle targetRect = new Rectangle(defaultLocation.X, defaultLocation.Y,
                                                      whiteBoard.RealPageSize.Width,
                                                      frmQdc.Height);

            // The title image spans the full real page width and the header's height, and is sent
            // to the remote board at the same rectangle before being disposed here.
            Image headImg = frmQdc.DrawStuQuestionIndexTitleImg(index, targetRect.Width, targetRect.Height);
            SyncImageToRemote(headImg, targetRect);
            headImg.Dispose();

            // Locally a plain white image of the same rectangle is drawn as a back image through
            // the session whiteboard, with its Y tied to DrawBottom and its position centered.
            InsertImageMeta imageInfo = new InsertImageMeta();
            imageInfo.srcImg = WhiteBoardDll.ImageHelper.CreateImage(new SolidBrush(Color.White), targetRect.Width, targetRect.Height);
            imageInfo.targetRect = targetRect;
            imageInfo.imgType = InsertImageType.BackImg;
            imageInfo.scaleX = 0.0f;
            imageInfo.scaleY = 0.0f;
            imageInfo.pointyType = PointYType.DrawBottom;
            imageInfo.positionType = InsertImagePositionType.CENTER;
            imageInfo.imgShowType = SyncImageShowType.Normal;

            classSession.Whiteborad().DrawImage(imageInfo);

        }
        /// <summary>
        /// 添加索引分数提示器
        /// </summary>
        public void AddIndexScoreHint(int index, UserType user, ScoreIndexHintModel scoreHintIndexMode, ScoreIndexHintModel preScoreHintIndexMode)
        {
            // Both hint models must be non-null, otherwise no control is added and DrawBottom is
            // unchanged.
            if (scoreHintIndexMode == null || preScoreHintIndexMode == null)
                return;
            IndexScoreStatusHint hintControl = new IndexScoreStatusHint();
            // Centers the hint horizontally: with an 800-pixel board and a 200-pixel hint, x =
            // (800 - 200) / 2 = 300.
            Point defaultLocation = new Point((this.drawBoardSize.Width - hintControl.Width) / 2, whiteBoard.DrawBottom);
            hintControl.SetDefaultLocation(defaultLocation);
            // The shown status and its scored flag are taken from preScoreHintIndexMode.
            hintControl.SetCurShowIndex(user, preScoreHintIndexMode, preScoreHintIndexMode.hasScore);
            indexHintList.Add(hintControl);
            panelDish.Controls.Add(hintControl);
            hintControl.BringToFront();
            hintControl.Show();

            // Advances DrawBottom past the hint plus a 10-pixel gap.
            whiteBoard.DrawBottom += hintControl.Height + 10;

            /* stepOne : draw image in draw board virtual.*/
            Image indexCourseEndImg = hintControl.DrawStuIndexCourseEndImg(index, false);
            int courseEndImgWidth = indexCourseEndImg.Width;
            int courseEndImgHeight = indexCourseEndImg.Height;
            // Takes the hint's horizontal center; subtracting half the image width below centers
            // the image on it. Example: x 300, hint 200 wide gives center 400, and a 160-wide
            // image is inserted at x 320.
            int courseEndImgXPos = defaultLocation.X + (hintControl.Width / 2);
            int courseEndImgYPos = (defaultLocation.Y);

            int insertXPos = courseEndImgXPos - (courseEndImgWidth / 2);
            int insertYPos = (courseEndImgYPos);

            // The image is sent at the hint's default top, then disposed once the sync call
            // returns.
            SyncImageToRemote(indexCourseEndImg, new Rectangle(insertXPos, insertYPos, courseEndImgWidth, courseEndImgHeight));
            indexCourseEndImg.Dispose();
            /* stepOne over */
        }

        /// <summary>
        /// Sends an image to the remote whiteboard at the given rectangle; a null image sends
        /// nothing.
        /// </summary>
        public void SyncImageToRemote(Image targetimage, Rectangle suggestedRect, SyncImageShowType imgshowtype = SyncImageShowType.Normal)
        {
            if (targetimage == null)
            {
                return;
            }
            Image image = targetimage;

            // The rectangle goes out unchanged with the Abslute coordinate type on layer L4, and
            // the image is passed through ResizeImage at its own width and height.
            SyncCompressImage compressImage = new SyncCompressImage { dataId = default(DateTime).Millisecond, rect = suggestedRect, pointType = CoordinateType.Abslute, imgShowType = imgshowtype, layers = Liveroom.Layers.L4, image = WhiteBoardDll.ImageHelper.ResizeImage(image, new Size(image.Width, image.Height)) };
            classSession.Whiteborad().DrawImage(compressImage, ImageDrawType.WhatDrawSelf);
        }

        /// <summary>
        /// 刷新题目细节控件位置
        /// </summary>
        private void RefreshQuestionDetailFrmLocation()
        {
            // Null entries are skipped, so the list may hold gaps without breaking the loop.
            foreach (QuestionDetailComponent questionDetailFrm in this.questionDetailFrmList)
            {
                if (questionDetailFrm == null)
                    continue;
                Point oriPoint = questionDetailFrm.GetDefaultLocaitonPoint();
                // View y = stored board y + paddingval - scroll offset; for example 900 + 10 - 500
                // = 410.
                int yPos = oriPoint.Y + paddingval - whiteBoard.ScrollValue;
                // A control that is above the view and would stay above it after the move is left
                // alone.
                if (questionDetailFrm.Bottom < 0 && yPos + questionDetailFrm.Height < 0)
                    continue;
                // Likewise, a control below the visible height whose new y is also below it is not
                // moved.
                if (questionDetailFrm.Top > whiteBoard.VisualRect.Height)
                {
                    if (yPos > whiteBoard.VisualRect.Height)
                        continue;
                }
                // Location is set only when y changes, avoiding needless relayout.
                if (yPos != questionDetailFrm.Location.Y)
                    questionDetailFrm.Location = new Point(questionDetailFrm.Location.X, yPos);

            }
        }
        /// <summary>
        /// 刷新索引分数提示器位置
        /// </summary>
        private void RefreshIndexScoreHintLocation()
        {
            // Same placement rule as the question headers, applied to the score hints.
            foreach (IndexScoreStatusHint indexScoreHintCtrl in this.indexHintList)
            {
                if (indexScoreHintCtrl == null)
                    continue;
                Point oriPoint = indexScoreHintCtrl.GetDefaultLocaitonPoint();
                int yPos = oriPoint.Y + paddingval - whiteBoard.ScrollValue;
                if (indexScoreHintCtrl.Bottom < 0 && yPos + indexScoreHintCtrl.Height < 0)
                    continue;
                if (indexScoreHintCtrl.Top > whiteBoard.VisualRect.Height)
                {
                    if (yPos > whiteBoard.VisualRect.Height)
                        continue;
                }
                if (yPos != indexScoreHintCtrl.Location.Y)
                    indexScoreHintCtrl.Location = new Point(indexScoreHintCtrl.Location.X, yPos);

            }
        }
        /// <summary>
        /// 刷新控件位置
        /// </summary>
        private void RefreshControlLocation()
        {
            // The two lists are independent, so the call order does not matter.
            RefreshQuestionDetailFrmLocation();
            RefreshIndexScoreHintLocation();
        }


        #region 画板回调处理
        /// <summary>
        /// After a stroke ends, the eraser image is reset and the pen button image is chosen from
        /// the last pen color; colors other than the four listed leave the pen image unchanged.
        /// </summary>
        void whiteBoard_OnMouseUpEvent()
        {
            btnEraser.Image = Resources.橡皮常态;
            setLeftPanelStyle(curSeletedPenBtn);
            // Color equality also compares named-color identity, and the green branch matches
            // FromArgb(0,255,0) rather than Color.Green, which is (0,128,0).
            if (lastPenRecord.Color == Color.Red)
            {
                btnBlack.Image =Resources.画笔选中红色;
            } else if (lastPenRecord.Color == Color.FromArgb(0,255,0))
            {
                btnBlack.Image = Resources.画笔选中绿色;
            }
            else if (lastPenRecord.Color == Color.Blue)
            {
                btnBlack.Image = Resources.画笔选中蓝色;
            }
            else if (lastPenRecord.Color == Color.Black)
            {
                btnBlack.Image = Resources.画笔选中黑色;
            }
            // Button widths are restored to fixed sizes of 56 and 75 pixels.
            btnEraser.Width = 56;
            btnBlack.Width = 75;
        }
        #endregion

        #region 打分提示框
        /// <summary>
        /// 打分提示框的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Toast_scoreGuide_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            // Only a left click inside the 25×25 square at (0,25), covering x 0–24 and y 25–49 of
            // the toast, hides the guide.
            if (e.Button == MouseButtons.Left)
            {
                int panelHeight = 25;
                Rectangle closePanelBtn = new Rectangle(0, panelHeight, panelHeight, panelHeight);
                if (closePanelBtn.Contains(e.Location))
                {
                    HidePicScoreGuid();
                }
            }
        }
        /// <summary>
        /// 隐藏打分提示框
        /// </summary>
        private void HidePicScoreGuid()
        {
            // The guide is hidden and also detached from its parent.
            Toast_scoreGuide.Visible = false;
            if (Toast_scoreGuide.Parent != null)
                Toast_scoreGuide.Parent.Controls.Remove(Toast_scoreGuide);
        }
        /// <summary>
        /// 显示打分提示框
        /// </summary>
        private void PicScoreGuidShow()
        {
            // Only teachers get the guide, and only when QuickToastShowBll reports it is needed;
            // the showing is then recorded for ScoreBtn with the value 2. Other users have it
            // hidden.
            if (mUserType == UserType.teacher)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ScoreBtn))
                {
                    Toast_scoreGuide.Visible = true;
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ScoreBtn, 2);
                }
            }
            else
            {
                HidePicScoreGuid();
            }
        }
        #endregion

        #region 按钮特效事件
        /// <summary>
        /// Hover uses back-image state 1; leaving restores state 0.
        /// </summary>
        private void btn_Score_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Control clickbtn = (Control)sender;
            SetTargetBtnBackImg(clickbtn, 1);
        }
        private void btn_Score_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Control clickbtn = (Control)sender;
            SetTargetBtnBackImg(clickbtn, 0);
        }
        private void btn_Score_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                // Press time and point are stored so MouseMove and MouseUp can tell a click from a
                // drag.
                this.mouseDownTime = DateTime.Now;
                scoreBtnOriginPoint = e.Location;
            }
        }
        private void btn_Score_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            Control clickbtn = sender as Control;
            if (e.Button == MouseButtons.Left)
            {
                // Movement is ignored until clickToMoveSlash milliseconds after the press, so a
                // short click does not shift the button.
                if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < clickToMoveSlash)
                    return;
                // New position = location + cursor - press point, keeping the grab point under the
                // cursor. Example: button at (100,100), pressed at (10,10), cursor now at (30,15)
                // gives (120,105).
                Point newPos = new Point(clickbtn.Location.X + e.X - this.scoreBtnOriginPoint.X, clickbtn.Location.Y + e.Y - this.scoreBtnOriginPoint.Y);
                int minXPos = 0, minYPos = 0;
                // The button is clamped inside the client area, keeping a 25-pixel margin on the
                // right and bottom.
                int maxXPos = this.ClientSize.Width - btn_Score.Width - 25;
                int maxYPos = this.ClientSize.Height - btn_Score.Height - 25;
                if (newPos.X < minXPos) newPos.X = minXPos;
                if (newPos.X > maxXPos) newPos.X = maxXPos;
                if (newPos.Y < minYPos) newPos.Y = minYPos;
                if (newPos.Y > maxYPos) newPos.Y = maxYPos;
                clickbtn.Location = newPos;
            }
        }
        private void btn_Score_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;
            if (e.Button == MouseButtons.Left)
            {
                // A left release within clickTimeSlash milliseconds counts as a click and opens
                // scoring, skipping the snapshot below.
                if (TimeHelper.GetTwoTimeDiffMS(this.mouseDownTime, DateTime.Now) < clickTimeSlash)
                {
                    TeacherScoreFrmShow();
                    return;
                }
            }
            // After a drag, the old background is disposed and replaced with a screen capture of
            // the button's new area.
            if (btn_Score.BackgroundImage != null)
            {
                btn_Score.BackgroundImage.Dispose();
                btn_Score.BackgroundImage = null;
            }
            Bitmap myImage;
            Graphics gp;
            Point pos;
            myImage = new Bitmap(btn_Score.Size.Width, btn_Score.Size.Height);
            gp = Graphics.FromImage(myImage);
            // CopyFromScreen needs screen coordinates, so the location is converted through the
            // button's parent.
            pos = this.btn_Score.Parent.PointToScreen(this.btn_Score.Location);
            gp.CopyFromScreen(pos, new Point(0, 0), myImage.Size);
            btn_Score.BackgroundImage = myImage;
        }
        #endregion

        #region 打分界面的显示以及点击事件
        /// <summary>
        /// 教师打分界面显示
        /// </summary>
        public void TeacherScoreFrmShow()
        {
            // Scoring opens only while the current index has no score; otherwise the call does
            // nothing.
            if (currentScoreIndexMode.hasScore == false)
            {
                FrmScore frm = new FrmScore();
                frm.SetFrmScoreIndex(currentScoreIndexMode);
                // When the dialog reports a value, endTime is set to milliseconds since the
                // lesson's begin time and the model is marked scored. The resolve time is posted
                // before the score, and both are posted for the current index.
                frm.ScoreValDelegateCallBack += (int val) =>
                {
                    currentScoreIndexMode.endTime =(int)TimeHelper.GetTwoTimeDiffMS(Global.CurrentFudaoData.beginTime, DateTime.Now);
                    currentScoreIndexMode.hasScore = true;
                    currentScoreIndexMode.teacherScoreValue = val;
                    _TeacherScoreDateManger.PostCurIndexModelResoleTimeInfo(currentScoreIndexMode.index);
                    _TeacherScoreDateManger.PostCurIndexModelScoreVal(currentScoreIndexMode.index);

                };
                // OK updates the button text with the index, sets back-image state 1 and shows a
                // success toast; any other result restores state 0.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.btn_Score.ShowText = string.Format("第{0}张已打分", currentScoreIndexMode.index);
                    SetTargetBtnBackImg(this.btn_Score, 1);
                    ToastShowControl.ShowToast(ToastType.Success, "打分成功！");
                }
                else
                {
                    SetTargetBtnBackImg(this.btn_Score, 0);
                }
            }
        }
        /// <summary>
        /// 老师打分界面点击事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Score_Click(object sender, EventArgs e)
        {
            // The click handler only logs and hides the guide; the scoring dialog is opened from
            // MouseUp.
            if (sender == null)
                return;
            YxLogger.Info(string.Format("【课堂Info】:点击打分..."));
            if (Toast_scoreGuide.Visible)
            {
                this.Toast_scoreGuide.Visible = false;
            }
        }
        #endregion

        #region 回答触发界面
        /// <summary>
        /// Hiding, disposing and nulling the field lets InitialAnswerSelectedComponent build a
        /// fresh instance next time.
        /// </summary>
        public void DisposeAnsSelectedComp()
        {
            if (ansSelectedComp != null)
            {
                ansSelectedComp.Visible = false;
                ansSelectedComp.Dispose();
                ansSelectedComp = null;
            }
        }

        private void BtnChooseAnswerGuidShow()
        {
            // Students and parents only; the guide starts at its current location, and its showing
            // is recorded for StuAnswerBtn.
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.StuAnswerBtn))
                {
                    Toast_ChooseAnswerGuide.StartShow(Toast_ChooseAnswerGuide.Location);
                    QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.StuAnswerBtn, 2);
                }
            }
        }
        /// <summary>
        /// Any previous instance is disposed first, so only one component exists and handlers are
        /// attached to the new one only.
        /// </summary>
        private void InitialAnswerSelectedComponent()
        {
            DisposeAnsSelectedComp();
            ansSelectedComp = new AnswerSelectedComponent();
            ansSelectedComp.ShowInTaskbar = false;
            ansSelectedComp.BringToFront();
            ansSelectedComp.Visible = false;
            ansSelectedComp.TopMost = true;

            ansSelectedComp.stuSendQuestionAnswerHandleCallBack += ansSelectedComp_stuSendQuestionAnswerHandleCallBack;
            ansSelectedComp.VisibleChanged += new EventHandler(ansSelectedComp_VisibleChanged);
        }

        void ansSelectedComp_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // Every time the component becomes visible it is repositioned and raised above other
            // windows.
            if (ansSelectedComp.Visible == true)
            {
                SetAnsSelectedComponentLocation();
                ansSelectedComp.BringToFront();
                ansSelectedComp.TopMost = true;
            }
        }


        private void SetAnsSelectedComponentLocation()
        {
            if (ansSelectedComp == null)
                return;
            // x keeps 30 pixels from the right edge; y = (Height - 186) / 2 - 80 + 270, so a
            // height of 800 gives 307 - 80 + 270 = 497. A parentless component is a top-level
            // window, so the point is converted to screen coordinates.
            Point pos = new Point(this.Width - ansSelectedComp.Width - 30, (this.Height - 186) / 2 - 80 + 270);
            if (ansSelectedComp.Parent == null)
                pos = this.PointToScreen(pos);

            // visualRect is this control's client area, at its screen position when the component
            // has no parent, otherwise at (0,0).
            Rectangle curRect = new Rectangle();
            curRect.Location = new Point(0, 0);
            if (ansSelectedComp.Parent == null)
                curRect.Location = this.Parent.PointToScreen(this.Location);
            curRect.Size = this.ClientSize;
            ansSelectedComp.visualRect = curRect;

            ansSelectedComp.Location = pos;
            const int guideOffsetX = 62;
            const int guideOffsetY = 15;
            //GifShowGuid的位置
            Toast_ChooseAnswerGuide.Location = new Point(ansSelectedComp.Location.X - guideOffsetX, ansSelectedComp.Location.Y + guideOffsetY);
        }

        /// <summary>
        /// 接收推送的题目信息后相应的处理
        /// </summary>
        /// <param name="sendQuestion"></param>
        public void ReceiveSyncSendQuestionData(SyncSendQuestion sendQuestion)
        {
            // Calls from other threads are re-run on the UI thread, and the original call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ReceiveSyncSendQuestionData(sendQuestion)));
                return;
            }
            //==学生端
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                // Students and parents get the component created on first use; every question
                // updates it.
                if (ansSelectedComp == null)
                    InitialAnswerSelectedComponent();
                ansSelectedComp.SetQuestion(sendQuestion);//设置问题的参数和题目

                // The guide and placement run only on the first question with non-empty options,
                // because isAlreadyIn then stays true.
                if (sendQuestion.options != "")
                {
                    if (isAlreadyIn == false)
                    {
                        BtnChooseAnswerGuidShow();
                        SetAnsSelectedComponentLocation();
                    }
                    isAlreadyIn = true;
                }
            }
            //==老师端
            if (mUserType == UserType.teacher)
            {
                // The teacher gets a modal alert showing the student's and the correct answer;
                // only the wording depends on whether they match.
                if (sendQuestion.IsStuanswersSameWithAnswer == true)
                {
                    string str = string.Format("学生选择的是{0} 答案是{1}，学生作正确，快夸奖学生吧~", sendQuestion.stuanswers, sendQuestion.answers);
                    FrmAlert frm = new FrmAlert(AlertType.Yes, "学生作答结果", str, "", "");
                    frm.SetBtnYesText(string.Format("知道了"));
                    frm.ShowDialog();
                }
                else
                {
                    string str = string.Format("学生选择的是{0} 答案是{1}，学生作答错误，了解孩子错在哪里，并解决孩子问题吧~", sendQuestion.stuanswers, sendQuestion.answers);
                    FrmAlert frm = new FrmAlert(AlertType.Yes, "学生作答结果", str, "", "");
                    frm.SetBtnYesText(string.Format("知道了"));
                    frm.ShowDialog();
                }
            }
        }

        private void ansSelectedComp_stuSendQuestionAnswerHandleCallBack(SyncSendQuestion syncStuSendQuestion)
        {
            // Handles the student's submitted answer; a null answer is ignored, and other threads
            // are marshalled to the UI thread.
            if (syncStuSendQuestion == null)
                return;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ansSelectedComp_stuSendQuestionAnswerHandleCallBack(syncStuSendQuestion)));
                return;
            }
            else
            {
                // The answer is sent through the session's rich media channel, and the answer
                // guide is hidden.
                classSession.RichMedia().SendQuestion(syncStuSendQuestion);
                if (Toast_ChooseAnswerGuide.Visible == true)
                {
                    Toast_ChooseAnswerGuide.Visible = false;
                }
            }
            if (mUserType == UserType.student || mUserType == UserType.parent)
            {
                // A correct answer shows an animated image centered on the parent; a wrong one
                // shows a text toast centered on the screen.
                if (syncStuSendQuestion.IsStuanswersSameWithAnswer == true)
                {
                    Font showFont = new Font("Microsoft YaHei UI", 18, FontStyle.Regular, GraphicsUnit.Pixel);
                    Color showColor = Color.FromArgb(51, 51, 03);

                    Size boarderSize = new Size(245, 255);
                    Size showImgSize = new Size(220, 200);
                    Size showFontSize = new Size(245, 25);

                    Image showImg = Resources.学生666;
                    string showStr = string.Format("");

                    ShadowGif(showImg, showStr, showFont, showColor, pageBackGroundColor, boarderSize, showImgSize, showFontSize, ShowLocation.CenterParent, 2);
                }
                else
                {
                    string str = string.Format("不对哦,问问老师吧~继续加油相信你");
                    Graphics painter = this.CreateGraphics();
                    Font fnt = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                    // The text is measured so the toast can be sized to fit it.
                    SizeF length = painter.MeasureString(str, fnt);

                    ToastShowControl.ShowToast(ToastType.None, str, length, Color.Transparent, Color.FromArgb(119, 135, 149), null, ShowLocation.CenterScreen, 2);
                }
            }
            // The component is raised again after the feedback windows.
            ansSelectedComp.BringToFront();
            ansSelectedComp.TopMost = true;

        }
        #endregion

        /// <summary>
        /// Enables or disables the left toolbar buttons together, then repaints.
        /// </summary>
        private void SetLeftBtnEnable(bool b)
        {
            btnChart.Enabled = b;
            btnUploadImg.Enabled = b;
            btnUpload.Enabled = b;
            btnSelect.Enabled = b;
            btnShieldEye.Enabled = b;
            btnEraser.Enabled = b;
            btnBlack.Enabled = b;
            btnClose.Enabled = b;
            this.Refresh();
        }

        #region 接口回调

        #region 网络通讯回调
        /// <summary>
        /// 教室其他成员加入房间
        /// </summary>
        /// <param name="before">之前是否在房间内</param>
        public void OnClassSessionOtherJoinRoom(bool before)
        {
            // The flag is set on every join. An "already in class" toast lasts 3; a fresh join
            // shows a 5 toast chosen by whether g_startTime is still at or below zero.
            otherReallyCorrectJoinClass = true;
            YxLogger.Info(String.Format("【对方已在课堂】:{0}", before));
            if (before)//当对方已经在课堂中已经在课堂中
            {
                if (Global.utype == UserType.teacher)
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudnetAlreadyInClassroom), 3);
                }
                else
                {
                    ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherAlreadyEnterClassRoom), 3);
                }
            }
            else //当对方不在课堂当中
            {
                // Local mute is reapplied when the other side joins fresh.
                if (mute)
                    classSession.Audio().Mute(true);

                if (Global.utype == UserType.teacher)
                {
                    if (Global.g_startTime <= 0)//还没开始上课
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnteredClassroom), 5);
                    }
                    else
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(TeacherToastText.TextStudentEnterClassroom), 5);
                    }
                }
                else if (Global.utype == UserType.student || Global.utype == UserType.parent)
                {
                    if (Global.g_startTime <= 0)//还没开始上课
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEnteredClassroom), 5);
                    }
                    else
                    {
                        ClassJoinLeaveToast(EnumHelper.GetDescription(StudentToastText.TextTeacherEntered), 5);
                    }
                }
                // The ring plays at most once, and never for QA lessons; dingring is set after
                // either path, so a first callback with before true also prevents it.
                if (!dingring)//如果铃声没有响
                {
                    if (Global.g_lessonType != SchedulingLessonType.QALESSON)
                        Global.PlayClassTipRing(SysSettingBll.Instance.fudaoRingMusicFullPath);
                }
            }
            dingring = true; //响铃
            // The class start time is stamped on the first join that finds it zero; later joins
            // keep it.
            if (Global.g_startTime == 0)
            {
                Global.g_startTime = TimeHelper.ConvertDataTimeToLong(DateTime.Now);
            }
        }

        /// <summary>
        /// Disconnect and reconnect only show a toast and log.
        /// </summary>
        public void OnClassSessionDisconnected()
        {
            ShowToast("网络断开，正在重连... 请稍等");
            YxLogger.Info(String.Format("【ClassSession】连接断开"));
        }

        public void OnClassSessionReconnected()
        {
            ShowToast("网络已经连接上");
            YxLogger.Info(String.Format("【RTM】OnReconnected..."));
        }

        public void OnClassSessionOtherStateChanged(ClientStatus state)
        {

            // Four client statuses map to toasts; any other status shows nothing.
            switch (state)
            {
                case ClientStatus.CLOUD_CLIENT_STATUS_READY:
                    ShowToast(EnumHelper.GetDescription(UserStatusText.TextSix));
                    break;
                case ClientStatus.CLOUD_CLIENT_STATUS_OFFLINE:
                    ShowToast(EnumHelper.GetDescription(UserStatusText.TextSeven));
                    break;
                case ClientStatus.CLOUD_CLIENT_STATUS_KICKED:
                    ShowToast(EnumHelper.GetDescription(UserStatusText.TextEight));
                    break;
                case ClientStatus.CLOUD_CLIENT_STATUS_NONE:
                    ShowToast(EnumHelper.GetDescription(UserStatusText.TextTen));
                    break;
            }
        }

        #endregion

        #region 老师反馈信息回调
        /// <summary>
        /// 接收到动画
        /// </summary>
        /// <param name="gifInfo">包含动画类型和动画地址</param>
        public void OnClassSessionReceiveGif(SyncSendReward gifInfo)
        {
            // The reward is handled before logging.
            ReceivedSyncSendRewardData(gifInfo);
            YxLogger.Info(string.Format("收到动态图:rewardType = {0},url={1}", gifInfo.rewardType, gifInfo.url));
        }

        /// <summary>
        /// 接收到题目
        /// </summary>
        /// <param name="question">包含题目的选项，正确率等</param>
        public void OnClassSessionReceiveQuestion(SyncSendQuestion question)
        {
            // The question is handled before logging.
            ReceiveSyncSendQuestionData(question);//接受推送过来的题目信息(专门用于学生端处理);
            YxLogger.Info(string.Format("【INFO】收到题目,questionId:{0},answers:{1}", question.questionId, question.answers));
        }
        #endregion

        #region 教室功能接口
        /// <summary>
        /// 恢复画板页的内容
        /// </summary>
        /// <param name="sessionId">相应的课堂id</param>
        private void RecoveryDrawBoard(int sessionId)
        {

            // Saved board images for this session live in a folder named by the session id; the
            // highest numbered board_BG file sets the page target.
            string recoverImgDirPath = Path.Combine(SysSettingBll.g_AifudaoBoardImgPath, sessionId.ToString());
            string prefix = "png";
            string middle = "board_BG";
            int originNum = FileHelper.FindMaxNumFile(recoverImgDirPath, prefix, middle);

            // A result of -1 or anything under 5 is raised to 5 pages, so the loop below then runs
            // zero times.
            if (originNum == -1 || originNum < 5)
            {
                 originNum = 5;
            }

            // The alert's only button exits the class.
            recoverFrmAlert = new FrmAlert(AlertType.Yes, "提示", "正在恢复本节课画板的历史内容，请稍等...", "退出课堂", "");
            Thread thr = new Thread(new ThreadStart(() =>
            {
                int addnumpertime = 2;
                int pagetotal = 5;
                // Each pass waits 300 ms, stops if exit was requested, and reports progress as i /
                // originNum; with originNum 11, i = 5, 7, 9 gives 45%, 63% and 81%.
                for (int i = 5; i < originNum; i += addnumpertime)
                {
                    Thread.Sleep(300);
                    if (forceClose == true)
                        return;
                    recoverFrmAlert.UpdateMessgage(string.Format("正在恢复本节课画板的历史内容，请稍等...{0}%", (int)(i / (originNum * 1.0f) * 100)));

                    try
                    {
                        if (whiteBoard != null)
                        {
                            // Pages are created on the UI thread; Invoke waits for completion, so
                            // pagetotal is current before the next pass.
                            whiteBoard.Invoke(new MethodInvoker(() =>
                            {
                                // The step shrinks to the remaining pages but never below 1; with
                                // originNum 10 and pagetotal 9, one page is added.
                                if ((originNum - pagetotal) < addnumpertime) {
                                    addnumpertime = originNum - pagetotal;
                                    if (addnumpertime <= 0) {
                                        addnumpertime = 1;
                                    }
                                }
                                // CreateDrawPage returns the new page total, and that page is made
                                // visible.
                                pagetotal = whiteBoard.CreateDrawPage(addnumpertime);
                                whiteBoard.SetToTargetPageVisible(pagetotal);

                            }));
                        }
                    }
                    catch (Exception e)
                    {
                        YxLogger.Error("【ERROR】DrawBoardMainForm画板添加页创建失败:" + e + e.Message);
                    }
                }
                // The session opens only after the loop ends; an exit during recovery returns
                // earlier, so it never opens.
                classSession.Open();
            }));
            // The close button is hidden, so exiting the class is the only way out.
            recoverFrmAlert.bt_Close_Visible(false);
            recoverFrmAlert.YesHandler += (object obj, EventArgs args) =>
            {
                try
                {
                    // On exit the layer is hidden and the flag is set before the thread is
                    // aborted. The alert is then closed and the class closed; any error is logged.
                    recoverFrmAlert.UpdateMessgage("正在退出，请稍后...");
                    opRecoveryCmd.HideOpaqueLayer(whiteBoard);
                    forceClose = true;
                    thr.Abort();
                    recoverFrmAlert.InvokeClose();
                    CloseClassShow(false);
                }
                catch (Exception e)
                {
                    YxLogger.Error("【ERROR】：退出恢复画板异常." + e + e.Message);
                }
            };
            // The opaque layer blocks the board until sync completes or the user exits; a
            // background thread does not keep the process alive.
            opRecoveryCmd.ShowOpaqueLayer(whiteBoard);
            recoverFrmAlert.TopMost = true;
            recoverFrmAlert.Show();
            thr.IsBackground = true;
            thr.Start();
        }
        /// <summary>
        /// 开始同步远端的画板
        /// </summary>
        public void OnClassSessionSyncStart()
        {
            // Only logs.
            YxLogger.Info(String.Format("【同步远端画板】开始."));
        }
        /// <summary>
        /// 课堂同步完成
        /// </summary>
        public void OnClassSessionSyncCompleted()
        {
            YxLogger.Info(String.Format("【同步画板】完成."));
            // Buttons are re-enabled and the layer removed; if the alert was already disposed, the
            // scroll step is skipped.
            SetLeftBtnEnable(true);
            opRecoveryCmd.HideOpaqueLayer(whiteBoard);
            if (recoverFrmAlert.IsDisposed)
                return;
            recoverFrmAlert.Close();
            // Scrolls so the last page height of content is in view; for example, DrawBottom 3000
            // with a 1000-pixel page scrolls to 2000, and nothing happens when the result is not
            // positive.
            int stuckPageBottom = this.whiteBoard.DrawBottom - this.whiteBoard.RealPageSize.Height;
            if (stuckPageBottom > 0)
                this.whiteBoard.ScrollTo(stuckPageBottom);
        }

        #endregion
        #endregion
    }
}
