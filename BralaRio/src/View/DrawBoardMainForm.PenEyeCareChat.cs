/*
 * Runs the drawing board's left toolbar and the in-class chat window: choosing a pen or the
 * eraser, the eye-care overlay, and the popups that hang beside the toolbar buttons. The click and
 * enter handlers open popups and set the shared selection state (curSeletedPenBtn, selectPenColor,
 * lastPenRecord and the whiteBoard drawing mode). PreFilterMessage sees each mouse move and hides
 * any popup the pointer has left, so the two sides must agree on where each popup is placed. The
 * chat handlers work on the window pair stored in Global.g_chatRoomShadow and
 * Global.g_chatRoomFrm, which SetClassImChatFrm creates and links; the later click, drag and
 * visibility handlers use them directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using YxBase.Log;

using WhiteBoardDll;
using O2S.Components.PDFRender4NET;
using BralaRio;
using System.Web;
using BralaRio.ChatRoom;
using System.Net.Security;
using System.Net.Sockets;
using BralaRio.View;
using static BralaRio.ChatRoom.ChatRoomFrm;
using WMPLib;
using AxWMPLib;
using BralaRio.ValvoLia;
using FenvaTix.Core.Classroom;

namespace BralaRio.View
{
    public partial class DrawBoardMainForm : UserControl, IMessageFilter, ClassSessionListener
    {
        #region 事件处理函数

        #region 画笔相关功能

        /// <summary>
        /// Switches the board to erasing. It shows the unselected pen icon, closes the pen popup,
        /// shows the first-use eraser guide if it is due, and toggles the eraser width popup.
        /// </summary>
        private void btnEraser_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Either guard can refuse the switch while a chart or rotate edit is still open;
            // nothing below runs in that case.
            if (!JudgeChartEditStatusFirst()) return;
            if (!JudgeRotateEditStatusFirst()) return;
            YxBase.Log.YxLogger.Info("【画板Info】:点击橡皮擦...");
            // The pen button goes back to the unselected icon for the current pen colour. Only
            // these four exact Color values match, so any other value leaves the icon as it is.
            if (selectPenColor == Color.Black)
                btnBlack.Image = BralaRio.Properties.Resources.画笔常态黑色;
            else if (selectPenColor == Color.Red)
                btnBlack.Image = BralaRio.Properties.Resources.画笔常态红色;
            else if (selectPenColor == Color.Green)
                btnBlack.Image = BralaRio.Properties.Resources.画笔常态绿色;
            else if (selectPenColor == Color.Blue)
                btnBlack.Image = BralaRio.Properties.Resources.画笔常态蓝色;
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bxpc.ToString());

            // The cast assumes that only Button controls are wired to this handler; any other
            // sender would throw InvalidCastException.
            Button btn = (Button)sender;
            if (frmPenTool.Visible)
            {
                frmPenTool.Visible = false;
                btnSelect.Image = (global::BralaRio.Properties.Resources.selectDefault);
                btnChart.Image = (global::BralaRio.Properties.Resources.nav_icon_tx_default);
            }

            // The guide shows only while the quick-show store says it is due. ShowCertainQuickShow
            // then records that it has been shown.
            if (BralaRio.UtilityHelper.QuickToastShowBll.IsNeedToShow(BralaRio.UtilityHelper.QuickShowEnum.Eraser))
            {
                frmEraserGuide.Location = new System.Drawing.Point(this.flp_LeftTool.Right + 2, btnEraser.Top + this.flp_LeftTool.Top);

                this.frmEraserGuide.Visible = true;
                BralaRio.UtilityHelper.QuickToastShowBll.ShowCertainQuickShow(BralaRio.UtilityHelper.QuickShowEnum.Eraser, 3);
            }
            // The eraser becomes the selected tool, so btnShieldEye_MouseLeave and
            // setLeftPanelStyle leave its highlighted look alone.
            SetTargetBtnBackImg(btn, 1);
            curSeletedPenBtn = btn;

            // The stored eraser width is passed in, so the width picked in the eraser popup
            // carries over between activations.
            whiteBoard.SwitchToEraseState(selectEraserWidth);
            // Stamping a pentagram or an evaluation mark keeps its draw type, so the eraser state
            // does not overwrite that mode.
            if (whiteBoard.CurrentDrawType != DrawOpType.drawPentagram && whiteBoard.CurrentDrawType != DrawOpType.drawEvalution)    //如果不是画五角星和评价符号
            {
                whiteBoard.CurrentDrawType = DrawOpType.erase;
            }
            // A second click on the eraser button closes the popup that the first click opened.
            if (frmEraserTool.Visible)
            {
                frmEraserTool.Visible = false;
            }
            else
            {
                frmEraserTool.Visible = true;
                frmEraserTool.BringToFront();
                // The popup is placed 7 px right of the toolbar and 34 px below the button's top.
                // PreFilterMessage uses the same 34 px offset for its eraser hot zone.
                frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, btn.Location.Y + 34);
            }
            SetFunctionBtnImageToDefault();
            // Widens the eraser button and narrows the pen button, marking the eraser as the
            // active tool.
            this.setLeftPanelStyle(curSeletedPenBtn);
        }

        /// <summary>
        /// 橡皮擦的鼠标移动后显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEraser_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Hovering the eraser closes the chart and pen popups first, so only one tool popup is
            // open beside the toolbar.
            Button btn = (Button)sender;
            if (mChartToolBarFrm.Visible || frmPenTool.Visible)
            {
                mChartToolBarFrm.Visible = false;
                frmPenTool.Visible = false;
                btnChart.Image = (global::BralaRio.Properties.Resources.nav_icon_tx_default);
            }
            SetFunctionBtnImageToDefault();
            // Opens the eraser popup without changing the tool. Only a click calls
            // SwitchToEraseState.
            if (!frmEraserTool.Visible)
            {
                SetFunctionBtnImageToDefault();
                frmEraserTool.Visible = true;
                frmEraserTool.BringToFront();
                frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, btnEraser.Location.Y + 34);
            }
        }

        /// <summary>
        /// Stores the pen colour index. frmPenTool_frmPenSelectCallBack uses 0 for black, 1 for
        /// red, 2 for blue and 3 for green.
        /// </summary>
        private void SetPenFlag(int intFlag)
        {
            penFlag = intFlag;
        }

        /// <summary>
        /// 初始化橡皮擦擦除回放界面
        /// </summary>
        private void initReciveEraserFrm()
        {

            // Covers the board panel with the eraser playback window, using screen coordinates
            // from PointToScreen. Its later coordinates are therefore relative to panelDish.
            frmEraserArea.setFormProperty(PointToScreen(panelDish.Location), panelDish.Width, panelDish.Height);
            frmEraserArea.BringToFront();
            // Owning the window by the parent form keeps it above that form and minimizes it along
            // with it.
            frmEraserArea.Owner = ParentForm;
            frmEraserArea.VisibleChanged += new EventHandler(
                (s, e) =>
                {
                    // Each time something shows the window, its visibility is reset to its own
                    // isVisible flag. A plain Visible = true only sticks when the window itself
                    // agrees.
                    if (!frmEraserArea.Visible)
                    {
                        return;
                    }

                    frmEraserArea.Visible = frmEraserArea.isVisible;
                }
                );
            // Show followed at once by hiding creates the window handle, so later location updates
            // need no first show.
            frmEraserArea.Show();
            frmEraserArea.Visible = false;
        }
        /// <summary>
        /// 回调函数，接收擦除点的相对坐标，根据控件的相对位置，显示绝对位值并画图
        /// </summary>
        /// <param name="pointmeta">传送过来的metadata</param>
        /// <param name="offsetTop">相对距离panelDish的距离</param>

        private void ReciveEraserCallBack(DrawMeta pointmeta, int offsetTop)
        {
            if (frmEraserArea == null)
            {
                return;
            }

            // The eraser outline drawn in the playback window takes the width of the received pen.
            frmEraserArea.setEraserWidth((int)pointmeta.drawPen.Width);//设置橡皮擦显示界面的画笔粗细
            frmEraserArea.BringToFront();
            // Each received point becomes one eraser position, in order. For example, the point
            // (120.7, 300.4) with offsetTop 50 becomes posX 120 and posY 250, because the int cast
            // truncates before the offset is taken away.
            for (int i = 0; i < pointmeta.pointLsit.Count; i++)
            {
                int posY;
                int posX;
                PointF itemPoint = pointmeta.pointLsit[i];
                posY = (int)itemPoint.Y - offsetTop;
                posX = (int)pointmeta.pointLsit[i].X;
                frmEraserArea.setEraserLocation(posX, posY);
            }
        }

        private void frmPenTool_frmPenSelectCallBack(Button btn, float penWidth)
        {
            if (btn == null)
            {
                return;
            }
            // Picking a pen switches the cursor back to the arrow and resets the eraser icon,
            // which ends the erase state set by btnEraser_Click.
            whiteBoard.SetMouseIcon(Cursors.Arrow);
            btnEraser.Image = Properties.Resources.橡皮常态;
            curSeletedPenBtn = btn;
            // The colour comes from the button's Name. A name outside these four keeps the
            // previous selectPenColor and penFlag, but the pen is still rebuilt with the new
            // width.
            if (btn.Name == "BlackPen")
            {
                btnBlack.Image = Properties.Resources.画笔选中黑色;
                selectPenColor = Color.Black;
                SetPenFlag(0);
                YxBase.Log.YxLogger.Info("【画板Info】:点击【黑色】画笔...");
            }
            else if (btn.Name == "RedPen")
            {
                btnBlack.Image = Properties.Resources.画笔选中红色;
                selectPenColor = Color.Red;
                SetPenFlag(1);
                YxBase.Log.YxLogger.Info("【画板Info】:点击【红色】画笔...");
            }
            else if (btn.Name == "BluePen")
            {
                btnBlack.Image = Properties.Resources.画笔选中蓝色;
                selectPenColor = Color.Blue;
                SetPenFlag(2);
                YxBase.Log.YxLogger.Info("【画板Info】:点击【蓝色】画笔...");
            }
            else if (btn.Name == "GreenPen")
            {
                btnBlack.Image = Properties.Resources.画笔选中绿色;
                // Green is built as pure RGB green (0,255,0), not the named Color.Green.
                selectPenColor = Color.FromArgb(0, 255, 0);
                SetPenFlag(3);
                YxBase.Log.YxLogger.Info("【画板Info】:点击【绿色】画笔...");
            }
            YxLogger.Info("【画板Info】:画笔宽度：" + penWidth.ToString());
            // lastPenRecord keeps the current colour and width; the whiteboard is switched to line
            // drawing using exactly those values.
            lastPenRecord = new System.Drawing.Pen(selectPenColor, penWidth);
            whiteBoard.SwitchToDrawLineState(lastPenRecord.Color, lastPenRecord.Width);
            recordPenColor = selectPenColor;
            if (frmPenTool.Visible)
            {
                // Focus moves to the pen button before the popup hides, so keyboard focus does not
                // stay on the hidden popup.
                this.btnBlack.Focus();
                frmPenTool.Visible = false;
            }
            // Whichever swatch was picked, the selected tool ends up as btnBlack, the toolbar pen
            // button. The swatch only set the colour.
            curSeletedPenBtn = btnBlack;
            setLeftPanelStyle(btnBlack);
        }

        /// <summary>
        /// The panel keeps a fixed 78 px width; the active tool's button is widened to 75 px and
        /// the other to 56 px. Any other button leaves both widths unchanged.
        /// </summary>
        private void setLeftPanelStyle(Button btn)
        {
            this.panel_left.Width = 78;
            if (btn == btnEraser)
            {
                btnEraser.Width = 75;
                btnBlack.Width = 56;
            }
            else if (btn == btnBlack)
            {
                btnEraser.Width = 56;
                btnBlack.Width = 75;
            }
        }


        #endregion


        #region 护眼模式
        /// <summary>
        /// Opens the eye-care popup. Teachers get it beside the class settings popup and leave at
        /// once, without changing the selected tool.
        /// </summary>
        private void btnShieldEye_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            YxLogger.Info("【画板Info】:点击护眼模式...");
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bhyms.ToString());
            if (Global.utype == SynerelApi.UserType.teacher)
            {
                this.frmShield.Visible = true;
                // This flag stops PreFilterMessage from hiding classTeacherSetFrm while the
                // teacher's eye-care popup is open next to it.
                this.setClassEyeClassVisible = true;
                this.frmShield.Location = new Point(flp_LeftDown.Right + 7 + this.classTeacherSetFrm.Width, flp_LeftDown.Bottom - classTeacherSetFrm.Height + 70);
                return;
            }
            // For students, curOperateOtherBotton is pointed at the eraser, as the existing note
            // says, before the other popups are closed.
            curOperateOtherBotton = btnEraser;  //把护眼、激活状态设为橡皮擦
            if (frmPenTool.Visible || mChartToolBarFrm.Visible)
            {
                frmPenTool.Visible = false;
                mChartToolBarFrm.Visible = false;
                btnSelect.Image = (global::BralaRio.Properties.Resources.selectDefault);
                btnChart.Image = (global::BralaRio.Properties.Resources.nav_icon_tx_default);
            }
            SetFunctionBtnImageToDefault();
            frmShield.BringToFront();
            // The vertical position stacks the popup above the bottom buttons: the toolbar bottom,
            // minus the popup height, two close-button heights, the course-info button height and
            // 5 px. btnShieldEye_MouseMove and PreFilterMessage use the same formula.
            frmShield.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - frmShield.Height - 2 * this.btnClose.Height - this.btn_CourseExtenInfo.Height - 5);

            frmShield.Visible = true;
            SetTargetBtnBackImg(btnShieldEye, 1);
            if (frmShield.Visible)
            {
                frmShield.Visible = false;
            }
            // Focus goes back to the whiteboard so it keeps getting input after the toolbar click.
            whiteBoard.SetNextFocus();
        }

        private void btnShieldEye_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // e.Location is in the button's client coordinates. A point outside the button's own
            // bounds hides the popup instead of showing it.
            Rectangle btnRectangle = new Rectangle(0, 0, btnShieldEye.Width, btnShieldEye.Height);
            if (!btnRectangle.Contains(e.Location))
            {
                frmShield.Visible = false;
                return;
            }
            frmShield.Visible = true;
            frmShield.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - frmShield.Height - 2 * this.btnClose.Height - this.btn_CourseExtenInfo.Height - 5);
            SetTargetBtnBackImg(btnShieldEye, 1);
        }

        private void btnShieldEye_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            Button target = (Button)sender;
            // The selected tool's button keeps its highlighted background when the pointer leaves
            // it.
            if (target == curSeletedPenBtn)
            {
                return;
            }
            SetTargetBtnBackImg(target, 0);
        }
        #endregion


        /// <summary>
        /// 护眼模式处理事件,传递value
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="val"></param>
        private void frmShield_sheildEyeColorCallBack(ShieldEyeMode mode, float val)
        {
            // Turns the overlay on and applies the chosen mode and value, both taken from the
            // eye-care popup's callback.
            frmShieldEye.Visible = true;
            frmShieldEye.ShowFrmShieldEyeMode(mode, val);
        }
        //改变护眼模式透明度
        private void frmShield_shieldTransparentValueCallBack(float value)
        {
            // Transparency changes are dropped while the overlay form is null.
            if (frmShieldEye == null)
            {
                return;
            }
            frmShieldEye.SetFrmShieldEyeTransparent(value);
        }

        #endregion

        #region IM窗体显示

        private void CloseOrOpenMic(bool flag, object sender, EventArgs e)
        {
            // Reuses the course detail form's mic button handler for the actual toggle, then
            // records the teacher's mute flag and highlights the close-tool button.
            this.mCourseDetaiFrm.btnMic_Click(sender, e);
            this.TeacherSetMicMute = flag;
            SetTargetBtnBackImg(this.btnClose, 1);
        }

        #endregion

        #region PictureBox的控制功能
        void picSetShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A 40 px square in the bottom-right corner of the picture box works as its close
                // button. For a 300 x 200 box that is the rectangle from (260,160), 40 px on each
                // side.
                int cloeweith = 40;
                Rectangle BoxRect = new Rectangle(picSetShow.Width - cloeweith, picSetShow.Height - cloeweith, cloeweith, cloeweith);
                if (BoxRect.Contains(e.Location))
                {
                    HidePicSetShow();
                }
            }
        }
        private void HidePicSetShow()//隐藏控件
        {
            picSetShow.Visible = false;
            // The control is taken out of its parent's Controls, not just hidden, so showing it
            // again means adding it back to a parent.
            if (picSetShow.Parent != null)
            {
                picSetShow.Parent.Controls.Remove(picSetShow);
            }
        }
        #endregion


        /// <summary>
        /// 处理视线在另外一个区域时，另外区域的控制按钮由显示变为隐藏
        /// 如果鼠标位置进入到控制界面区域范围，要有正确的动作
        /// </summary>
        /// <param name="message">鼠标位置移动信息</param>
        public bool PreFilterMessage(ref Message message)
        {
            // Only mouse moves are looked at. Each one is checked against the hot zone of every
            // popup and its button, and a popup is hidden when the pointer is outside both.
            if (message.Msg == 0x200)//0x200是WM_MOUSEMOVE
            {
                if (message.Msg == 0x201 || message.Msg == 769)
                {
                    return false;
                }
                // Control.FromHandle gives null for windows that are not WinForms controls of this
                // process, so moves over such windows are ignored.
                Control Ctr = Control.FromHandle(message.HWnd);//判断这条消息（鼠标位置发生了变化）发生在哪个控件的范围内
                if (Ctr != null)
                {
                    Point MessageMove = Control.MousePosition;

                    int addHeight = 34;
                    int ShiftHeight = 2; //靠左控件标准距离

                    // The form may be closing while the filter is still installed. Reading screen
                    // rectangles from disposed controls would throw, so the filter stops here.
                    if (this.flp_LeftTool.IsDisposed || this.btnBlack.IsDisposed || frmPenTool.IsDisposed || frmEraserTool.IsDisposed)
                    {
                        return false;
                    }

                    #region 处理功能区

                    Rectangle penToolPoint = new Rectangle(this.flp_LeftTool.Right, 0 + addHeight, this.frmPenTool.Width, this.frmPenTool.Height);
                    // Each button's hot zone starts at its screen position and has a fixed 80 x 56
                    // size, whatever the button's real size.
                    Rectangle BlackPen = new Rectangle(new Point(btnBlack.RectangleToScreen(btnBlack.ClientRectangle).Location.X, btnBlack.RectangleToScreen(btnBlack.ClientRectangle).Location.Y), new Size(80, 56));//画笔那个按钮
                    Rectangle EraserChose = new Rectangle(new Point(btnEraser.RectangleToScreen(btnEraser.ClientRectangle).Location.X, btnEraser.RectangleToScreen(btnEraser.ClientRectangle).Location.Y), new Size(80, 56));//橡皮擦那个按钮
                    Rectangle EraserToolPoint = new Rectangle(this.flp_LeftTool.Right, 0 + addHeight + this.btnEraser.Location.Y, this.frmEraserTool.Width, this.frmEraserTool.Height);
                    Rectangle ChartToolPoint = new Rectangle(this.flp_LeftDown.Right + 2, this.flp_LeftDown.Bottom - this.mChartToolBarFrm.Height - 2 * this.btnClose.Height - 8, this.mChartToolBarFrm.Width + ShiftHeight, this.mChartToolBarFrm.Height);
                    // ClassToolPoint and ClassToolPoint1 are the teacher's zones for the eye-care
                    // popup and the settings popup. Either one keeps the eye-care popup open.
                    Rectangle ClassToolPoint = new Rectangle(this.flp_LeftDown.Right + 7 + this.classTeacherSetFrm.Width, this.flp_LeftDown.Bottom - classTeacherSetFrm.Height + 107, this.frmShield.Width + ShiftHeight + 2, this.frmShield.Height + 5);
                    Rectangle ClassToolPoint1 = new Rectangle(this.flp_LeftDown.Right + 7, this.flp_LeftDown.Bottom - classTeacherSetFrm.Height + 110, this.classTeacherSetFrm.Width + ShiftHeight + 3, 73);
                    Rectangle ChartChose = new Rectangle(new Point(btnChart.RectangleToScreen(btnChart.ClientRectangle).Location.X, btnChart.RectangleToScreen(btnChart.ClientRectangle).Location.Y), new Size(80, 56));//显示图形那个按钮
                    Rectangle SeleteToolPoint = new Rectangle(new Point(btnSelect.RectangleToScreen(btnSelect.ClientRectangle).Location.X, btnSelect.RectangleToScreen(btnSelect.ClientRectangle).Location.Y), new Size(80, 56));//那个选择图形的的按钮
                    Rectangle mToolboxItemSeletecdDrawSelectFrmShow = new Rectangle(this.flp_LeftDown.Right + 2, SeleteToolPoint.Y - this.mToolboxItemSeletecdDrawSelectFrm.Height / 2 + 10, this.mToolboxItemSeletecdDrawSelectFrm.Width + ShiftHeight, this.mToolboxItemSeletecdDrawSelectFrm.Height);//选择图形那个按钮的弹出框
                    Rectangle ShieldEye = new Rectangle(new Point(btnShieldEye.RectangleToScreen(btnShieldEye.ClientRectangle).Location.X, btnShieldEye.RectangleToScreen(btnShieldEye.ClientRectangle).Location.Y), new Size(80, 56));//护眼那个按钮
                    Rectangle ShieldEyeShow = new Rectangle(this.flp_LeftDown.Right + 2, ShieldEye.Y - btnShieldEye.Height / 2 + 5, this.frmShield.Width + ShiftHeight, this.frmShield.Height);//护眼展示框矩形范围
                    Rectangle CourseDetail = new Rectangle(new Point(btn_CourseExtenInfo.RectangleToScreen(btn_CourseExtenInfo.ClientRectangle).Location.X, btn_CourseExtenInfo.RectangleToScreen(btn_CourseExtenInfo.ClientRectangle).Location.Y), new Size(80, 56));
                    Rectangle CourseDetailToolInfo = new Rectangle(this.flp_LeftDown.Right + 2, CourseDetail.Y - this.mCourseDetaiFrm.Height + this.btn_CourseExtenInfo.Height + 25, this.mCourseDetaiFrm.Width + ShiftHeight, this.mCourseDetaiFrm.Height);
                    Rectangle ClassTool = new Rectangle(new Point(btnClose.RectangleToScreen(btnClose.ClientRectangle).Location.X, btnClose.RectangleToScreen(btnClose.ClientRectangle).Location.Y), new Size(80, 56));
                    Rectangle ClassToolShowCloseTeachTool = new Rectangle(flp_LeftDown.Right + 7, flp_LeftDown.Bottom - this.classTeacherSetFrm.Height + 25, this.classTeacherSetFrm.Width + ShiftHeight + 3, classTeacherSetFrm.Height + 5);

                    // Hovering never opens a closed popup here, because the false branch leaves it
                    // hidden. An open popup inside its zone is only placed again so it stays
                    // beside its button.
                    if (penToolPoint.Contains(MessageMove) || BlackPen.Contains(MessageMove))
                    {
                        if (this.frmPenTool.Visible == false)
                        {
                            this.frmPenTool.Visible = false;
                        }
                        else
                        {
                            this.frmPenTool.Visible = true;
                            this.frmPenTool.Location = new Point(flp_LeftTool.Right + 7, 0 + addHeight + this.btnBlack.Location.Y);
                        }
                    }
                    else if (this.frmPenTool.Visible)
                    {
                        // Leaving both the pen button and its popup zone closes the pen popup on
                        // the next mouse move.
                        this.frmPenTool.Visible = false;  //只有发现比较明显的陌生位置才设置不显示，防止隔段距离就设置一次不显示
                    }


                    ///处理移动橡皮擦弹出显示
                    if (EraserChose.Contains(MessageMove) || EraserToolPoint.Contains(MessageMove))
                    {
                        if (this.frmEraserTool.Visible == false)
                        {
                            this.frmEraserTool.Visible = false;
                        }
                        else
                        {
                            this.frmEraserTool.Visible = true;
                            this.frmEraserTool.Location = new Point(flp_LeftTool.Right + 7, 0 + addHeight + this.btnEraser.Top);
                        }
                    }
                    else if (this.frmEraserTool.Visible)
                    {
                        this.frmEraserTool.Visible = false;  //只有发现比较明显的陌生位置才设置不显示，防止隔段距离就设置一次不显示
                    }


                    if (ChartChose.Contains(MessageMove) || ChartToolPoint.Contains(MessageMove))
                    {
                        ///处理画图控件显示
                        if (this.mChartToolBarFrm.Visible == false)
                        {
                            this.mChartToolBarFrm.Visible = false;
                        }
                        else
                        {
                            this.mChartToolBarFrm.Visible = true;
                            // Hiding the chart popup also resets the chart button icon. Otherwise
                            // it would stay in its active state after the popup closes.
                            this.mChartToolBarFrm.Location = new Point(1, 0 + this.flp_LeftDown.Bottom - this.mChartToolBarFrm.Height - 3 * this.btnClose.Height);
                        }
                    }
                    else if (this.mChartToolBarFrm.Visible)
                    {
                        this.mChartToolBarFrm.Visible = false;  //只有发现比较明显的陌生位置才设置不显示，防止隔段距离就设置一次不显示
                        btnChart.Image = (global::BralaRio.Properties.Resources.nav_icon_tx_default);
                    }
                    //处理画图矩形选择图片的显示
                    if (SeleteToolPoint.Contains(MessageMove) || mToolboxItemSeletecdDrawSelectFrmShow.Contains(MessageMove))
                    {
                        ///处理画图控件显示
                        if (this.mToolboxItemSeletecdDrawSelectFrm.Visible == false)
                        {
                            this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;
                        }
                        else
                        {
                            this.mToolboxItemSeletecdDrawSelectFrm.Visible = true;
                            this.mToolboxItemSeletecdDrawSelectFrm.Location = new Point(1, 0 + this.flp_LeftDown.Bottom - this.mToolboxItemSeletecdDrawSelectFrm.Height - 4 * this.btnClose.Height);
                        }
                    }
                    else if (this.mToolboxItemSeletecdDrawSelectFrm.Visible)
                    {
                        this.mToolboxItemSeletecdDrawSelectFrm.Visible = false;  //只有发现比较明显的陌生位置才设置不显示，防止隔段距离就设置一次不显示
                        btnSelect.Image = (global::BralaRio.Properties.Resources.selectDefault);
                    }
                    //处理护眼控件显示
                    if (Global.utype == SynerelApi.UserType.teacher)
                    {
                        if (ClassToolPoint.Contains(MessageMove) || ClassToolPoint1.Contains(MessageMove))
                        {
                            if (this.frmShield.Visible == false)
                            {
                                this.frmShield.Visible = false;
                            }
                            else
                            {
                                this.frmShield.Visible = true;
                                this.frmShield.Location = new Point(flp_LeftDown.Right + 7 + this.classTeacherSetFrm.Width, flp_LeftDown.Bottom - this.classTeacherSetFrm.Height + 70);
                            }
                        }
                        else if (frmShield.Visible)
                        {
                            this.frmShield.Visible = false;
                            // Leaving the teacher's eye-care zones clears the flag. Then the last
                            // block below can hide classTeacherSetFrm again.
                            this.setClassEyeClassVisible = false;
                        }
                    }
                    else
                    {
                        if (ShieldEyeShow.Contains(MessageMove) || ShieldEye.Contains(MessageMove))
                        {
                            ///显示护眼界面
                            if (this.frmShield.Visible == false)
                            {
                                this.frmShield.Visible = false;
                            }
                            else
                            {
                                this.frmShield.Visible = true;
                                this.frmShield.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - frmShield.Height - 2 * this.btnClose.Height - this.btn_CourseExtenInfo.Height - 5);
                                SetTargetBtnBackImg(btnShieldEye, 1);
                            }
                        }
                        else if (this.frmShield.Visible)
                        {
                            this.frmShield.Visible = false;  //只有发现比较明显的陌生位置才设置不显示，防止隔段距离就设置一次不显示
                            SetTargetBtnBackImg(btnShieldEye, 0);
                        }
                    }

                    //处理课堂拓展控件显示
                    if (CourseDetailToolInfo.Contains(MessageMove) || CourseDetail.Contains(MessageMove))
                    {
                        if (this.mCourseDetaiFrm.Visible == false)
                        {
                            this.mCourseDetaiFrm.Visible = false;
                        }
                        else
                        {
                            // Location is set before Visible, so the course detail popup does not
                            // flash at its old position.
                            this.mCourseDetaiFrm.Location = new Point(flp_LeftDown.Right + 2, flp_LeftDown.Bottom - this.mCourseDetaiFrm.Height - this.btnClose.Height);
                            this.mCourseDetaiFrm.Visible = true;
                            this.SetTargetBtnBackImg(this.btn_CourseExtenInfo, 1);
                        }
                    }
                    else if (this.mCourseDetaiFrm.Visible)
                    {
                        this.mCourseDetaiFrm.Visible = false;
                        this.SetTargetBtnBackImg(this.btn_CourseExtenInfo, 0);
                    }

                    //处理关闭练习控件显示
                    if (ClassTool.Contains(MessageMove) || ClassToolShowCloseTeachTool.Contains(MessageMove))
                    {
                        if (this.classTeacherSetFrm.Visible == false)
                        {
                            this.classTeacherSetFrm.Visible = false;
                        }
                        else
                        {
                            this.classTeacherSetFrm.Visible = true;
                            this.classTeacherSetFrm.Location = new Point(flp_LeftDown.Right + 7, flp_LeftDown.Bottom - this.classTeacherSetFrm.Height + 25);
                            SetTargetBtnBackImg(btnClose, 1);
                        }
                    }
                    else if (!this.setClassEyeClassVisible)
                    {
                        this.classTeacherSetFrm.Visible = false;//这里才是真正的让 显示按钮消失
                        SetTargetBtnBackImg(btnClose, 0);
                    }
                    #endregion
                }
            }
            // Returns false for every message, so each message still reaches its target control;
            // the filter only watches.
            return false;
        }

        /// <summary>
        /// 忽略背景擦除消息（WM_ERASEBKGND），减少闪烁
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Skipping background erase (0x14) leaves the board's painting as the only drawing
            // step, which cuts flicker on resize and redraw.
            if (m.Msg == 0x14)
            {
                return;
            }
            base.WndProc(ref m);
        }

        #region 处理互动教学IM消息相关

        private void SetClassImChatFrm()
        {

            try
            {
                //对方需要发送课堂消息的账号设置
                account = Global.g_peerUserName;

                // Without a peer the chat cannot be set up, so the user sees a warning toast and
                // the IM entry panel is hidden.
                if (account == "" || account == null)
                {
                    ToastShowControl.ShowToast(ToastType.Warning, "获取课堂消息联系人信息失败", null, ShowLocation.CenterParent, 2);
                    panelIM.Visible = false;
                    return;
                }
                // The shadow and chat forms are created once and kept in Global. Later calls reuse
                // them.
                if (Global.g_chatRoomShadow == null)
                {
                    Global.g_chatRoomShadow = new ChatRoomShadow();
                }
                if (Global.g_chatRoomFrm == null)
                {
                    Global.g_chatRoomFrm = new ChatRoomFrm(account);
                    // The in-class chat goes out over the gate connection (IM).
                    Global.g_chatRoomFrm.SetSendMsgHandler(BralaRio.SelteToCmd.SocketChannelManager.Instance.SendMsgDirectly);
                    // Removing the handler before adding it keeps exactly one ImRelogin
                    // subscription.
                    Global.g_chatRoomFrm.IMReloginEvent -= ImRelogin;
                    Global.g_chatRoomFrm.IMReloginEvent += ImRelogin;
                }
                else
                {
                    // On a later class the existing chat window reloads the history for the
                    // current peer on a background thread, so the UI thread does not block.
                    BackgroundWorker backgroup = new BackgroundWorker();
                    backgroup.DoWork += new DoWorkEventHandler(
                        (s, r) =>
                            {
                                Global.g_chatRoomFrm.reLoadHistoryMessages(account);
                            }
                        );
                    backgroup.RunWorkerAsync();
                }
                // Both windows start at the same point; the drag and click handlers keep them
                // together from then on.
                Global.g_chatRoomFrm.Location = new Point(100, 100);
                Global.g_chatRoomShadow.Location = new Point(100, 100);

                Global.g_chatRoomShadow.BringToFront();

                Global.g_chatRoomShadow.MouseDown += this.chatRoomShadow_MouseDown;
                Global.g_chatRoomShadow.MouseMove += this.chatRoomShadow_MouseMove;
                Global.g_chatRoomShadow.MouseUp += this.chatRoomShadow_MouseUp;
                Global.g_chatRoomShadow.VisibleChanged += new EventHandler(ChatRoomShadow_VisibleChanged);
                // The shadow passes wheel and click input on to the chat form's text box handlers,
                // so scrolling and clicking over the shadow reach the chat.
                Global.g_chatRoomShadow.transferMouseWheelEventCallback += new ChatRoomShadow.transferMouseWheelEventHandler(Global.g_chatRoomFrm.textBoxMouseWheelEventCallback);
                Global.g_chatRoomShadow.transferMouseClickEventCallback += new ChatRoomShadow.transferMouseClickEventHandler(Global.g_chatRoomFrm.textBoxMouseDownEventCallback);
                // Owning the chat form by the shadow keeps it above the shadow.
                // ChatRoomShadow_VisibleChanged then mirrors the shadow's visibility onto it.
                Global.g_chatRoomFrm.Owner = Global.g_chatRoomShadow;

            }
            catch (Exception e)
            {
                // Any failure during setup is only logged; the class goes on without the chat
                // window.
                YxLogger.Error(string.Format("【ERROR】SetClassImChatFrm,{0}" + e.Message, e));
            }
        }

        public void setIMButtonPosition()
        {
            Rectangle PraiseRectangle = new Rectangle(0, 0, 26, 26);
            Rectangle ScoreRectangle = new Rectangle(0, 0, 26, 26);
            int Praisewitch = this.btn_Praise.Height;
            int PraiseRimg = PraiseRectangle.Height;
            // Each button's x is derived from btnAddRes's right edge minus the IM panel width.
            // With Height 1000, (1000 - 186) / 2 - 80 gives 327 for the panel, so praise and
            // thanks sit at y 387 and score at y 597.
            this.btn_Praise.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - this.panelIM.Width - 15 - 7, (this.Height - 186) / 2 - 80 + 60);
            // Each guide toast sits just left of its button, so its right edge touches the button.
            this.Toast_PraiseGuide.Location = new Point(this.btn_Praise.Location.X - this.Toast_PraiseGuide.Width, this.btn_Praise.Location.Y - 10);

            this.btn_Thanks.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - this.panelIM.Width - 15 - 7, (this.Height - 186) / 2 - 80 + 60);
            this.Toast_ThanksGuide.Location = new Point(this.btn_Thanks.Location.X - this.Toast_ThanksGuide.Width, this.btn_Thanks.Location.Y - 10);

            int Scorewitch = this.btn_Score.Height;
            int ScoreRimg = ScoreRectangle.Height;
            this.btn_Score.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - this.panelIM.Width - 30, (this.Height - 186) / 2 - 80 + 270);
            this.Toast_scoreGuide.Location = new Point(this.btn_Score.Location.X - this.Toast_scoreGuide.Width, this.btn_Score.Location.Y);

            this.SetAnsSelectedComponentLocation();
            if (this.panelIM != null)
            {
                this.panelIM.Location = new Point(btnAddRes.Location.X + btnAddRes.Width - this.panelIM.Width - 15, (this.Height - 186) / 2 - 80);
            }
            if (Global.utype != SynerelApi.UserType.teacher)  //学生不显示添加资源
            {
                // Moving the button 1000 px to the right puts it off-screen for students, while
                // its Location stays usable as the anchor above.
                btnAddRes.Location = new Point(btnAddRes.Location.X + 1000, btnAddRes.Location.Y);  //不能用隐藏因为要取得它的位置
            }
        }
        private void btn_IMForm_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            YxLogger.Info("【课堂Info】:点击IM消息...");
            // Opens the chat 300 px in from the board's right and bottom edges. Both windows move,
            // because the shadow owns the chat form and input goes through it.
            Global.g_chatRoomFrm.Location = new Point(this.Width - 300, this.Height - 300);
            Global.g_chatRoomShadow.Location = new Point(this.Width - 300, this.Height - 300);
            if (Global.g_chatRoomShadow != null && !Global.g_chatRoomShadow.Visible)
            {
                // Showing the shadow also shows the chat form, through
                // ChatRoomShadow_VisibleChanged.
                Global.g_chatRoomShadow.Visible = true;

                this.btn_IMForm.Image = (global::BralaRio.Properties.Resources.课堂消息);  //去掉来电动画

            }
        }
        /// <summary>
        /// 聊天框窗体移动，两个按钮移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chatRoomShadow_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Drag start: the window origin and the screen cursor are stored here.
                // chatRoomShadow_MouseMove works out the new position from these two values.
                this.startLocation = Global.g_chatRoomShadow.Location;
                this.MouseLocation = Control.MousePosition;
                this.MouseDownNomal = true;
            }
        }
        private void chatRoomShadow_MouseMove(Object sender, MouseEventArgs e)
        {
            Int32 ShiftWidth = 0;
            Int32 ShiftHeight = 0;
            if (this.MouseDownNomal == true)
            {
                // The offset is start cursor minus current cursor, taken away from the start
                // origin. For example, origin (500,300), pressed at (600,400) and now at (650,380)
                // gives shifts -50 and 20, so the window moves to (550,280).
                Point pos = Control.MousePosition;
                ShiftWidth = this.MouseLocation.X - pos.X;
                ShiftHeight = this.MouseLocation.Y - pos.Y;
                int width;
                int height;
                Rectangle screenArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                width = screenArea.Width;
                height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                int xloc = this.startLocation.X - ShiftWidth;
                int yloc = this.startLocation.Y - ShiftHeight;
                // The position is held inside the primary screen's work area: x between 80 and
                // width - 320, y between 40 and height - 300. On a 1920 x 1040 work area that is x
                // 80 to 1600 and y 40 to 740.
                if (xloc >= width - 320)
                {
                    xloc = width - 320;
                }
                if (yloc >= height - 300)
                {
                    yloc = height - 300;
                }
                if (xloc <= 80)
                {
                    xloc = 80;
                }
                if (yloc <= 40)
                {
                    yloc = 40;
                }
                // Both windows move together so the chat form stays over its shadow.
                Global.g_chatRoomFrm.Location = new Point(xloc, yloc);
                Global.g_chatRoomShadow.Location = new Point(xloc, yloc);

            }
        }
        private void chatRoomShadow_MouseUp(object sender, MouseEventArgs e)
        {
            // Dragging ends on release; later moves no longer move the window.
            this.MouseDownNomal = false;
        }
        private void ChatRoomShadow_VisibleChanged(object sender, EventArgs e)
        {
            if (Global.g_chatRoomShadow.Visible)
            {
                Global.g_chatRoomFrm.Visible = true;
            }
            else
            {
                // When the chat closes, the IM entry panel appears again so the user can reopen
                // it.
                Global.g_chatRoomFrm.Visible = false;
                panelIM.Visible = true;
            }
        }
        #endregion

        #region 处理互动教学 IM 窗体接收到新消息及IM重登相关问题
        /// <summary>
        /// 收到新的消息
        /// </summary>
        /// <param name="msgitem">消息体</param>
        public void drawBoardReciveNewMsg(Im.MsgItem msgitem)
        {
            // Messages from anyone other than the current peer are ignored and do not change the
            // icon.
            if (msgitem.Sender.ToString() != account)
            {
                return;  //如果不是对方发送的消息则不用来电
            }
            // The incoming-message icon stays until btn_IMForm_Click puts back the plain one.
            this.btn_IMForm.Image = (global::BralaRio.Properties.Resources.课堂消息来电);

        }

        /// <summary>
        /// im重新登陆
        /// </summary>
        private void ImRelogin()
        {
            //先关闭上课状态
            CloseClassShow(false);

            if (KickOutNewDrwaBoardMainFormHandler != null)
            {
                KickOutNewDrwaBoardMainFormHandler();
            }
        }
        #endregion
        #region 处理横木通知窗口

        private void SetClassToast()
        {
            // Owner chain ParentForm to shadow to toast: the toast stays above its shadow, which
            // stays above the main form, and all three minimize together.
            classToastShadow.Owner = ParentForm;
            classToastFrm.Owner = classToastShadow;
            classToastShadow.VisibleChanged += new EventHandler(classToastShadow_VisibleChanged);
            classToastShadow.BringToFront();
            // The toast form reports its own visibility changes through setClassToastVisible, and
            // the shadow's changes go to classToastShadow_VisibleChanged.
            classToastFrm.classToastFrmVisible += new ClassToastFrm.ClassToastFrmVisible(setClassToastVisible);
        }
        #endregion
    }
}
