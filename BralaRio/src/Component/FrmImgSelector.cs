/*
 * Shows one image in a borderless dialog, lets the user zoom, drag, rotate and crop it, and hands
 * the result with a display scale to the caller's selectDelegate. The image comes in through
 * OrignalImg or ImgName, which both store it in orignalImg and show it in picBoxImg with Zoom
 * sizing. The zoom and pan are carried by picBoxImg's own size and location inside panel1, and any
 * form resize resets them. btnCut snapshots panel1 into the ipb_cut overlay, and while ipb_cut is
 * visible, Send and Cancel act on the crop selection instead of the whole image. In ScreenShot
 * mode, Shown enters crop mode at once, and FormClosing disposes whatever image picBoxImg holds.
 */
using CCWin.SkinClass;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using WhiteBoardDll;
using YxBase.Log;
using BralaRio.UtilityHelper;
using BralaRio.View;

namespace BralaRio.Component
{
    /// <summary>
    /// Preview dialog. A send reports the image and the chosen display scale through selectDelegate
    /// and closes with OK. Cancel in plain preview closes with no callback.
    /// </summary>
    public class FrmImgSelector : GuiMain
    {
        /// <summary>
        /// selectImg is a new image made by the dialog and never disposed by it, so the handler
        /// owns it. scalex is Scalex at the moment of sending.
        /// </summary>
        public delegate void SelectDone(Image selectImg, double scalex);
        /// <summary>
        /// May stay null. A send then still closes the dialog with OK but reports nothing.
        /// </summary>
        public SelectDone selectDelegate;
        //图像按照最大宽度800进行放大或缩小
        public const int MaxDrawImgWidth = 800;
        /// <summary>
        /// Set by a left MouseDown on picBoxImg and cleared by a left MouseUp. MouseMove drags only
        /// while it is set.
        /// </summary>
        bool isMove = false;
        /// <summary>
        /// The object shown in picBoxImg. leftRotate90 rotates it in place and FormClosing disposes
        /// it.
        /// </summary>
        Image orignalImg = null;
        /// <summary>
        /// Holds only the path last given to ImgName. Nothing else here reads it.
        /// </summary>
        public String imgName = null;
        /// <summary>
        /// The drag anchor, kept in screen coordinates and moved to the cursor after every drag
        /// step.
        /// </summary>
        private Point mouseDownPoint = new Point();
        /// <summary>
        /// Read only in Shown, to decide whether to start in crop mode.
        /// </summary>
        private ImgSelectorMode selectorMode = ImgSelectorMode.Show;
        /// <summary>
        /// 0.8 matches stb_scalex.Value 80 from the designer. _scalex changes only on Scroll, so
        /// the two must be edited together.
        /// </summary>
        double _scalex = 0.8;
        /// <summary>
        /// InitializeComponent must run first because every later line touches controls it creates.
        /// SizeChanged is already wired at that point, so a Size that differs from the designer's
        /// also runs the refit handler here.
        /// </summary>
        public FrmImgSelector(ImgSelectorMode sel = ImgSelectorMode.Show)
        {
            InitializeComponent();
            selectorMode = sel;
            this.Size = this.GetWinDefaultSizeByScreen();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ColorChange();
        }

