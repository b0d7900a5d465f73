/*
 * Implements a scrollable whiteboard control whose pages are stacked vertically, each with an
 * image bitmap and a line bitmap that are created lazily. Mouse drags draw strokes or erase
 * straight onto the line layers through StrokePath and DrawOnPages, and a left mouse up turns the
 * drag into a DrawMeta or a dock or rotate command that is sent out by event. Data from elsewhere
 * enters through public methods that draw the same way but raise no event. Pages are added as
 * DrawBottom grows, and Compose merges layers for capture, docking, rotation and the page files
 * that Reset writes and LoadSavedPage reads back. Public entry points run on the UI thread through
 * Ui.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace WhiteBoardDll
{
    /// <summary>
    /// The class white board: pages of RealPageSize stacked from the top and scrolled vertically.
    /// Each page keeps an image layer and a line layer above it. Board coordinates run from the top
    /// of the first page. Only the user's mouse input raises OnDrawLineEvent, OnOpenDockEvent and
    /// OnRotateEvent; what comes from the other side (dp_LocalDrawLineEvent, InsertImage, Rotate,
    /// SyncDockFromData) is drawn without them, so it is not sent back.
    /// </summary>
    public class DrawBoard : UserControl
    {
        public delegate void OnFlpScroll();
        public delegate void OnMouseEventUp();
        /// <summary>
        /// Signature of the handler set by SetTransferRotateMetaHandler; once set, it receives the
        /// selected rotate region in place of the board turning it.
        /// </summary>
        public delegate void TransferRotateMetaHandler(DrawMeta meta);
        /// <summary>
        /// Called by dp_LocalDrawLineEvent after a remote erase has been drawn, with the current
        /// scroll value as the second argument.
        /// </summary>
        public delegate void ReceiveEraserMetaHandler(DrawMeta meta, int offsetTop);

        /// <summary>
        /// Raised once per finished stroke or erase, on left mouse up, with every point of the
        /// drag.
        /// </summary>
        public event Action<DrawMeta> OnDrawLineEvent;
        /// <summary>
        /// Raised for a dock the user created and again for each status button the user clicks on
        /// that dock.
        /// </summary>
        public event Action<SyncDockViewCmd> OnOpenDockEvent;
        /// <summary>
        /// Raised only when no rotate handler is set, after the board has turned the region itself.
        /// </summary>
        public event Action<SyncRotateCmd> OnRotateEvent;
        /// <summary>
        /// Raised on every change of the scroll value, including changes made by ScrollTo,
        /// UpdateScrollBar and Reset.
        /// </summary>
        public event OnFlpScroll OnFlpScrollEvent;
        /// <summary>
        /// Raised only at the end of an area selection, even when the region was empty; a finished
        /// stroke returns before it.
        /// </summary>
        public event OnMouseEventUp OnMouseEventUpEvent;

        /// <summary>A page's layers are made when something is first drawn on them.</summary>
        private class Page
        {
            /// <summary>
            /// Holds inserted images and saved backgrounds; OnPaint and Compose draw it below
            /// Lines.
            /// </summary>
            public Bitmap Images;
            public Bitmap Lines;

            /// <summary>
            /// The first call creates a transparent 32bpp bitmap of size, and later calls return
            /// that bitmap whatever size is passed, so a page must be rebuilt when pageSize
            /// changes.
            /// </summary>
            public Bitmap Layer(bool lines, Size size)
            {
                if (lines)
                    return Lines ?? (Lines = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb));
                return Images ?? (Images = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb));
            }

            /// <summary>
            /// Leaves the fields set to disposed bitmaps, so a page is not used again after this;
            /// ClearPages removes it from the list.
            /// </summary>
            public void Dispose()
            {
                Images?.Dispose();
                Lines?.Dispose();
            }
        }

        /// <summary>
        /// Page i covers board y from i * pageSize.Height up to the next page's top.
        /// </summary>
        private readonly List<Page> pages = new List<Page>();
        /// <summary>
        /// Horizontal screen offset of the board: board x 0 is drawn at screen x padding.
        /// </summary>
        private readonly int padding;
        /// <summary>
        /// Folder for the board_BG files; null or empty turns off both saving and loading.
        /// </summary>
        private readonly string backImagePath;
        private readonly VScrollBar scrollBar = new VScrollBar();
        private readonly Label fullHint = new Label();
        /// <summary>
        /// Each tick hides the full hint and stops the timer, so the hint shows for two seconds.
        /// </summary>
        private readonly Timer fullHintTimer = new Timer { Interval = 2000 };
        /// <summary>
        /// Width is fixed at construction; only SetServerInfo changes the height.
        /// </summary>
        private Size pageSize;
        /// <summary>
        /// Stays empty until SetServerInfo, and while its width is 0 ToServer returns y unchanged.
        /// </summary>
        private Size serverSize;
        private int initialPages = 1;
        /// <summary>
        /// Board y below which content lies; it only grows through SetDrawBottom and goes back to 0
        /// on Reset.
        /// </summary>
        private int drawBottom;
        private TransferRotateMetaHandler transferRotateMeta;
        private ReceiveEraserMetaHandler receiveEraser;
        private DrawDock dock;

        private Color penColor = Color.Black;
        private float penWidth = 2f;
        private int eraserWidth = 20;
        /// <summary>
        /// Non-null exactly while a left drag is in progress, for strokes and selections alike.
        /// </summary>
        private List<PointF> stroke;
        /// <summary>
        /// Corners of the area selection in board coordinates, in any order.
        /// </summary>
        private PointF selectStart, selectEnd;
        /// <summary>
        /// Cursor of the drawing tool, put back when an area selection ends.
        /// </summary>
        private Cursor toolCursor = Cursors.Default;

        public DrawBoard(Size size, int padding, string backImagePath)
        {
            this.padding = padding;
            this.backImagePath = backImagePath;
            // The page is as wide as the control minus padding on both sides: a width of 800 with
            // padding 20 gives 760; both sides are at least 1.
            pageSize = new Size(Math.Max(1, size.Width - padding * 2), Math.Max(1, size.Height));
            DoubleBuffered = true;
            BackColor = Color.White;
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Width = 18;
            // Repaints the whole control because every visible page moves.
            scrollBar.ValueChanged += (s, e) => { Invalidate(); OnFlpScrollEvent?.Invoke(); };
            Controls.Add(scrollBar);
            fullHint.Text = "白板已写满";
            fullHint.AutoSize = true;
            fullHint.BackColor = Color.FromArgb(64, 64, 64);
            fullHint.ForeColor = Color.White;
            fullHint.Padding = new Padding(12);
            fullHint.Visible = false;
            Controls.Add(fullHint);
            fullHintTimer.Tick += (s, e) => { fullHintTimer.Stop(); fullHint.Visible = false; };
            // Page 1 may get a saved background here when the folder holds board_BG1.png.
            CreatePages(initialPages);
        }

        #region properties

        /// <summary>The size of one page; its aspect is the server page's once SetServerInfo ran.</summary>
        public Size RealPageSize { get { return pageSize; } }

        /// <summary>The lowest y that holds content; what is added next goes below it.</summary>
        public int DrawBottom
        {
            get { return drawBottom; }
            // Sets the value even when it is smaller; SetDrawBottom is the path that only moves it
            // down.
            set { drawBottom = value; EnsurePages(value); }
        }

        public int ScrollValue { get { return scrollBar.Value; } }

        /// <summary>The part of the board that is on screen, in board coordinates.</summary>
        public Rectangle VisualRect { get { return new Rectangle(0, ScrollValue, pageSize.Width, ViewHeight); } }

        /// <summary>What a drag of the mouse does: Line, Eraser, RectDock or RectRotate.</summary>
        public DrawOpType CurrentDrawType { get; set; } = DrawOpType.Line;

        /// <summary>The top of the visible part, in server page units.</summary>
        public float scollValueTop { get { return ToServer(ScrollValue); } }

        /// <summary>
        /// Bottom edge of the visible part, in server page units.
        /// </summary>
        public float scollValueBotom { get { return ToServer(ScrollValue + ViewHeight); } }

        /// <summary>
        /// At least 1, so the scroll range and LargeChange never become zero or negative on a
        /// collapsed control.
        /// </summary>
        private int ViewHeight { get { return Math.Max(1, ClientSize.Height); } }

        private int TotalHeight { get { return pages.Count * pageSize.Height; } }

        private float ToServer(int y)
        {
            // Scales by the width ratio: server width 1920 and page width 960 map board y 500 to
            // 1000.
            return serverSize.Width > 0 ? y * serverSize.Width * 1f / pageSize.Width : y;
        }

        #endregion

        #region setup and tools

        /// <summary>
        /// Gives the page the aspect of the server page (same width, height to match) and starts
        /// with pageCount pages.
        /// </summary>
        public void SetServerInfo(Size serverPageSize, int pageCount)
        {
            Ui(() =>
            {
                serverSize = serverPageSize;
                initialPages = Math.Max(1, pageCount);
                if (serverPageSize.Width > 0 && serverPageSize.Height > 0)
                {
                    // Keeps the page width and matches the server aspect: width 960 and a
                    // 1920x1080 server page give height 540.
                    int height = (int)Math.Round(pageSize.Width * 1.0 * serverPageSize.Height / serverPageSize.Width);
                    if (height != pageSize.Height)
                    {
                        pageSize = new Size(pageSize.Width, Math.Max(1, height));
                        // Every page and its drawing is dropped, because Layer would keep
                        // returning bitmaps of the old height.
                        ClearPages();
                    }
                }
                // Only adds pages, so when the height did not change the pages already there are
                // kept.
                EnsurePageCount(initialPages);
            });
        }

        public void SetTransferRotateMetaHandler(TransferRotateMetaHandler handler)
        {
            transferRotateMeta = handler;
        }

        public void SetReciveEraserHandler(ReceiveEraserMetaHandler handler)
        {
            receiveEraser = handler;
        }

        public void SwitchToDrawLineState(Color color, float width)
        {
            penColor = color;
            penWidth = width;
            CurrentDrawType = DrawOpType.Line;
        }

        public void SwitchToEraseState(int width)
        {
            // Widths below 1 become 1.
            eraserWidth = Math.Max(1, width);
            CurrentDrawType = DrawOpType.Eraser;
        }

        /// <summary>The next drag selects a region that is locked on the board.</summary>
        public void BeginToSelectDockArea()
        {
            CurrentDrawType = DrawOpType.RectDock;
            // Only the shown cursor changes; toolCursor is kept for when the selection ends.
            base.Cursor = Cursors.Cross;
        }

        /// <summary>The next drag selects a region to rotate.</summary>
        public void BeginToSelectRotateArea()
        {
            CurrentDrawType = DrawOpType.RectRotate;
            base.Cursor = Cursors.Cross;
        }

        /// <summary>The cursor of the drawing tools; an area selection shows a cross until it ends.</summary>
        public void SetMouseIcon(Cursor cursor)
        {
            toolCursor = cursor;
            // Also shown at once, even when an area selection is pending.
            base.Cursor = cursor;
        }

        public void SetNextFocus()
        {
            Focus();
        }

        #endregion

        #region pages and scrolling

        /// <summary>Adds count pages at the bottom and returns how many pages there are.</summary>
        public int CreateDrawPage(int count)
        {
            // Ui runs synchronously, so the count read after it includes the new pages.
            Ui(() => CreatePages(count));
            return pages.Count;
        }

        /// <summary>Scrolls to the top of page (counted from 1).</summary>
        public void SetToTargetPageVisible(int page)
        {
            // Page 1 is y 0; page 3 with height 540 is y 1080, clamped by ScrollTo.
            ScrollTo((page - 1) * pageSize.Height);
        }

        public void ScrollTo(int y)
        {
            Ui(() =>
            {
                // The last reachable top puts the bottom of the last page at the bottom of the
                // view: total 1620 and view 600 give 1020.
                int max = Math.Max(0, TotalHeight - ViewHeight);
                scrollBar.Value = Math.Max(0, Math.Min(max, y));
            });
        }

        /// <summary>Content reaches down to bottom: pages are added to hold it.</summary>
        public void SetDrawBottom(int bottom)
        {
            Ui(() =>
            {
                // Smaller values are ignored, so content bottom never moves up here.
                if (bottom > drawBottom)
                    DrawBottom = bottom;
            });
        }

        /// <summary>Tells the user that the board holds no more.</summary>
        public void ShowFull()
        {
            Ui(() =>
            {
                // Centred over the page area and the visible height, never at a negative position.
                fullHint.Location = new Point(Math.Max(0, (pageSize.Width - fullHint.Width) / 2), Math.Max(0, (ViewHeight - fullHint.Height) / 2));
                fullHint.Visible = true;
                fullHint.BringToFront();
                // Stopping before starting restarts the two-second countdown, so a repeated call
                // keeps the hint up longer.
                fullHintTimer.Stop();
                fullHintTimer.Start();
            });
        }

        /// <summary>
        /// Reset passes saved false; pages added later by growth use the default and look for their
        /// files.
        /// </summary>
        private void CreatePages(int count, bool saved = true)
        {
            for (int i = 0; i < count; i++)
            {
                var page = new Page();
                if (saved)
                    LoadSavedPage(page, pages.Count + 1);
                pages.Add(page);
            }
            // The scroll range is widened to reach the new pages.
            UpdateScrollBar();
        }

        /// <summary>
        /// A page that Reset kept (board_BG&lt;n&gt;.png) is the background of page n when the class
        /// is entered again; the ops drawn since come by sync.
        /// </summary>
        private void LoadSavedPage(Page page, int number)
        {
            // With folder F and number 3 this is F/board_BG3.png.
            string file = string.IsNullOrEmpty(backImagePath) ? null : Path.Combine(backImagePath, "board_BG" + number + ".png");
            if (file == null || !File.Exists(file))
                return;
            try
            {
                // The saved image is drawn scaled to pageSize, so a file of another size still
                // fills the page.
                using (var saved = new Bitmap(file))
                using (Graphics g = Graphics.FromImage(page.Layer(false, pageSize)))
                    g.DrawImage(saved, new Rectangle(Point.Empty, pageSize));
            }
            catch (Exception)
            {
                // An unreadable file leaves the page blank.
            }
        }

        private void EnsurePageCount(int count)
        {
            if (pages.Count < count)
                CreatePages(count - pages.Count);
        }

        private void EnsurePages(int bottom)
        {
            // Ceiling division: bottom 541 with height 540 needs 2 pages, bottom 540 needs 1, and
            // bottom 0 adds none.
            EnsurePageCount((bottom + pageSize.Height - 1) / pageSize.Height);
        }

        private void ClearPages()
        {
            foreach (Page page in pages)
                page.Dispose();
            // The list is left empty; every caller creates pages afterwards.
            pages.Clear();
        }

        private void UpdateScrollBar()
        {
            scrollBar.Minimum = 0;
            // The new value is never above the old one and at most TotalHeight - ViewHeight, so it
            // fits both the old and the new Maximum and setting it cannot be out of range.
            scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Value, TotalHeight - ViewHeight));
            scrollBar.LargeChange = ViewHeight;
            scrollBar.SmallChange = Math.Max(1, ViewHeight / 10);
            // With total 1080 and view 600, Maximum 1079 and LargeChange 600 let the top of the
            // view reach 480.
            scrollBar.Maximum = Math.Max(0, TotalHeight - 1);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Integer division counts whole wheel notches, each worth three small steps: view 600
            // gives a step of 60, so one notch up scrolls 180; a delta under 120 scrolls nothing.
            ScrollTo(ScrollValue - e.Delta / 120 * scrollBar.SmallChange * 3);
        }

        #endregion

        #region layers

        /// <summary>Runs draw on the layer of every page that the band top..bottom touches.</summary>
        private void DrawOnPages(bool lines, float top, float bottom, Action<Graphics> draw)
        {
            int h = pageSize.Height;
            // Pages are added first so a band below the last page still has somewhere to draw.
            EnsurePages((int)Math.Ceiling(bottom));
            // Starts at the page holding top (0 for negative top) and includes each page whose top
            // is not below bottom, so a band crossing a page border is drawn on both pages.
            for (int i = Math.Max(0, (int)top / h); i < pages.Count && i * h <= bottom; i++)
            {
                using (Graphics g = Graphics.FromImage(pages[i].Layer(lines, pageSize)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Moves page i's origin to board y i * h so draw can use board coordinates;
                    // each bitmap clips what falls outside it.
                    g.TranslateTransform(0, -i * h);
                    draw(g);
                }
            }
            // Repaints only the band, moved from board to screen y, with a pixel of margin above
            // and below.
            Invalidate(new Rectangle(padding, (int)top - ScrollValue - 1, pageSize.Width, (int)(bottom - top) + 3));
        }

        private void StrokePath(List<PointF> points, Pen pen, bool erase)
        {
            RectangleF bounds = PointAndRectHelper.getPointsRect(points);
            // Half the pen width plus one pixel, so the band covers the stroke's thickness.
            float half = pen.Width / 2 + 1;
            DrawOnPages(true, bounds.Top - half, bounds.Bottom + half, g =>
            {
                if (erase)
                    g.CompositingMode = CompositingMode.SourceCopy;
                // A single point or a drag that never moved is filled as a dot, since DrawLines
                // needs at least two points.
                if (points.Count == 1 || bounds.Width == 0 && bounds.Height == 0)
                {
                    using (var brush = new SolidBrush(pen.Color))
                        g.FillEllipse(brush, points[0].X - pen.Width / 2, points[0].Y - pen.Width / 2, pen.Width, pen.Width);
                }
                else
                    g.DrawLines(pen, points.ToArray());
            });
            if (!erase)
                SetDrawBottom((int)Math.Ceiling(bounds.Bottom + half));
        }

        /// <summary>The layers of the board part rect put together at level.</summary>
        private Bitmap Compose(Rectangle rect, CaptureCanvasLevel level)
        {
            // Sizes below 1 become 1, as Bitmap needs positive sizes.
            var bitmap = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height), PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Levels with no background clear nothing, so the result stays transparent.
                if (level == CaptureCanvasLevel.ImageWithWhiteBg || level == CaptureCanvasLevel.LineAndImageWithWhiteBg)
                    g.Clear(Color.White);
                else if (level == CaptureCanvasLevel.LineAndImageWithLocalBg)
                    g.Clear(BackColor);
                int h = pageSize.Height;
                for (int i = Math.Max(0, rect.Top / h); i < pages.Count && i * h < rect.Bottom; i++)
                {
                    // Page position relative to rect: rect top 500 and page 1 at 540 draw the page
                    // at y 40.
                    var at = new Point(-rect.X, i * h - rect.Y);
                    if (level != CaptureCanvasLevel.LineLevel && pages[i].Images != null)
                        g.DrawImageUnscaled(pages[i].Images, at);
                    // LineLevel skips images, while ImageLevel and ImageWithWhiteBg skip lines.
                    if (level != CaptureCanvasLevel.ImageLevel && level != CaptureCanvasLevel.ImageWithWhiteBg && pages[i].Lines != null)
                        g.DrawImageUnscaled(pages[i].Lines, at);
                }
            }
            return bitmap;
        }

        /// <summary>Copies the part rect of one layer into a bitmap and clears it there.</summary>
        private Bitmap CutLayer(bool lines, Rectangle rect)
        {
            // The copy is taken before the area is cleared below.
            Bitmap part = Compose(rect, lines ? CaptureCanvasLevel.LineLevel : CaptureCanvasLevel.ImageLevel);
            DrawOnPages(lines, rect.Top, rect.Bottom, g =>
            {
                // A transparent fill with SourceCopy wipes the area; rect is in board coordinates
                // because DrawOnPages has moved the origin.
                g.CompositingMode = CompositingMode.SourceCopy;
                using (var clear = new SolidBrush(Color.Transparent))
                    g.FillRectangle(clear, rect);
            });
            return part;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int h = pageSize.Height;
            // Only pages that overlap the view are painted.
            for (int i = Math.Max(0, ScrollValue / h); i < pages.Count && i * h < ScrollValue + ViewHeight; i++)
            {
                int y = i * h - ScrollValue;
                if (pages[i].Images != null)
                    e.Graphics.DrawImageUnscaled(pages[i].Images, padding, y);
                if (pages[i].Lines != null)
                    e.Graphics.DrawImageUnscaled(pages[i].Lines, padding, y);
                // A dashed line at the top of each page but the first shows page borders.
                if (i > 0)
                {
                    using (var pen = new Pen(Color.Gainsboro) { DashStyle = DashStyle.Dash })
                        e.Graphics.DrawLine(pen, padding, y, padding + pageSize.Width, y);
                }
            }
            // The selection frame shows only while a selection drag is running.
            if (stroke != null && (CurrentDrawType == DrawOpType.RectDock || CurrentDrawType == DrawOpType.RectRotate))
            {
                Rectangle r = Rectangle.Round(selectStart.getPointsRect(selectEnd));
                // Moves the board rectangle to screen coordinates, the reverse of ToBoard.
                r.Offset(padding, -ScrollValue);
                using (var pen = new Pen(Color.DodgerBlue, 2) { DashStyle = DashStyle.Dash })
                    e.Graphics.DrawRectangle(pen, r);
            }
        }

        #endregion

        #region user input

        private PointF ToBoard(Point p)
        {
            return new PointF(p.X - padding, p.Y + ScrollValue);
        }

        private Pen ToolPen()
        {
            // A new pen on each call; the callers dispose it, except the one handed on inside a
            // DrawMeta.
            return CurrentDrawType == DrawOpType.Eraser ? DrawMeta.RoundPen(Color.Transparent, eraserWidth) : DrawMeta.RoundPen(penColor, penWidth);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus lets the board get wheel events after a click.
            Focus();
            if (e.Button != MouseButtons.Left)
                return;
            PointF p = ToBoard(e.Location);
            stroke = new List<PointF> { p };
            // A selection also starts stroke, which marks the drag as running for OnMouseMove and
            // OnMouseUp.
            selectStart = selectEnd = p;
            if (CurrentDrawType == DrawOpType.Line || CurrentDrawType == DrawOpType.Eraser)
            {
                // A click alone already leaves a dot.
                using (Pen pen = ToolPen())
                    StrokePath(stroke, pen, CurrentDrawType == DrawOpType.Eraser);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (stroke == null)
                return;
            PointF p = ToBoard(e.Location);
            if (CurrentDrawType == DrawOpType.Line || CurrentDrawType == DrawOpType.Eraser)
            {
                PointF last = stroke[stroke.Count - 1];
                // Repeated positions are skipped so the list holds no duplicate neighbours.
                if (last == p)
                    return;
                stroke.Add(p);
                using (Pen pen = ToolPen())
                    StrokePath(new List<PointF> { last, p }, pen, CurrentDrawType == DrawOpType.Eraser);
            }
            else
            {
                selectEnd = p;
                // The whole control is repainted because the old frame must vanish as well.
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A mouse up with no drag, or with another button, does nothing.
            if (stroke == null || e.Button != MouseButtons.Left)
                return;
            List<PointF> points = stroke;
            // Cleared first so the drag counts as ended before any event handler runs.
            stroke = null;
            if (CurrentDrawType == DrawOpType.Line || CurrentDrawType == DrawOpType.Eraser)
            {
                var meta = new DrawMeta
                {
                    startPoint = points[0],
                    endPoint = points[points.Count - 1],
                    pointLsit = points,
                    drawPen = ToolPen(),
                    drawType = CurrentDrawType,
                    dataSrc = DataFrom.Drawer,
                    pointyType = PointYType.BaseHigh
                };
                OnDrawLineEvent?.Invoke(meta);
                // Returns so OnMouseEventUpEvent is not raised for strokes.
                return;
            }
            if (CurrentDrawType != DrawOpType.RectDock && CurrentDrawType != DrawOpType.RectRotate)
                return;
            selectEnd = ToBoard(e.Location);
            Rectangle rect = Rectangle.Round(selectStart.getPointsRect(selectEnd));
            // Clipped to the board: a drag from x -30 over the padding to 200 gives x 0 to 200.
            rect.Intersect(new Rectangle(0, 0, pageSize.Width, TotalHeight));
            DrawOpType selected = CurrentDrawType;
            // The board goes back to the line tool with the current pen after each selection.
            SwitchToDrawLineState(penColor, penWidth);
            base.Cursor = toolCursor;
            Invalidate();
            // A click without a drag, or a region wholly off the board, only ends the selection
            // mode.
            if (rect.Width > 0 && rect.Height > 0)
            {
                if (selected == DrawOpType.RectDock)
                    SelectedDockArea(rect);
                else
                    SelectedRotateArea(rect);
            }
            OnMouseEventUpEvent?.Invoke();
        }

        private void SelectedDockArea(Rectangle rect)
        {
            var cmd = new SyncDockViewCmd
            {
                dockStatus = DockCmdStatus.CreatyDock,
                sendSyncCodataId = (ulong)(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond % int.MaxValue),
                rect = rect,
                pointType = CoordinateType.ScreenRatio
            };
            // Shown locally first, since SyncDockFromData raises no event, and then sent.
            SyncDockFromData(cmd);
            OnOpenDockEvent?.Invoke(cmd);
        }

        /// <summary>
        /// The form's rotate editor takes the region when it has set its handler; else the region
        /// is turned right at once.
        /// </summary>
        private void SelectedRotateArea(Rectangle rect)
        {
            var meta = new DrawMeta
            {
                startPoint = rect.Location,
                endPoint = new PointF(rect.Right, rect.Bottom),
                drawType = DrawOpType.RectRotate,
                dataSrc = DataFrom.Drawer,
                pointyType = PointYType.BaseHigh
            };
            // With a handler set, this method neither turns the region nor raises OnRotateEvent.
            if (transferRotateMeta != null)
            {
                transferRotateMeta(meta);
                return;
            }
            // A right quarter turn about the region's top-left corner.
            var cmd = new SyncRotateCmd { rect = rect, RotateType = ImageRotateType.Right, pointType = CoordinateType.ScreenRatio, PivotPoint = rect.Location };
            Rotate(cmd);
            OnRotateEvent?.Invoke(cmd);
        }

        #endregion

        #region drawing from data

        /// <summary>Draws a stroke or an erase that came from elsewhere; raises no event.</summary>
        public void dp_LocalDrawLineEvent(DrawMeta meta)
        {
            // A stroke without a pen is ignored.
            if (meta == null || meta.drawPen == null)
                return;
            Ui(() =>
            {
                bool erase = meta.drawType == DrawOpType.Eraser;
                // Erases use a transparent pen whatever color the meta carries, keeping only its
                // width.
                using (Pen pen = DrawMeta.RoundPen(erase ? Color.Transparent : meta.drawPen.Color, meta.drawPen.Width))
                    StrokePath(meta.GetPoints(), pen, erase);
                // Only remote erases reach the handler, after the erase has been drawn.
                if (erase && meta.dataSrc == DataFrom.Remote && receiveEraser != null)
                    receiveEraser(meta, ScrollValue);
            });
        }

        /// <summary>
        /// Puts meta's image (or the file imgLocalPath) into targetRect moved down by offsetTop,
        /// over what the image layer held there.
        /// </summary>
        public void InsertImage(InsertImageMeta meta, int offsetTop)
        {
            if (meta == null)
                return;
            Ui(() =>
            {
                Image image = meta.srcImg ?? WBFileHelper.GetImageFromLocalFile(meta.imgLocalPath);
                if (image == null)
                    return;
                Rectangle rect = meta.targetRect;
                // With no usable target size, the size comes from GenerateImageArea at the given
                // location.
                if (rect.Width <= 0 || rect.Height <= 0)
                    rect = new Rectangle(rect.Location, GenerateImageArea(meta));
                rect.Offset(0, offsetTop);
                DrawOnPages(false, rect.Top, rect.Bottom, g =>
                {
                    // Clipped: under libgdiplus a SourceCopy DrawImage clears the whole layer outside the image.
                    g.SetClip(rect);
                    // SourceCopy replaces the image layer in rect, including where the image is
                    // transparent, rather than blending with an older image there.
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.DrawImage(image, rect);
                });
                // The content bottom moves to the image's bottom if that is lower.
                SetDrawBottom(rect.Bottom);
                // Only an image loaded from file is disposed; a srcImg stays with the caller.
                if (image != meta.srcImg)
                    image.Dispose();
            });
        }

        /// <summary>
        /// The size meta's image takes on the board: scaleX of the page width (a Full image also
        /// within scaleY of the page height), else its own size within the page width; the aspect
        /// is kept.
        /// </summary>
        public Size GenerateImageArea(InsertImageMeta meta)
        {
            // The file is loaded only to read its size and is disposed at once.
            Image image = meta.srcImg ?? WBFileHelper.GetImageFromLocalFile(meta.imgLocalPath);
            if (image == null)
                return meta.targetRect.Size;
            Size size = image.Size;
            if (image != meta.srcImg)
                image.Dispose();
            double maxW = meta.scaleX > 0 ? pageSize.Width * meta.scaleX : Math.Min(size.Width, pageSize.Width);
            double maxH = meta.positionType == InsertImagePositionType.Full && meta.scaleY > 0 ? pageSize.Height * meta.scaleY : double.MaxValue;
            // Page 960x540, image 1920x1080 and scaleX 0.5 give 480x270; without scaleX, a
            // 1200-wide image scales by 0.8 and a 400x300 one stays as it is; Full with scaleX 1
            // and scaleY 0.5 turns 1000x1000 into 270x270.
            double scale = Math.Min(maxW / size.Width, maxH / size.Height);
            return new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
        }

        /// <summary>
        /// Turns the region cmd.rect (lines and images) about its top-left corner; a quarter turn
        /// swaps its width and height. Raises no event.
        /// </summary>
        public void Rotate(SyncRotateCmd cmd)
        {
            if (cmd == null || cmd.rect.Width <= 0 || cmd.rect.Height <= 0)
                return;
            RotateFlipType flip;
            switch (cmd.RotateType)
            {
                case ImageRotateType.Left: flip = RotateFlipType.Rotate270FlipNone; break;
                case ImageRotateType.Right: flip = RotateFlipType.Rotate90FlipNone; break;
                case ImageRotateType.Horizon: flip = RotateFlipType.Rotate180FlipNone; break;
                // Any other rotate type does nothing.
                default: return;
            }
            Ui(() =>
            {
                Rectangle rect = cmd.rect;
                bool quarter = flip != RotateFlipType.Rotate180FlipNone;
                // A 200x100 region at (50,60) becomes 100x200 at (50,60) after a quarter turn.
                var target = new Rectangle(rect.Location, quarter ? new Size(rect.Height, rect.Width) : rect.Size);
                // Images first and then lines, each layer turned on its own so lines stay above
                // images.
                foreach (bool lines in new[] { false, true })
                {
                    // The source area is cleared before the turned copy is drawn, so content of
                    // the old area outside the target is gone.
                    using (Bitmap part = CutLayer(lines, rect))
                    {
                        part.RotateFlip(flip);
                        // Drawn with normal blending, so transparent parts of the copy keep what
                        // lies under the target outside the cleared area.
                        DrawOnPages(lines, target.Top, target.Bottom, g => g.DrawImageUnscaled(part, target.Location));
                    }
                }
                SetDrawBottom(target.Bottom);
            });
        }

        /// <summary>
        /// Applies a dock command: a new dock shows the region cmd.rect locked at the top of the
        /// board; the others minimise, restore or remove it. Raises no event.
        /// </summary>
        public void SyncDockFromData(SyncDockViewCmd cmd)
        {
            if (cmd == null)
                return;
            Ui(() =>
            {
                if (cmd.dockStatus == DockCmdStatus.CreatyDock)
                {
                    // Only one dock exists at a time; a new one replaces the old.
                    RemoveDock();
                    // A snapshot at command time that later drawing does not update; the dock
                    // disposes this bitmap when it is disposed.
                    dock = new DrawDock(cmd.sendSyncCodataId, Compose(cmd.rect, CaptureCanvasLevel.LineAndImageWithWhiteBg));
                    // A button click is applied locally and then sent, like a new dock.
                    dock.StatusRequested += status =>
                    {
                        var change = new SyncDockViewCmd { dockStatus = status, sendSyncCodataId = dock.Id, pointType = CoordinateType.ScreenRatio };
                        SyncDockFromData(change);
                        OnOpenDockEvent?.Invoke(change);
                    };
                    // Placed in the parent when there is one, so the dock stays fixed while the
                    // board scrolls beneath.
                    Control host = Parent ?? this;
                    host.Controls.Add(dock);
                    // Lined up with the region's x at the top of the board, in the host's
                    // coordinates.
                    dock.Location = host == this ? new Point(padding + cmd.rect.X, 0) : new Point(Left + padding + cmd.rect.X, Top);
                    dock.BringToFront();
                }
                else if (dock != null && dock.Id == cmd.sendSyncCodataId)
                {
                    if (cmd.dockStatus == DockCmdStatus.Remove)
                        RemoveDock();
                    else
                        dock.SetMinimized(cmd.dockStatus == DockCmdStatus.PageTurning);
                }
            });
        }

        private void RemoveDock()
        {
            if (dock == null)
                return;
            // Removed from whichever control hosts it before disposal.
            dock.Parent?.Controls.Remove(dock);
            dock.Dispose();
            dock = null;
        }

        #endregion

        #region capture and reset

        /// <summary>The visible part of the board at level; targetRect is where it lies on the board.</summary>
        public InsertImageMeta GetCurVisibleBoardImageMeta(CaptureCanvasLevel level)
        {
            // Set inside the closure; Ui is synchronous, so it is filled in before the return.
            InsertImageMeta meta = null;
            Ui(() =>
            {
                Rectangle rect = VisualRect;
                meta = new InsertImageMeta { srcImg = Compose(rect, level), targetRect = rect, positionType = InsertImagePositionType.StartPoint, pointyType = PointYType.BaseHigh };
            });
            return meta;
        }

        /// <summary>
        /// Empties the board. The pages are kept as board_BG&lt;n&gt;.png in the board's folder (a
        /// return to the class starts from them), or with deleImg those files are deleted.
        /// </summary>
        public void Reset(bool deleImg)
        {
            Ui(() =>
            {
                if (!string.IsNullOrEmpty(backImagePath))
                {
                    try
                    {
                        WBFileHelper.CreateDir(backImagePath);
                        // All old files are deleted first, so no page left from a longer board
                        // remains.
                        foreach (string file in Directory.GetFiles(backImagePath, "board_BG*.png"))
                            File.Delete(file);
                        if (!deleImg)
                        {
                            // Saves each page whose top lies above drawBottom, at least page 1:
                            // drawBottom 600 with height 540 saves pages 1 and 2.
                            for (int i = 0; i < pages.Count && i * pageSize.Height < Math.Max(drawBottom, 1); i++)
                            {
                                using (Bitmap page = Compose(new Rectangle(0, i * pageSize.Height, pageSize.Width, pageSize.Height), CaptureCanvasLevel.LineAndImageWithWhiteBg))
                                    page.Save(Path.Combine(backImagePath, "board_BG" + (i + 1) + ".png"), ImageFormat.Png);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // The pages are not kept; the board is reset anyway.
                    }
                }
                RemoveDock();
                ClearPages();
                // saved false keeps the files just written from being loaded into the emptied
                // board.
                CreatePages(initialPages, false);
                drawBottom = 0;
                stroke = null;
                // Back at the top; if the value changes, ValueChanged raises OnFlpScrollEvent.
                scrollBar.Value = 0;
                Invalidate();
            });
        }

        #endregion

        private void Ui(Action action)
        {
            // Invoke is used only off the UI thread once a handle exists; otherwise the action
            // runs on the calling thread.
            if (InvokeRequired && IsHandleCreated && !IsDisposed)
                Invoke(action);
            else
                action();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Frees every page bitmap and the dock with its snapshot.
                ClearPages();
                fullHintTimer.Dispose();
                RemoveDock();
            }
            base.Dispose(disposing);
        }
    }
}
