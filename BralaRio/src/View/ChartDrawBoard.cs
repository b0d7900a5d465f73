/*
 * A Windows Forms control that lets the user place geometric shapes over an image, edit them with
 * the mouse, and then render them into a bitmap that is handed to a subscriber. The host calls
 * ResetBckImg to set the background and its offset in the lesson board, and ResetCutImg to bind
 * drawGraphics to the image the shapes are later drawn into. Shapes are created by the toolbar
 * buttons or by AddMetaAccordingToChartStyle, pass through AddNewMeta, and are placed by
 * GetNextMetaCenter. The mouse handlers share opType, startClickPoint, isClickAndMove and each
 * shape's edit flag to move, scale, rotate or delete the edited shape. On send, cbt_ok_Click draws
 * every shape into drawGraphics, captures the area they cover, raises ChartFinishedCallBack and
 * leaves edit; when a background is present, this relies on ResetCutImg having bound drawGraphics
 * first.
 */
using CCWin.SkinControl;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WhiteBoardDll;
using BralaRio.Properties;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
	/// <summary>
	/// Shapes live in metaList in paint order. The methods here hand the edit flag from one shape
	/// to another, so CurEditMeta finds the one shape that receives mouse edits.
	/// </summary>
	public class ChartDrawBoard : UserControl
	{
		/// <summary>
		/// Raised only from cbt_ok_Click. Without a subscriber, send still draws and captures the
		/// shapes, but the board stays in edit and the bitmap is kept.
		/// </summary>
		public event ChartDrawBoard.ChartFinishedHandle ChartFinishedCallBack;

		/// <summary>
		/// LeaveEdit invokes this with a null sender and null args. When it is unset, LeaveEdit
		/// does nothing at all.
		/// </summary>
		public EventHandler LeaveEditStatusHandler;

		public ChartDrawBoard()
		{
			this.InitializeComponent();
			// Double buffering keeps repaints on every mouse move from flickering.
			base.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			this.metaList = new List<ChartMeta>();
			// Maps each handle position to its icon; the map is passed to every DrawChart call so
			// shapes can draw their handles.
			this.opTypeImageDic = new Dictionary<ChartButtonPointType, Image>();
			this.opTypeImageDic.Add(ChartButtonPointType.RightAndBottom, Resources.connectclass_icon_db);
			this.opTypeImageDic.Add(ChartButtonPointType.RightAndTop, Resources.connectclass_icon_delete);
			this.opTypeImageDic.Add(ChartButtonPointType.LeftAndBottom, Resources.connectclass_icon_xz);
			this.opTypeImageDic.Add(ChartButtonPointType.MidAndBottom, Resources.connectclass_icon_zx);
			this.opTypeImageDic.Add(ChartButtonPointType.MidAndRight, Resources.connectclass_icon_hx);
			// The toast stays hidden until AddNewMeta decides to show it on the first add.
			this.toastSend.Visible = false;
			this.IsFirstAddMeta = true;
		}

		/// <summary>
		/// Disposes the previous image meta and background before taking imgmeta, whose srcImg
		/// becomes the background; imgmeta must not be null.
		/// </summary>
		public void ResetBckImg(InsertImageMeta imgmeta, bool clearall = false)
		{
			if (this.curImageMeta != null)
			{
				this.curImageMeta.Dispose();
			}
			if (base.BackgroundImage != null)
			{
				base.BackgroundImage.Dispose();
				base.BackgroundImage = null;
			}
			this.curImageMeta = imgmeta;
			// curOffset records where the image sits in the lesson board so the capture can be
			// placed back there.
			this.curOffset = this.curImageMeta.targetRect.Location;
			// The background and imgmeta.srcImg are the same Image object, so disposing the
			// background in LeaveEdit or in a later ResetBckImg also disposes that image.
			base.BackgroundImage = imgmeta.srcImg;
			// Drops all shapes and re-arms the first-add toast.
			if (clearall)
			{
				this.metaList = new List<ChartMeta>();
				this.IsFirstAddMeta = true;
			}
		}

		/// <summary>
		/// Swaps in the image that the final render draws onto, disposing the previous cut meta
		/// first.
		/// </summary>
		public void ResetCutImg(InsertImageMeta imgmeta)
		{
			if (this.curCutImageMeta != null)
			{
				this.curCutImageMeta.Dispose();
			}
			if (imgmeta != null)
			{
				this.curCutImageMeta = imgmeta;
			}
			// drawGraphics now draws onto this image, which cbt_ok_Click later renders the shapes
			// into and captures from; imgmeta must not be null.
			this.drawGraphics = Graphics.FromImage(imgmeta.srcImg);
			this.drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
		}

		/// <summary>
		/// Coodinate, SemiCircle and Round get their own shape types; every other style, Line and
		/// Dashed included, becomes a MultiSidesChartMeta. Unlike btnLine_Click, a Line created
		/// here is placed by GetNextMetaCenter rather than at the control centre.
		/// </summary>
		public void AddMetaAccordingToChartStyle(ChartStyle cs, Color chartcolor)
		{
			ChartMeta chartMeta = null;
			ChartStyle chartStyle = cs;
			ChartMeta chartMeta2;
			switch (chartStyle)
			{
			case ChartStyle.Coodinate:
				chartMeta2 = new CoordinateChartMeta(this.GetNextMetaCenter());
				break;
			case ChartStyle.SemiCircle:
				chartMeta2 = new SemicircleChartMeta(this.GetNextMetaCenter());
				break;
			case ChartStyle.Round:
				chartMeta2 = new CircleChartMeta(this.GetNextMetaCenter());
				break;
			default:
				chartMeta2 = new MultiSidesChartMeta(cs, this.GetNextMetaCenter());
				break;
			}
			chartMeta = chartMeta2;
			if (chartMeta != null)
			{
				// Must be set before AddNewMeta, which reads it to decide whether to resize.
				chartMeta.mChatStyle = cs;
				this.AddNewMeta(chartMeta);
				base.Invalidate();
			}
		}

		private void cbt_cancel_Click(object sender, EventArgs e)
		{
			// A null sender is ignored, so only real clicks act.
			if (sender == null)
			{
				return;
			}
			// The log and statistics entry are written before the confirmation dialog, so they are
			// recorded even when the user chooses to stay.
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击退出...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Btc.ToString(), false);
			// Leaves edit only when the dialog returns OK.
			if (new FrmAlert(AlertType.YesOrNo, "提示", "退出发送图形?", "退出", "取消").ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.LeaveEdit();
		}

		private void cbt_ok_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击发送...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bfs.ToString(), false);
			// With no background the shapes are drawn onto a fresh white bitmap the size of the
			// control, and its offset into the lesson board is zero.
			if (base.BackgroundImage == null)
			{
				Bitmap backgroundImage = new Bitmap(base.Width, base.Height);
				this.drawGraphics = Graphics.FromImage(backgroundImage);
				this.drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
				this.drawGraphics.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, base.Width, base.Height));
				base.BackgroundImage = backgroundImage;
				this.curOffset = new Point(0, 0);
			}
			// Collects every vertex of every shape; their bounds decide which area of the image is
			// captured.
			List<PointF> list = new List<PointF>();
			foreach (ChartMeta chartMeta in this.metaList)
			{
				// Every shape is drawn in its non-edit state onto drawGraphics before the capture.
				chartMeta.isEdit = false;
				chartMeta.DrawChart(this.drawGraphics, this.opTypeImageDic);
				list.AddRange(chartMeta.GetPoints(null));
			}
			RectangleF pointsRect = PointAndRectHelper.getPointsRect(list);
			// Rounds each of X, Y, Width and Height; e.g. (10.4,20.6,99.7,50.2) becomes
			// (10,21,100,50), which is then clamped in place to lie inside the background image.
			Rectangle rectAccordCntPoints = Rectangle.Round(pointsRect);
			ImageHelper.setRectInsideImage(ref rectAccordCntPoints, base.BackgroundImage);
			Bitmap bitmap;
			// Prefers the cut image that ResetCutImg bound drawGraphics to; otherwise the capture
			// falls back to the background and the case is logged as an error.
			if (this.curCutImageMeta != null && this.curCutImageMeta.srcImg != null)
			{
				bitmap = ImageHelper.CaptureImage(this.curCutImageMeta.srcImg, rectAccordCntPoints);
			}
			else
			{
				bitmap = ImageHelper.CaptureImage(base.BackgroundImage, rectAccordCntPoints);
				YxBase.Log.YxLogger.Error("【ERROR】:快捷图形发送异常");
			}
			InsertImageMeta insertImageMeta = new InsertImageMeta();
			insertImageMeta.srcImg = bitmap;
			// The position, type and scale settings are the same for every send; only the bitmap
			// and targetRect vary.
			insertImageMeta.positionType = InsertImagePositionType.IMAGE_POSITION_CENTER;
			insertImageMeta.pointyType = PointYType.Yzhihh;
			insertImageMeta.scaleX = 0.0;
			insertImageMeta.scaleY = 0.0;
			insertImageMeta.imgType = InsertImageType.Yjiuhgt;
			// Translates the capture rectangle from board coordinates back into the lesson board
			// by adding curOffset; e.g. offset (100,40) and capture (20,30,200,150) give target
			// (120,70,200,150).
			insertImageMeta.targetRect = new Rectangle(this.curOffset.X + rectAccordCntPoints.X, this.curOffset.Y + rectAccordCntPoints.Y, rectAccordCntPoints.Width, rectAccordCntPoints.Height);
			insertImageMeta.imgShowType = SyncImageShowType.SHOW_HUGE_TYPE;
			if (this.ChartFinishedCallBack != null)
			{
				// The captured bitmap is disposed as soon as this callback returns, so a handler
				// must copy or finish with it before returning.
				this.ChartFinishedCallBack(insertImageMeta);
				bitmap.Dispose();
				this.LeaveEdit();
			}
		}

		/// <summary>
		/// Acts only when a handler is subscribed; the board is hidden only if a background image
		/// was present, and the shapes are not cleared.
		/// </summary>
		public void LeaveEdit()
		{
			if (this.LeaveEditStatusHandler != null)
			{
				this.LeaveEditStatusHandler(null, null);
				if (base.BackgroundImage != null)
				{
					base.BackgroundImage.Dispose();
					base.BackgroundImage = null;
					this.Visible = false;
				}
			}
		}

		/// <summary>
		/// The base class paints the background image; shapes are then drawn in list order, so
		/// later shapes cover earlier ones, each with its handle icons when in edit.
		/// </summary>
		private void ChartDrawBoard_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			foreach (ChartMeta chartMeta in this.metaList)
			{
				chartMeta.DrawChart(e.Graphics, this.opTypeImageDic);
			}
		}

		private void ChartDrawBoard_MouseDown(object sender, MouseEventArgs e)
		{
			// The cursor set in MouseMove tells whether the press landed on a handle or inside the
			// edited shape; only then does a drag start.
			if (e.Button == MouseButtons.Left && base.Cursor != Cursors.Default)
			{
				this.isClickAndMove = true;
				this.startClickPoint = e.Location;
				ChartMeta curEditMeta = this.CurEditMeta;
				if (curEditMeta == null)
				{
					return;
				}
				// Records which handle, if any, was pressed; MouseMove reads opType on every step
				// of the drag until MouseUp clears it.
				this.opType = curEditMeta.GetOpType(e.Location);
				// Closed deletes the edited shape and resets the cursor.
				if (this.opType == ChartOperateType.Closed)
				{
					this.RemoveMeta(curEditMeta);
					base.Invalidate();
					base.Cursor = Cursors.Default;
					return;
				}
			}
			else
			{
				int num = -1;
				int num2 = -1;
				// Later shapes are painted on top, so the highest index under the pointer wins;
				// edit moves only when some shape is already in edit and a different one is hit.
				for (int i = 0; i < this.metaList.Count; i++)
				{
					if (this.metaList[i].isEdit)
					{
						num = i;
					}
					if (this.metaList[i].IsInChartArea(e.Location))
					{
						num2 = i;
					}
				}
				if (num != num2 && num2 >= 0 && num >= 0)
				{
					this.metaList[num].isEdit = false;
					this.metaList[num2].isEdit = true;
					base.Invalidate();
				}
			}
		}

		private void ChartDrawBoard_MouseMove(object sender, MouseEventArgs e)
		{
			ChartMeta curEditMeta = this.CurEditMeta;
			if (curEditMeta == null)
			{
				return;
			}
			// The angle display is switched off on every move before any transform runs.
			curEditMeta.isShowAngle = false;
			Point point = new Point(e.X, e.Y);
			if (!this.isClickAndMove)
			{
				// Hover only sets the cursor: Hand over a handle, SizeAll inside the shape,
				// Default elsewhere.
				if (curEditMeta.GetOpType(point) != ChartOperateType.None)
				{
					base.Cursor = Cursors.Hand;
					return;
				}
				if (curEditMeta.IsInChartArea(point))
				{
					base.Cursor = Cursors.SizeAll;
					return;
				}
				base.Cursor = Cursors.Default;
				return;
			}
			else
			{
				// Leaving the client area ends the drag, so the shape stops following the pointer
				// until the button is pressed again.
				if (!base.ClientRectangle.Contains(point))
				{
					this.isClickAndMove = false;
					this.opType = ChartOperateType.None;
					this.startClickPoint = e.Location;
					return;
				}
				if (this.opType == ChartOperateType.Rotate)
				{
					// Rotation takes the bottom-left of the original rectangle as its reference
					// and the shape centre as pivot.
					PointF pointF = new PointF(curEditMeta.originChartRect.Left, curEditMeta.originChartRect.Bottom);
					PointF pointF2 = curEditMeta.centerPoint;
					curEditMeta.DoRotate(pointF, e.Location, pointF2);
				}
				else if (this.opType == ChartOperateType.XScale)
				{
					ChartButtonPoint cbpValue = curEditMeta.GetCbpValue(ChartButtonPointType.MidAndRight);
					curEditMeta.DoXscale(cbpValue.pointVal, e.Location);
				}
				else if (this.opType == ChartOperateType.YScale)
				{
					ChartButtonPoint cbpValue2 = curEditMeta.GetCbpValue(ChartButtonPointType.MidAndBottom);
					curEditMeta.DoYscale(cbpValue2.pointVal, e.Location);
				}
				else if (this.opType == ChartOperateType.XYScale)
				{
					ChartButtonPoint cbpValue3 = curEditMeta.GetCbpValue(ChartButtonPointType.RightAndBottom);
					curEditMeta.DoXYscale(cbpValue3.pointVal, e.Location);
				}
				else if (this.opType == ChartOperateType.FixedPointOp)
				{
					curEditMeta.DoFixedPointTransform(this.startClickPoint, point);
					this.startClickPoint = point;
				}
				else if (base.Cursor == Cursors.SizeAll)
				{
					// Move and fixed-point operations are incremental: startClickPoint advances
					// after each step, so dragging (10,10)→(15,12)→(20,14) applies two deltas of
					// (5,2) rather than a growing one.
					curEditMeta.DoShiftTransformTo(this.startClickPoint, point);
					this.startClickPoint = point;
				}
				// Each drag step repaints, so the shape follows the pointer live.
				base.Invalidate();
				return;
			}
		}

		private void ChartDrawBoard_MouseUp(object sender, MouseEventArgs e)
		{
			// Ends any drag and clears the operation so the next move only updates the cursor.
			if (e.Button == MouseButtons.Left)
			{
				this.isClickAndMove = false;
				this.opType = ChartOperateType.None;
				this.startClickPoint = e.Location;
				ChartMeta curEditMeta = this.CurEditMeta;
				if (curEditMeta == null)
				{
					return;
				}
				curEditMeta.isShowAngle = false;
				base.Invalidate();
			}
		}

		private void AddNewMeta(ChartMeta meta)
		{
			// Set before clearing the others; meta is not in the list yet, so the ForEach leaves
			// it in edit and it becomes the only edited shape.
			meta.isEdit = true;
			this.metaList.ForEach(delegate(ChartMeta p)
			{
				p.isEdit = false;
			});
			if (meta.mChatStyle != ChartStyle.Line && meta.mChatStyle != ChartStyle.Dashed)
			{
				// Shapes other than lines are sized to a square of a third of the control height;
				// at height 383 that is about 126.4 by 126.4.
				meta.SetToTargetSize(new SizeF((float)base.Height * 0.33f, (float)base.Height * 0.33f));
			}
			this.metaList.Add(meta);
			// The toast can appear only on the first add since construction or a clearing
			// ResetBckImg.
			if (this.IsFirstAddMeta)
			{
				// QuickToastShowBll decides whether the send hint is due; when it is, a fresh
				// toast is built and started next to the send button.
				if (QuickToastShowBll.IsNeedToShow(QuickShowEnum.ChartSend))
				{
					this.CreateQuickToastShow();
					this.toastSend.StartShow(this.toastSend.Location);
					QuickToastShowBll.ShowCertainQuickShow(QuickShowEnum.ChartSend, 2);
				}
				else
				{
					this.toastSend.Visible = false;
				}
			}
			// Cleared even when no toast was shown, so the check runs once per clearing cycle
			// rather than on every add.
			this.IsFirstAddMeta = false;
		}

		private void RemoveMeta(ChartMeta meta)
		{
			this.metaList.Remove(meta);
			// If the removed shape was in edit, the last remaining shape takes over; removing the
			// final shape leaves edit mode.
			if (meta.isEdit && this.metaList.Count > 0)
			{
				this.metaList[this.metaList.Count - 1].isEdit = true;
			}
			if (this.metaList.Count == 0)
			{
				this.LeaveEdit();
			}
		}

		private void btnLine_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击直线...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bzx.ToString(), false);
			// Lines always start at the control centre rather than following the previous shape.
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.Line, new PointF((float)(base.Width / 2), (float)(base.Height / 2)));
			// AddNewMeta's Line/Dashed size check reads mChatStyle, which this handler leaves as
			// set by the shape constructor.
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		/// <summary>
		/// Each shape button follows the same pattern: ignore a null sender, log, record a
		/// statistic, create the shape at GetNextMetaCenter, add it in edit, and repaint.
		/// </summary>
		private void btnRect_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击矩形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bjx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.Rect, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnDYTX_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击梯形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Btx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.DYTX, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnDashed_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击虚线...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bxx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.Dashed, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnRegularTriangle_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击等边三角形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bdbsjx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.RegularTriangle, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnRaTriangle_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角三角形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bzjsjx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.RaTriangle, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnParallelogram_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击平行四边形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bpxsbx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.Parallelogram, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnDiamond_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击棱形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Blx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.Diamond, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnZJTX_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击直角梯形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bzjtx.ToString(), false);
			ChartMeta chartMeta = new MultiSidesChartMeta(ChartStyle.ZJTX, this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnRound_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击圆形...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Byx.ToString(), false);
			// Round and semicircle shapes are built by their own types and take no ChartStyle
			// argument, so their mChatStyle also comes only from their constructors.
			ChartMeta chartMeta = new CircleChartMeta(this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnSemiCircle_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击半圆...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bby.ToString(), false);
			ChartMeta chartMeta = new SemicircleChartMeta(this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		private void btnCoodinate_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			LogManager.WriteInfo("【课堂Info】:快捷图形，点击坐标轴...");
			StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_Bzbx.ToString(), false);
			ChartMeta chartMeta = new CoordinateChartMeta(this.GetNextMetaCenter());
			this.AddNewMeta(chartMeta);
			base.Invalidate();
		}

		/// <summary>
		/// Places a new shape 50 px below the last shape's outer rectangle, else 50 px above it,
		/// else at the control centre; e.g. last Left 100, Width 120, Bottom 300 gives (160,350).
		/// </summary>
		private PointF GetNextMetaCenter()
		{
			if (this.metaList.Count == 0)
			{
				// Integer division: a 726 by 383 control gives (363,191).
				return new PointF((float)(base.Width / 2), (float)(base.Height / 2));
			}
			// Uses the last shape in the list, which is the most recently added or the topmost,
			// not necessarily the shape in edit.
			RectangleF outSizeRectArea = this.metaList[this.metaList.Count - 1].GetOutSizeRectArea();
			Point point = new Point((int)(outSizeRectArea.Left + outSizeRectArea.Width / 2f), (int)(outSizeRectArea.Bottom + 50f));
			Point point2 = new Point((int)(outSizeRectArea.Left + outSizeRectArea.Width / 2f), (int)(outSizeRectArea.Top - 50f));
			Rectangle clientRectangle = base.ClientRectangle;
			if (clientRectangle.Contains(point))
			{
				return point;
			}
			if (base.ClientRectangle.Contains(point2))
			{
				return point2;
			}
			// Reached when both the position below and the position above fall outside the client
			// area, e.g. a tall shape near the top and bottom edges.
			return new PointF((float)(base.Width / 2), (float)(base.Height / 2));
		}

		private void ChartDrawBoard_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void CreateQuickToastShow()
		{
			// Any earlier toast is detached from its parent and disposed before a new one replaces
			// it.
			if (this.toastSend != null)
			{
				if (this.toastSend.Parent != null)
				{
					this.toastSend.Parent.Controls.Remove(this.toastSend);
				}
				this.toastSend.Dispose();
				this.toastSend = null;
			}
			this.toastSend = new ToastShowImgInfoControl(Resources.connectclass_tost_fs, 2, new Size(195, 60));
			this.toastSend.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.toastSend.BackColor = Color.Transparent;
			// Right-aligns the toast with the send button, 5 px below it.
			this.toastSend.Location = new Point(this.cbt_ok.Right - this.toastSend.Width, this.cbt_ok.Bottom + 5);
			this.toastSend.ShowImg = Resources.connectclass_tost_fs;
			this.toastSend.TabIndex = 43;
			this.toastSend.Visible = false;
			base.Controls.Add(this.toastSend);
		}

		/// <summary>
		/// Disposes the designer container before base disposal; shapes, images and drawGraphics
		/// are not touched here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the shape toolbar is built hidden at (26,104), the cancel and send
		/// buttons are anchored top-right so they follow the right edge, and the default size of
		/// 726 by 383 is what centre placement uses until the control is resized. The paint and
		/// mouse handlers are wired at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.flp_ChartTool = new FlowLayoutPanel();
			this.btnLine = new Button();
			this.btnDashed = new Button();
			this.skinLine1 = new SkinLine();
			this.btnRect = new Button();
			this.btnRound = new Button();
			this.skinLine2 = new SkinLine();
			this.btnCoodinate = new Button();
			this.btnSemiCircle = new Button();
			this.skinLine3 = new SkinLine();
			this.btnRegularTriangle = new Button();
			this.btnRaTriangle = new Button();
			this.skinLine4 = new SkinLine();
			this.btnParallelogram = new Button();
			this.btnDiamond = new Button();
			this.skinLine5 = new SkinLine();
			this.btnDYTX = new Button();
			this.btnZJTX = new Button();
			this.cbt_cancel = new SkinButton();
			this.cbt_ok = new SkinButton();
			this.toastSend = new ToastShowImgInfoControl();
			this.flp_ChartTool.SuspendLayout();
			base.SuspendLayout();
			this.flp_ChartTool.BackColor = Color.White;
			this.flp_ChartTool.BackgroundImageLayout  = ImageLayout.Stretch;
			this.flp_ChartTool.Controls.Add(this.btnLine);
			this.flp_ChartTool.Controls.Add(this.btnDashed);
			this.flp_ChartTool.Controls.Add(this.skinLine1);
			this.flp_ChartTool.Controls.Add(this.btnRect);
			this.flp_ChartTool.Controls.Add(this.btnRound);
			this.flp_ChartTool.Controls.Add(this.skinLine2);
			this.flp_ChartTool.Controls.Add(this.btnCoodinate);
			this.flp_ChartTool.Controls.Add(this.btnSemiCircle);
			this.flp_ChartTool.Controls.Add(this.skinLine3);
			this.flp_ChartTool.Controls.Add(this.btnRegularTriangle);
			this.flp_ChartTool.Controls.Add(this.btnRaTriangle);
			this.flp_ChartTool.Controls.Add(this.skinLine4);
			this.flp_ChartTool.Controls.Add(this.btnParallelogram);
			this.flp_ChartTool.Controls.Add(this.btnDiamond);
			this.flp_ChartTool.Controls.Add(this.skinLine5);
			this.flp_ChartTool.Controls.Add(this.btnDYTX);
			this.flp_ChartTool.Controls.Add(this.btnZJTX);
			this.flp_ChartTool.ForeColor = Color.FromArgb(242, 242, 242);
			this.flp_ChartTool.Location = new Point(26, 104);
			this.flp_ChartTool.Name = "flp_ChartTool";
			this.flp_ChartTool.Size = new Size(65, 195);
			this.flp_ChartTool.TabIndex = 0;
			this.flp_ChartTool.Visible = false;
			this.btnLine.BackColor = Color.White;
			this.btnLine.FlatAppearance.BorderSize = 0;
			this.btnLine.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnLine.FlatStyle = FlatStyle.Flat;
			this.btnLine.Image = Resources.connectclass_icon_line;
			this.btnLine.Location = new Point(3, 3);
			this.btnLine.Name = "btnLine";
			this.btnLine.Size = new Size(25, 19);
			this.btnLine.TabIndex = 10;
			this.btnLine.Tag = "black";
			this.btnLine.UseVisualStyleBackColor = false;
			this.btnLine.Click += this.btnLine_Click;
			this.btnDashed.FlatAppearance.BorderSize = 0;
			this.btnDashed.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnDashed.FlatStyle = FlatStyle.Flat;
			this.btnDashed.Image = Resources.connectclass_icon_xx;
			this.btnDashed.Location = new Point(34, 3);
			this.btnDashed.Name = "btnDashed";
			this.btnDashed.Size = new Size(25, 19);
			this.btnDashed.TabIndex = 12;
			this.btnDashed.Tag = "black";
			this.btnDashed.UseVisualStyleBackColor = true;
			this.btnDashed.Click += this.btnDashed_Click;
			this.skinLine1.BackColor = Color.Transparent;
			this.skinLine1.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine1.LineHeight = 1;
			this.skinLine1.Location = new Point(3, 28);
			this.skinLine1.Name = "skinLine1";
			this.skinLine1.Size = new Size(56, 2);
			this.skinLine1.TabIndex = 13;
			this.skinLine1.Text = "skinLine1";
			this.btnRect.FlatAppearance.BorderSize = 0;
			this.btnRect.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnRect.FlatStyle = FlatStyle.Flat;
			this.btnRect.Image = Resources.connectclass_icon_zfx;
			this.btnRect.Location = new Point(3, 36);
			this.btnRect.Name = "btnRect";
			this.btnRect.Size = new Size(25, 19);
			this.btnRect.TabIndex = 14;
			this.btnRect.Tag = "black";
			this.btnRect.UseVisualStyleBackColor = true;
			this.btnRect.Click += this.btnRect_Click;
			this.btnRound.FlatAppearance.BorderSize = 0;
			this.btnRound.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnRound.FlatStyle = FlatStyle.Flat;
			this.btnRound.Image = Resources.connectclass_icon_yx;
			this.btnRound.Location = new Point(34, 36);
			this.btnRound.Name = "btnRound";
			this.btnRound.Size = new Size(25, 19);
			this.btnRound.TabIndex = 15;
			this.btnRound.Tag = "black";
			this.btnRound.UseVisualStyleBackColor = true;
			this.btnRound.Click += this.btnRound_Click;
			this.skinLine2.BackColor = Color.Transparent;
			this.skinLine2.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine2.LineHeight = 1;
			this.skinLine2.Location = new Point(3, 61);
			this.skinLine2.Name = "skinLine2";
			this.skinLine2.Size = new Size(56, 2);
			this.skinLine2.TabIndex = 16;
			this.skinLine2.Text = "skinLine2";
			this.btnCoodinate.FlatAppearance.BorderSize = 0;
			this.btnCoodinate.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnCoodinate.FlatStyle = FlatStyle.Flat;
			this.btnCoodinate.Image = Resources.connectclass_icon_zjzbx;
			this.btnCoodinate.Location = new Point(3, 69);
			this.btnCoodinate.Name = "btnCoodinate";
			this.btnCoodinate.Size = new Size(25, 19);
			this.btnCoodinate.TabIndex = 17;
			this.btnCoodinate.Tag = "black";
			this.btnCoodinate.UseVisualStyleBackColor = true;
			this.btnCoodinate.Click += this.btnCoodinate_Click;
			this.btnSemiCircle.FlatAppearance.BorderSize = 0;
			this.btnSemiCircle.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnSemiCircle.FlatStyle = FlatStyle.Flat;
			this.btnSemiCircle.Image = Resources.connectclass_icon_by;
			this.btnSemiCircle.Location = new Point(34, 69);
			this.btnSemiCircle.Name = "btnSemiCircle";
			this.btnSemiCircle.Size = new Size(25, 19);
			this.btnSemiCircle.TabIndex = 18;
			this.btnSemiCircle.Tag = "black";
			this.btnSemiCircle.UseVisualStyleBackColor = true;
			this.btnSemiCircle.Click += this.btnSemiCircle_Click;
			this.skinLine3.BackColor = Color.Transparent;
			this.skinLine3.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine3.LineHeight = 1;
			this.skinLine3.Location = new Point(3, 94);
			this.skinLine3.Name = "skinLine3";
			this.skinLine3.Size = new Size(56, 2);
			this.skinLine3.TabIndex = 19;
			this.skinLine3.Text = "skinLine3";
			this.btnRegularTriangle.FlatAppearance.BorderSize = 0;
			this.btnRegularTriangle.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnRegularTriangle.FlatStyle = FlatStyle.Flat;
			this.btnRegularTriangle.Image = Resources.connectclass_icon_dbsj;
			this.btnRegularTriangle.Location = new Point(3, 102);
			this.btnRegularTriangle.Name = "btnRegularTriangle";
			this.btnRegularTriangle.Size = new Size(25, 19);
			this.btnRegularTriangle.TabIndex = 20;
			this.btnRegularTriangle.Tag = "black";
			this.btnRegularTriangle.UseVisualStyleBackColor = true;
			this.btnRegularTriangle.Click += this.btnRegularTriangle_Click;
			this.btnRaTriangle.FlatAppearance.BorderSize = 0;
			this.btnRaTriangle.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnRaTriangle.FlatStyle = FlatStyle.Flat;
			this.btnRaTriangle.Image = Resources.connectclass_icon_zjsj;
			this.btnRaTriangle.Location = new Point(34, 102);
			this.btnRaTriangle.Name = "btnRaTriangle";
			this.btnRaTriangle.Size = new Size(25, 19);
			this.btnRaTriangle.TabIndex = 21;
			this.btnRaTriangle.Tag = "black";
			this.btnRaTriangle.UseVisualStyleBackColor = true;
			this.btnRaTriangle.Click += this.btnRaTriangle_Click;
			this.skinLine4.BackColor = Color.Transparent;
			this.skinLine4.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine4.LineHeight = 1;
			this.skinLine4.Location = new Point(3, 127);
			this.skinLine4.Name = "skinLine4";
			this.skinLine4.Size = new Size(56, 2);
			this.skinLine4.TabIndex = 22;
			this.skinLine4.Text = "skinLine4";
			this.btnParallelogram.FlatAppearance.BorderSize = 0;
			this.btnParallelogram.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnParallelogram.FlatStyle = FlatStyle.Flat;
			this.btnParallelogram.Image = Resources.connectclass_icon_px;
			this.btnParallelogram.Location = new Point(3, 135);
			this.btnParallelogram.Name = "btnParallelogram";
			this.btnParallelogram.Size = new Size(25, 19);
			this.btnParallelogram.TabIndex = 23;
			this.btnParallelogram.Tag = "black";
			this.btnParallelogram.UseVisualStyleBackColor = true;
			this.btnParallelogram.Click += this.btnParallelogram_Click;
			this.btnDiamond.FlatAppearance.BorderSize = 0;
			this.btnDiamond.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnDiamond.FlatStyle = FlatStyle.Flat;
			this.btnDiamond.Image = Resources.connectclass_icon_lx;
			this.btnDiamond.Location = new Point(34, 135);
			this.btnDiamond.Name = "btnDiamond";
			this.btnDiamond.Size = new Size(25, 19);
			this.btnDiamond.TabIndex = 24;
			this.btnDiamond.Tag = "black";
			this.btnDiamond.UseVisualStyleBackColor = true;
			this.btnDiamond.Click += this.btnDiamond_Click;
			this.skinLine5.BackColor = Color.Transparent;
			this.skinLine5.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine5.LineHeight = 1;
			this.skinLine5.Location = new Point(3, 160);
			this.skinLine5.Name = "skinLine5";
			this.skinLine5.Size = new Size(56, 2);
			this.skinLine5.TabIndex = 25;
			this.skinLine5.Text = "skinLine5";
			this.btnDYTX.FlatAppearance.BorderSize = 0;
			this.btnDYTX.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnDYTX.FlatStyle = FlatStyle.Flat;
			this.btnDYTX.Image = Resources.connectclass_icon_dbtx;
			this.btnDYTX.Location = new Point(3, 168);
			this.btnDYTX.Name = "btnDYTX";
			this.btnDYTX.Size = new Size(25, 19);
			this.btnDYTX.TabIndex = 26;
			this.btnDYTX.Tag = "black";
			this.btnDYTX.UseVisualStyleBackColor = true;
			this.btnDYTX.Click += this.btnDYTX_Click;
			this.btnZJTX.FlatAppearance.BorderSize = 0;
			this.btnZJTX.FlatAppearance.MouseOverBackColor = Color.White;
			this.btnZJTX.FlatStyle = FlatStyle.Flat;
			this.btnZJTX.Image = Resources.connectclass_icon_zjtx;
			this.btnZJTX.Location = new Point(34, 168);
			this.btnZJTX.Name = "btnZJTX";
			this.btnZJTX.Size = new Size(25, 19);
			this.btnZJTX.TabIndex = 27;
			this.btnZJTX.Tag = "black";
			this.btnZJTX.UseVisualStyleBackColor = true;
			this.btnZJTX.Click += this.btnZJTX_Click;
			this.cbt_cancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.cbt_cancel.BackColor = Color.White;
			this.cbt_cancel.BaseColor = Color.White;
			this.cbt_cancel.BorderColor = Color.FromArgb(238, 238, 238);
			this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.cbt_cancel.DownBack = null;
			this.cbt_cancel.DownBaseColor = Color.Silver;
			this.cbt_cancel.FadeGlow = false;
			this.cbt_cancel.ForeColor = Color.FromArgb(106, 106, 106);
			this.cbt_cancel.InnerBorderColor = Color.White;
			this.cbt_cancel.IsDrawGlass = false;
			this.cbt_cancel.Location = new Point(546, 13);
			this.cbt_cancel.Margin = new Padding(3, 5, 3, 3);
			this.cbt_cancel.MouseBack = null;
			this.cbt_cancel.MouseBaseColor = Color.White;
			this.cbt_cancel.Name = "cbt_cancel";
			this.cbt_cancel.NormlBack = null;
			this.cbt_cancel.Radius = 4;
			this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.cbt_cancel.Size = new Size(72, 30);
			this.cbt_cancel.TabIndex = 42;
			this.cbt_cancel.Text = "退出";
			this.cbt_cancel.UseVisualStyleBackColor = false;
			this.cbt_cancel.Click += this.cbt_cancel_Click;
			this.cbt_ok.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.cbt_ok.BackColor = Color.Transparent;
			this.cbt_ok.BaseColor = Color.FromArgb(29, 174, 248);
			this.cbt_ok.BorderColor = Color.FromArgb(29, 174, 248);
			this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.cbt_ok.DialogResult = DialogResult.Cancel;
			this.cbt_ok.DownBack = null;
			this.cbt_ok.FadeGlow = false;
			this.cbt_ok.ForeColor = Color.White;
			this.cbt_ok.GlowColor = Color.Transparent;
			this.cbt_ok.InnerBorderColor = Color.FromArgb(29, 174, 248);
			this.cbt_ok.IsDrawGlass = false;
			this.cbt_ok.Location = new Point(636, 13);
			this.cbt_ok.MouseBack = null;
			this.cbt_ok.Name = "cbt_ok";
			this.cbt_ok.NormlBack = null;
			this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.cbt_ok.Size = new Size(67, 30);
			this.cbt_ok.TabIndex = 41;
			this.cbt_ok.Text = "发送";
			this.cbt_ok.UseVisualStyleBackColor = false;
			this.cbt_ok.Click += this.cbt_ok_Click;
			this.toastSend.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.toastSend.BackColor = Color.Transparent;
			this.toastSend.Location = new Point(508, 49);
			this.toastSend.Name = "toastSend";
			this.toastSend.ShowImg = Resources.connectclass_tost_fs;
			this.toastSend.Size = new Size(195, 60);
			this.toastSend.TabIndex = 43;
			this.toastSend.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackColor = Color.FromArgb(249, 249, 249);
			this.BackgroundImageLayout = ImageLayout.None;
			base.Controls.Add(this.toastSend);
			base.Controls.Add(this.cbt_cancel);
			base.Controls.Add(this.cbt_ok);
			base.Controls.Add(this.flp_ChartTool);
			base.Name = "ChartDrawBoard";
			base.Size = new Size(726, 383);
			base.VisibleChanged += this.ChartDrawBoard_VisibleChanged;
			base.Paint += this.ChartDrawBoard_Paint;
			base.MouseDown += this.ChartDrawBoard_MouseDown;
			base.MouseMove += this.ChartDrawBoard_MouseMove;
			base.MouseUp += this.ChartDrawBoard_MouseUp;
			this.flp_ChartTool.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The first shape in edit state, or null when the list is empty or none is in edit.
		/// </summary>
		private ChartMeta CurEditMeta
		{
			get
			{
				// Find returns the first match, or null when no shape is in edit.
				if (this.metaList != null && this.metaList.Count > 0)
				{
					return this.metaList.Find((ChartMeta p) => p.isEdit);
				}
				return null;
			}
		}

		/// <summary>
		/// Paint order and z-order in one list: the last entry is drawn on top, wins hit tests, and
		/// anchors the next placement.
		/// </summary>
		private List<ChartMeta> metaList;

		private Dictionary<ChartButtonPointType, Image> opTypeImageDic;

		/// <summary>
		/// Operation chosen at MouseDown; reset to None by MouseUp or when a drag leaves the client
		/// area.
		/// </summary>
		private ChartOperateType opType;

		/// <summary>
		/// Last pointer position of a drag; move and fixed-point steps apply only the delta since
		/// this point.
		/// </summary>
		private Point startClickPoint = new Point(0, 0);

		/// <summary>
		/// True from a left press on a handle or the shape body until release or until the pointer
		/// leaves the client area.
		/// </summary>
		private bool isClickAndMove;

		/// <summary>
		/// Owned by the board: disposed when the next ResetBckImg replaces it.
		/// </summary>
		private InsertImageMeta curImageMeta;

		/// <summary>
		/// The image drawGraphics renders into and the first choice for the capture on send.
		/// </summary>
		private InsertImageMeta curCutImageMeta;

		/// <summary>
		/// Top-left of the image within the lesson board; added to the capture rectangle so the
		/// result lands where the image was.
		/// </summary>
		private Point curOffset = default(Point);

		/// <summary>
		/// Target for the final render in cbt_ok_Click; set by ResetCutImg or by cbt_ok_Click when
		/// no background exists.
		/// </summary>
		private Graphics drawGraphics;

		/// <summary>
		/// True after construction or a clearing ResetBckImg, false after the next add; gates the
		/// send hint.
		/// </summary>
		private bool IsFirstAddMeta;

		private IContainer components;

		private FlowLayoutPanel flp_ChartTool;

		private Button btnLine;

		private Button btnDashed;

		private SkinLine skinLine1;

		private Button btnRect;

		private Button btnRound;

		private SkinLine skinLine2;

		private Button btnCoodinate;

		private Button btnSemiCircle;

		private SkinLine skinLine3;

		private Button btnRegularTriangle;

		private Button btnRaTriangle;

		private SkinLine skinLine4;

		private Button btnParallelogram;

		private Button btnDiamond;

		private SkinLine skinLine5;

		private Button btnDYTX;

		private Button btnZJTX;

		private SkinButton cbt_cancel;

		private SkinButton cbt_ok;

		/// <summary>
		/// Replaced, not reused, by CreateQuickToastShow each time the hint is shown.
		/// </summary>
		private ToastShowImgInfoControl toastSend;

		/// <summary>
		/// Receives the captured image and its target rectangle in lesson board coordinates.
		/// </summary>
		public delegate void ChartFinishedHandle(InsertImageMeta meta);
	}
}