        /// <summary>
        /// Called once from the constructor, so Global.utype is read once and a later role change
        /// does not recolour the buttons.
        /// </summary>
        private void ColorChange()
        {
            // Non-teacher roles get orange Cut and Send buttons, and teachers keep the designer's
            // blue.
            if (Global.utype != SynerelApi.UserType.teacher)
            {
                this.btnOk.BackColor = Color.FromArgb(244, 102, 75);
                this.btnOk.BaseColor= Color.FromArgb(244, 102, 75);
                this.btnOk.InnerBorderColor = Color.FromArgb(244, 102, 75);
                this.btnOk.MouseBaseColor = Color.FromArgb(244, 102, 75);

                this.btnCut.BackColor= Color.FromArgb(244, 102, 75);
                this.btnCut.BaseColor = Color.FromArgb(244, 102, 75);
                this.btnCut.InnerBorderColor = Color.FromArgb(244, 102, 75);
                this.btnCut.MouseBaseColor = Color.FromArgb(244, 102, 75);
            }
           
        }
        private void FrmImgSelector_Load(object sender, EventArgs e)
        {
            // Centres the toolbar in the form. With the designer's 820 px form and 521 px
            // flp_tool, x is (820-521)/2 = 149.
            flp_tool.Location = new Point((this.Width - flp_tool.Width) / 2, flp_tool.Location.Y);
            toolTipShowPercent.IsBalloon = true;
            // Subscribed here because Load runs once per form, which attaches the handler once.
            picBoxImg.MouseWheel += picBoxImg_MouseWheel;

            FrmManangerHelper.SetCenterScreen(picBoxImg);

            panel2.BringToFront();
            panel2.Visible = true;
        }
        void picBoxImg_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only the sign of Delta is used, so one wheel event is one 10% step however large the
            // delta is.
            if (e.Delta > 0)
            {
                // The int cast truncates. For example, 809 * 1.1 = 889.9 gives 889.
                picBoxImg.Width = (int)(picBoxImg.Width * 1.1);
                picBoxImg.Height = (int)(picBoxImg.Height * 1.1);
            }
            else
            {
                // Shrinking stops once either side is 50 px or less, and growth has no bound.
                // Steps do not cancel out: 800 → 880 → 792.
                if (picBoxImg.Width > 50 && picBoxImg.Height > 50)
                {
                    picBoxImg.Width = (int)(picBoxImg.Width * 0.9);
                    picBoxImg.Height = (int)(picBoxImg.Height * 0.9);
                }
            }
            FrmManangerHelper.SetCenterScreen(picBoxImg);
        }
      
        /// <summary>
        /// Write-only. The caller's own object becomes orignalImg and picBoxImg.Image, so rotation
        /// and the close-time dispose act on that object, not on a copy.
        /// </summary>
        public Image OrignalImg
        {
            set
            {
                // value must not be null, because its Size is read straight away.
                orignalImg = value;
                getZoomValue(picBoxImg.Size, orignalImg.Size);
                picBoxImg.Image = orignalImg;
                picBoxImg.SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// Read-only view of _scalex, passed along with every send.
        /// </summary>
        public double Scalex {
            get {
                return _scalex;
            }
        }
        /// <summary>
        /// Write-only. If the path cannot be loaded, the Bitmap constructor throws after imgName
        /// has already been set, and the previous image stays displayed.
        /// </summary>
        public string ImgName
        {
            set
            {
                imgName = value;
                // GDI+ keeps the file open for as long as this Bitmap lives, which is until
                // FormClosing disposes it.
                orignalImg = new System.Drawing.Bitmap(imgName);
                getZoomValue(picBoxImg.Size, orignalImg.Size);
                picBoxImg.Image = orignalImg;
                picBoxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            }
        }

        /// <summary>
        /// 设置裁剪图片按钮是否可用
        /// </summary>
        /// <param name="flag"></param>
        public void SetCutImageEnable(bool flag)
        {
            // This may be called from any thread. Invoke blocks the caller until the UI thread has
            // applied the change.
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(()=> { SetCutImageEnable(flag); }));
                return;
            }
            this.btnCut.Enabled = flag;
        }


        /// <summary>
        /// 设置发送图像按钮是否可用
        /// </summary>
        /// <param name="flag"></param>
        public void SetSendImageEnable(bool flag)
        {
            // Same marshalling pattern as SetCutImageEnable, here for the Send button.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { SetSendImageEnable(flag); }));
                return;
            }
            this.btnOk.Enabled = flag;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While cropping, Cancel only leaves crop mode and re-enables zoom. It closes the
            // dialog only in plain preview.
            if (ipb_cut.Visible)
            {
                // selectDockCancelCallback restores Cut, Ok and Cancel. The zoom buttons that
                // btnCut_Click disabled are restored here instead.
                selectDockCancelCallback();
                pic_ZoomOut.Enabled = true;
                pic_ZoomIn.Enabled = true;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            // Runs in both branches, so Cancel also overrides an earlier
            // SetSendImageEnable(false).
            this.btnOk.Enabled = true;
            return;
        }

        /// <summary>
        /// Wired to pic_ZoomOut's Click. It grows 10% like a wheel step up, has no upper bound, and
        /// re-centres.
        /// </summary>
        private void btnBigger_Click(object sender, EventArgs e)
        {
            picBoxImg.Width = (int)(picBoxImg.Width * 1.1);
            picBoxImg.Height = (int)(picBoxImg.Height * 1.1);

            FrmManangerHelper.SetCenterScreen(picBoxImg);

        }

        /// <summary>
        /// Wired to pic_ZoomIn's Click. Unlike the wheel handler, it re-centres only when it
        /// actually shrinks.
        /// </summary>
        private void btnSmaller_Click(object sender, EventArgs e)
        {
            if (picBoxImg.Width > 50 && picBoxImg.Height > 50)
            {
                picBoxImg.Width = (int)(picBoxImg.Width * 0.9);
                picBoxImg.Height = (int)(picBoxImg.Height * 0.9);
                FrmManangerHelper.SetCenterScreen(picBoxImg);
            }
        }

        private void picBoxImg_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMove = true;
                // Focus lets picBoxImg receive MouseWheel, because wheel messages go to the
                // focused control.
                picBoxImg.Focus();
                // Screen coordinates, matching the deltas computed in picBoxImg_MouseMove.
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
                Console.WriteLine("picBoxImg MouseEventArgs: x:" + e.X + ", y:" + e.Y);
            }
        }

        /// <summary>
        /// Focus is taken on every move, even without a drag, so hovering is enough for wheel zoom
        /// to reach picBoxImg.
        /// </summary>
        private void picBoxImg_MouseMove(object sender, MouseEventArgs e)
        {
            picBoxImg.Focus();
            if (isMove)
            {
                int x, y, dx, dy;
                // Screen coordinates are used because picBoxImg moves under the cursor, so e.X and
                // e.Y would shift with it. The anchor is reset after each step, so dx and dy are
                // increments.
                dx = Cursor.Position.X - mouseDownPoint.X;
                dy = Cursor.Position.Y - mouseDownPoint.Y;
                x = picBoxImg.Location.X + dx;
                y = picBoxImg.Location.Y + dy;
                picBoxImg.Location = new Point(x, y);
                mouseDownPoint.X = Cursor.Position.X;
                mouseDownPoint.Y = Cursor.Position.Y;
            }
        }

        private void picBoxImg_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button ends a drag, matching the only button that starts one.
                isMove = false;
            }
        }
        /// <summary>
        /// 截取当前可视范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCut_Click(object sender, EventArgs e)
        {
            // The snapshot is panel1 at its on-screen size, and ipb_cut fills panel1. Crop
            // selections are therefore in panel1 coordinates, the same space as picBoxImg.Location
            // used for rect2 in selectDockSureCallback.
            Bitmap bitmap = new Bitmap(panel1.Width, panel1.Height);
            // DrawToBitmap renders panel1 with its visible children, so the snapshot is what
            // picBoxImg shows at the current zoom and pan, including the grey background around
            // it.
            panel1.DrawToBitmap(bitmap, 
                new Rectangle(0, 0, panel1.Width, panel1.Height));
            // ipb_cut becomes visible only after the snapshot, so the snapshot shows picBoxImg
            // rather than the overlay itself. ipb_cut.Visible is the crop-mode flag that
            // btnOk_Click and btnCancel_Click test.
            ipb_cut.Visible = true;
            // The snapshot is not disposed here because ipb_cut keeps it as BaseImage.
            ipb_cut.BaseImage = bitmap;

            // Zoom is blocked while cropping because moving picBoxImg would no longer match the
            // snapshot.
            this.btnCut.Enabled = false;
            this.pic_ZoomIn.Enabled = false;
            this.pic_ZoomOut.Enabled = false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // In crop mode, Send hands over only the selected region and leaves the closing to
            // selectDockSureCallback.
            if (ipb_cut.Visible)
            {
                selectDockSureCallback();
                return;
            }
            double oldWidth = picBoxImg.Image.Width;
            // This works out to the image's own height, so the resize keeps the source pixel size
            // and aspect.
            double oldHeight = oldWidth / picBoxImg.Image.Width * picBoxImg.Image.Height;
            // Works on a copy so that disposing it here leaves the displayed image intact.
            Image bitmap = new Bitmap(picBoxImg.Image);

            try
            {
                // The requested size is the image's own pixel size, so the zoom and the scale
                // slider do not change the sent pixels. The scale travels separately as Scalex.
                Image resizeImg = ImageHelper.ResizeImage(bitmap, new Size((int)oldWidth, (int)oldHeight));
                if (selectDelegate != null)
                {
                    // resizeImg is not disposed here, so ownership passes to the handler.
                    selectDelegate.Invoke(resizeImg, this.Scalex);
                }
                bitmap.Dispose();
                // It is nulled so finally does not dispose it a second time. finally only disposes
                // it when the try failed before this point.
                bitmap = null;
            } catch(Exception ex)
            {
                // An exception from ResizeImage or from the handler is only logged, and the dialog
                // still closes with OK, possibly without any callback.
                YxLogger.Error(string.Format("【ERROR】ResizeImage Err:{0}" + ex.Message, ex));
            } finally
            {
                if(bitmap != null)
                {
                    bitmap.Dispose();
                }
            }
            this.DialogResult = DialogResult.OK;
        }
        //右击选择框
        private void selectDockCancelCallback()
        {
            ipb_cut.ClearDraw();
            ipb_cut.Visible = false;
            // Restores the three buttons that crop mode or an earlier send may have left disabled.
            // The zoom buttons are left to btnCancel_Click.
            this.btnCut.Enabled = true;
            this.btnOk.Enabled = true;
            this.btnCancel.Enabled = true;
        }

        //发送
        private void selectDockSureCallback()
        {
            // Crop mode ends first, so every way out of this method, including the no-overlap
            // return, leaves the dialog in plain preview with its buttons enabled.
            ipb_cut.Visible = false;
            this.btnCancel.Enabled = true;
            this.btnOk.Enabled = true;
            this.btnCut.Enabled = true;
                //放大镜图片是picBoximg的全截图，不一定完全与图片匹配，需要对齐处理相交区域
            System.Drawing.Rectangle rect1 = ipb_cut.SelectedRectangle;
            //原始图像对应比例的区域
            System.Drawing.Rectangle rect2 = getImageArea(picBoxImg.Image.Size,
                new System.Drawing.Rectangle(picBoxImg.Location, picBoxImg.Size));
            //只有有交集的才复制截取图像
            if (rect1.IntersectsWith(rect2))
            {//取得两个框的交集	       
                System.Drawing.Rectangle intersection = System.Drawing.Rectangle.Intersect(rect1, rect2);
                // pos is used as fractions of rect2, so the crop does not depend on the current
                // zoom or drag. With rect2 800x400, an intersection starting 200 across and 100
                // down at 400x200, and a 1600x800 image, src_rect comes out as (400, 200, 800,
                // 400).
                RectangleF pos = WhiteBoardDll.PointAndRectHelper.getRectPercent(intersection, rect2);
                System.Drawing.Rectangle src_rect = new System.Drawing.Rectangle(
                    (int)(pos.X * picBoxImg.Image.Width),
                    (int)(pos.Y * picBoxImg.Image.Height),
                    (int)(pos.Width * picBoxImg.Image.Width),
                    (int)(pos.Height * picBoxImg.Image.Height));
                // CaptureImage works on a copy that is disposed as soon as the crop is taken, so
                // picBoxImg.Image stays usable.
                Image bitmap = new Bitmap(picBoxImg.Image);
                // src_rect is in source-image pixels. Each int cast truncates, so an edge can lose
                // up to one pixel.
                Image resizeOutImg = ImageHelper.CaptureImage(bitmap, src_rect);
                bitmap.Dispose();

                if (selectDelegate != null)
                {
                    // The cropped image is not disposed here, so the handler owns it.
                    selectDelegate.Invoke(resizeOutImg, this.Scalex);
                }
            }
            else
            {
                // A selection wholly outside the image area sends nothing and keeps the dialog
                // open. ClearDraw is skipped, so the selection is not cleared.
                return;
            }
            ipb_cut.ClearDraw();
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// 计算图像在控件中完整显示所需的缩放比例
        /// </summary>
        /// <param name="picBoxSize"></param>
        /// <param name="imgSize"></param>
        /// <returns></returns>
        double getZoomValue(Size picBoxSize, Size imgSize)
        {
            // This gives the factor that shows the whole image in the box. Images that already fit
            // return 1.0, so they are never enlarged. An 800x450 box (0.5625) with a 1600x1200
            // image (0.75) is height-bound: 450/1200 = 0.375.
            double picRatio = picBoxSize.Height * 1.0 / picBoxSize.Width;
            double imgRatio = imgSize.Height * 1.0 / imgSize.Width;
            // A tie in aspect ratio takes the height branch, and both branches then give the same
            // factor.
            if (imgRatio >= picRatio)
            {
                //给定图片相比控件高度更高
                if (imgSize.Height >= picBoxSize.Height)
                {
                    return picBoxSize.Height * 1.0 / imgSize.Height;
                }
            }
            else
            {
                //给定图片相比控件宽度更高
                if (imgSize.Width >= picBoxSize.Width)
                {
                    return picBoxSize.Width * 1.0 / imgSize.Width;
                }
            }
            //原图
            return 1.0;
        }

        /// <summary>
        /// 根据图片width height比例计算显示区域
        /// </summary>
        /// <param name="picSize"></param>
        /// <param name="rectangle"></param>
        /// <returns></returns>
        public Rectangle getImageArea(Size picSize, Rectangle rectangle)
        {
            // This mirrors PictureBoxSizeMode.Zoom. The image is fitted to the rectangle's tighter
            // side and centred on the other side. A 1000x500 image in an 800x600 rectangle at
            // (10,20) is width-bound: the scale is 0.8 and the height 400, so the offset is
            // (600-400)/2 = 100, giving (10,120,800,400).
            Point point = rectangle.Location;
            double picRatio = picSize.Width * 1.0 / picSize.Height;
            double rectangleRatio = rectangle.Width * 1.0 / rectangle.Height;
            // Equal aspect ratios take the height-bound branch with an offset of 0, so the area
            // equals the rectangle.
            if (picRatio <= rectangleRatio)
            {
                double picRate = rectangle.Height * 1.0 / picSize.Height;
                double picWidth = picSize.Width * picRate;
                // Truncation can shift the area by up to one pixel, which is within what the
                // percentage crop tolerates.
                int offsetX = (int)((rectangle.Width - picWidth) / 2.0);
                Point start_p = new Point(point.X + offsetX, point.Y);
                Size area = new Size((int)picWidth, rectangle.Height);
                return new Rectangle(start_p, area);
            }
            else
            {
                double picRate = rectangle.Width * 1.0 / picSize.Width;
                double picHeight = picSize.Height * picRate;
                int offsetY = (int)((rectangle.Height - picHeight) / 2.0);
                Point start_p = new Point(point.X, point.Y + offsetY);
                Size area = new Size(rectangle.Width, (int)picHeight);
                return new Rectangle(start_p, area);
            }
        }

        private void stb_scalex_Scroll(object sender, EventArgs e)
        {
            // Minimum 50 keeps the scale at 0.5 or above.
            _scalex = (stb_scalex.Value * 1.0) / 100.0;
            // The tooltip is set only here, so it does not appear until the slider is first moved.
            // At the designer's 80 it would show 0.8.
            toolTipShowPercent.SetToolTip(stb_scalex, string.Format("图像最终会按照当前选择的比例={0}展示在画板上", Scalex));
        }

        private void FrmImgSelector_SizeChanged(object sender, EventArgs e)
        {
            // A minimised form reports zero size. Returning here keeps picBoxImg from collapsing.
            if (this.Width <= 0 || this.Height <= 0)
            {
                return;
            }
            // Re-centres the toolbar with the same formula as Load.
            flp_tool.Location = new Point((this.Width - flp_tool.Width) / 2, flp_tool.Location.Y);
            float zoom = 0.9f;
            // Any resize discards the current zoom and drag. For example, 820x530 gives 738x477 at
            // (41,26).
            picBoxImg.Width = (int)(this.Width * zoom);
            picBoxImg.Height = (int)(this.Height * zoom);
            // Centres picBoxImg in the form rather than in panel1. panel1 is shorter by the 54 px
            // panel2 strip, so the image sits slightly low within panel1.
            picBoxImg.Location = new System.Drawing.Point((int)((this.Width - picBoxImg.Width) * 0.5), (int)((this.Height - picBoxImg.Height) * 0.5));
        }

        private void p_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)//判断左键
            {
                // Capture must be released before the move command is sent, or the drag of this
                // borderless window does not start. panel1, panel2 and flp_tool all route here.
                Win32.ReleaseCapture();//调用移动无窗体控件函数
                // Sent to this form's own handle, so dragging panel1, panel2 or flp_tool moves the
                // whole dialog.
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }

        private void FrmImgSelector_Shown(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // The 2-pixel nudge raises SizeChanged, which re-fits picBoxImg at 90% of the form
                // and re-centres the toolbar.
                this.Size = new System.Drawing.Size(this.Size.Width + 2, this.Size.Height + 2);
                FrmManangerHelper.SetCenterScreen(this);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            // Only ScreenShot mode opens straight into cropping. Show mode waits for btnCut.
            if (this.selectorMode == ImgSelectorMode.ScreenShot)
            {
                // This runs after sizing, so the snapshot has panel1's final size. The handler
                // ignores its arguments.
                btnCut_Click(btnCut, null);
            }
        }

        /// <summary>
        /// Used once by the constructor. The height is 80% of the PrimaryScreen working area, and
        /// the width is worked out from that height.
        /// </summary>
        public Size GetWinDefaultSizeByScreen()
        {
            Size sz = new Size();
            int maxWidth = PrimaryScreen.WorkingArea.Width;
            int maxHeight = PrimaryScreen.WorkingArea.Height;
            //客户区占屏幕比 
            sz.Height = (int)(maxHeight * 0.8);

            // Integer division happens before the conversion to double. A 1920x1040 working area
            // gives height 832 and width 832*16/9 = 1479. Narrower screens fall back to the
            // screen's own aspect, and MinimumSize 820x530 still applies.
            double width = (sz.Height * 16 / 9);
            if (width > maxWidth)
            {
                // For example, a 1280x1000 working area gives height 800 and 16/9 width 1422,
                // which exceeds 1280, so the width becomes 800*1280/1000 = 1024.
                width = (sz.Height * maxWidth / maxHeight);
            }
            sz.Width = (int)width;
            return sz;
        }

        private void leftRotate90_Click(object sender, EventArgs e)
        {
            // Returns early when called without a sender. The designer wires this handler only to
            // picBox_leftRotate90's Click.
            if(sender == null)
            {
                return;
            }

            // Rotates the image object itself, so later sends and the closing dispose see the
            // rotated image. Image is reassigned so the PictureBox picks up the swapped width and
            // height.
            orignalImg.RotateFlip(RotateFlipType.Rotate270FlipNone);
            // Rotate270FlipNone turns the image 90 degrees anticlockwise.
            picBoxImg.Image = orignalImg;
        }

        private void FrmImgSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is the image given to OrignalImg or loaded by ImgName, and leftRotate90 rotates
            // it in place. The dialog disposes it here, so callers must not use it after closing.
            if(picBoxImg.Image != null)
            {
                // FormClosing fires for both DialogResult closes and other closes, so the image is
                // released however the dialog ends.
                picBoxImg.Image.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds toolTipShowPercent, which is created with this container, so it is
            // released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImgSelector));
            this.toolTipShowPercent = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.ipb_cut = new WhiteBoardDll.ImageProcessBox();
            this.picBoxImg = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flp_tool = new System.Windows.Forms.FlowLayoutPanel();
            this.picBox_leftRotate90 = new System.Windows.Forms.PictureBox();
            this.pic_ZoomOut = new System.Windows.Forms.PictureBox();
            this.pic_ZoomIn = new System.Windows.Forms.PictureBox();
            this.btnCut = new CCWin.SkinControl.SkinButton();
            this.btnOk = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.stb_scalex = new CCWin.SkinControl.SkinTrackBar();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImg)).BeginInit();
            this.panel2.SuspendLayout();
            this.flp_tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_leftRotate90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stb_scalex)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipShowPercent
            // 
            this.toolTipShowPercent.ShowAlways = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ipb_cut);
            this.panel1.Controls.Add(this.picBoxImg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 476);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // ipb_cut
            // 
            this.ipb_cut.BackColor = System.Drawing.Color.Black;
            this.ipb_cut.BaseImage = null;
            this.ipb_cut.CanReset = true;
            this.ipb_cut.Cursor = System.Windows.Forms.Cursors.Default;
            this.ipb_cut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipb_cut.ForeColor = System.Drawing.Color.White;
            this.ipb_cut.Location = new System.Drawing.Point(0, 0);
            this.ipb_cut.Name = "ipb_cut";
            this.ipb_cut.Size = new System.Drawing.Size(818, 474);
            this.ipb_cut.TabIndex = 4;
            this.ipb_cut.Text = "imageProcessBox1";
            this.ipb_cut.Visible = false;
            // 
            // picBoxImg
            // 
            this.picBoxImg.Location = new System.Drawing.Point(0, 0);
            this.picBoxImg.Name = "picBoxImg";
            this.picBoxImg.Size = new System.Drawing.Size(809, 455);
            this.picBoxImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxImg.TabIndex = 0;
            this.picBoxImg.TabStop = false;
            this.picBoxImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseDown);
            this.picBoxImg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseMove);
            this.picBoxImg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBoxImg_MouseUp);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.flp_tool);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 476);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(820, 54);
            this.panel2.TabIndex = 5;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // flp_tool
            // 
            this.flp_tool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_tool.BackColor = System.Drawing.Color.White;
            this.flp_tool.Controls.Add(this.picBox_leftRotate90);
            this.flp_tool.Controls.Add(this.pic_ZoomOut);
            this.flp_tool.Controls.Add(this.pic_ZoomIn);
            this.flp_tool.Controls.Add(this.btnCut);
            this.flp_tool.Controls.Add(this.btnOk);
            this.flp_tool.Controls.Add(this.btnCancel);
            this.flp_tool.Controls.Add(this.stb_scalex);
            this.flp_tool.Location = new System.Drawing.Point(0, 0);
            this.flp_tool.Name = "flp_tool";
            this.flp_tool.Size = new System.Drawing.Size(521, 52);
            this.flp_tool.TabIndex = 8;
            this.flp_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_MouseDown);
            // 
            // picBox_leftRotate90
            // 
            this.picBox_leftRotate90.BackColor = System.Drawing.Color.White;
            this.picBox_leftRotate90.Image = ((System.Drawing.Image)(resources.GetObject("picBox_leftRotate90.Image")));
            this.picBox_leftRotate90.Location = new System.Drawing.Point(0, 10);
            this.picBox_leftRotate90.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.picBox_leftRotate90.Name = "picBox_leftRotate90";
            this.picBox_leftRotate90.Size = new System.Drawing.Size(26, 26);
            this.picBox_leftRotate90.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_leftRotate90.TabIndex = 16;
            this.picBox_leftRotate90.TabStop = false;
            this.picBox_leftRotate90.Click += new System.EventHandler(this.leftRotate90_Click);
            // 
            // pic_ZoomOut
            // 
            this.pic_ZoomOut.Image = global::BralaRio.Properties.Resources.放大;
            this.pic_ZoomOut.Location = new System.Drawing.Point(46, 10);
            this.pic_ZoomOut.Margin = new System.Windows.Forms.Padding(0, 10, 20, 0);
            this.pic_ZoomOut.Name = "pic_ZoomOut";
            this.pic_ZoomOut.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ZoomOut.TabIndex = 14;
            this.pic_ZoomOut.TabStop = false;
            this.pic_ZoomOut.Click += new System.EventHandler(this.btnBigger_Click);
            // 
            // pic_ZoomIn
            // 
            this.pic_ZoomIn.Image = global::BralaRio.Properties.Resources.缩小;
            this.pic_ZoomIn.Location = new System.Drawing.Point(92, 10);
            this.pic_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.pic_ZoomIn.Name = "pic_ZoomIn";
            this.pic_ZoomIn.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomIn.TabIndex = 15;
            this.pic_ZoomIn.TabStop = false;
            this.pic_ZoomIn.Click += new System.EventHandler(this.btnSmaller_Click);
            // 
            // btnCut
            // 
            this.btnCut.BackColor = System.Drawing.Color.White;
            this.btnCut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnCut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnCut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCut.DownBack = null;
            this.btnCut.DownBaseColor = System.Drawing.Color.Silver;
            this.btnCut.FadeGlow = false;
            this.btnCut.ForeColor = System.Drawing.Color.White;
            this.btnCut.GlowColor = System.Drawing.Color.Transparent;
            this.btnCut.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnCut.IsDrawGlass = false;
            this.btnCut.IsDrawBorder = false;
            this.btnCut.Location = new System.Drawing.Point(218, 10);
            this.btnCut.Margin = new System.Windows.Forms.Padding(100, 10, 15, 3);
            this.btnCut.MouseBack = null;
            this.btnCut.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnCut.Name = "btnCut";
            this.btnCut.NormlBack = null;
            this.btnCut.Radius = 4;
            this.btnCut.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnCut.Size = new System.Drawing.Size(64, 28);
            this.btnCut.TabIndex = 12;
            this.btnCut.Text = "截图";
            this.btnCut.UseVisualStyleBackColor = false;
            this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.DownBack = null;
            this.btnOk.DownBaseColor = System.Drawing.Color.Silver;
            this.btnOk.FadeGlow = false;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.GlowColor = System.Drawing.Color.Transparent;
            this.btnOk.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.IsDrawGlass = false;
            this.btnOk.IsDrawBorder = false;
            this.btnOk.Location = new System.Drawing.Point(300, 10);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 15, 3);
            this.btnOk.MouseBack = null;
            this.btnOk.MouseBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnOk.Name = "btnOk";
            this.btnOk.NormlBack = null;
            this.btnOk.Radius = 4;
            this.btnOk.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOk.Size = new System.Drawing.Size(64, 28);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "发送";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BaseColor = System.Drawing.Color.White;
            this.btnCancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = null;
            this.btnCancel.DownBaseColor = System.Drawing.Color.Silver;
            this.btnCancel.FadeGlow = false;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btnCancel.GlowColor = System.Drawing.Color.Transparent;
            this.btnCancel.InnerBorderColor = System.Drawing.Color.White;
            this.btnCancel.IsDrawGlass = false;
            this.btnCancel.Location = new System.Drawing.Point(382, 10);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnCancel.MouseBack = null;
            this.btnCancel.MouseBaseColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Radius = 4;
            this.btnCancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnCancel.Size = new System.Drawing.Size(64, 28);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // stb_scalex
            // 
            this.stb_scalex.BackColor = System.Drawing.Color.White;
            this.stb_scalex.BackRectangle = new System.Drawing.Rectangle(5, 5, 2, 2);
            this.stb_scalex.Bar = null;
            this.stb_scalex.BarStyle = CCWin.SkinControl.HSLTrackBarStyle.FlatStyle;
            this.stb_scalex.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.stb_scalex.Location = new System.Drawing.Point(3, 44);
            this.stb_scalex.Minimum = 50;
            this.stb_scalex.Name = "stb_scalex";
            this.stb_scalex.Size = new System.Drawing.Size(104, 45);
            this.stb_scalex.TabIndex = 9;
            this.stb_scalex.Track = null;
            this.stb_scalex.Value = 80;
            this.stb_scalex.Scroll += new System.EventHandler(this.stb_scalex_Scroll);
            // 
            // FrmImgSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(820, 530);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(820, 530);
            this.Name = "FrmImgSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmImgSelector_FormClosing);
            this.Load += new System.EventHandler(this.FrmImgSelector_Load);
            this.Shown += new System.EventHandler(this.FrmImgSelector_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmImgSelector_SizeChanged);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxImg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.flp_tool.ResumeLayout(false);
            this.flp_tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_leftRotate90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stb_scalex)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container that owns toolTipShowPercent for disposal.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Crop overlay docked over panel1. It is visible only in crop mode, and its
        /// SelectedRectangle is read in panel1 coordinates.
        /// </summary>
        private WhiteBoardDll.ImageProcessBox ipb_cut;
        /// <summary>
        /// Child of panel1 whose Size and Location carry the zoom and pan. Wheel, buttons, drag and
        /// SizeChanged all rewrite them.
        /// </summary>
        private System.Windows.Forms.PictureBox picBoxImg;
        /// <summary>
        /// Toolbar row that is re-centred by Load and by SizeChanged.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flp_tool;
        /// <summary>
        /// The display-scale slider, with a designer minimum of 50 and a start value of 80. Its
        /// Scroll handler feeds _scalex.
        /// </summary>
        private CCWin.SkinControl.SkinTrackBar stb_scalex;
        private System.Windows.Forms.ToolTip toolTipShowPercent;
        /// <summary>
        /// White 54 px strip docked at the bottom that holds flp_tool.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private CCWin.SkinControl.SkinButton btnCut;
        private CCWin.SkinControl.SkinButton btnOk;
        private CCWin.SkinControl.SkinButton btnCancel;
        /// <summary>
        /// Wired to btnBigger_Click, so it enlarges the image.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_ZoomOut;
        /// <summary>
        /// Wired to btnSmaller_Click, so it shrinks the image.
        /// </summary>
        private System.Windows.Forms.PictureBox pic_ZoomIn;
        private System.Windows.Forms.PictureBox picBox_leftRotate90;
    }
}
