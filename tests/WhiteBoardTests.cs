/*
 * Checks that the white board raises events for what the user does and stays silent for what is
 * replayed from elsewhere. Board collects every draw, dock and rotate event in Sent, and Drag
 * feeds it a press, moves and a release as a user would. Remote operations go straight to
 * dp_LocalDrawLineEvent, Rotate or SyncDockFromData. Results are read as pixels of the visible
 * area, so they depend on the scroll position; other tests cover inserted images, page files, the
 * crop box and coordinate scaling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WhiteBoardDll;
using Xunit;

namespace Tests
{
    /// <summary>The class white board: user strokes are sent, replays are only drawn.</summary>
    public class WhiteBoardTests
    {
        /// <summary>
        /// Exposes the protected mouse handlers and records outgoing events, so an empty Sent means
        /// nothing would have been sent.
        /// </summary>
        private class Board : DrawBoard
        {
            public readonly List<object> Sent = new List<object>();

            public Board() : base(new Size(400, 300), 0, null)
            {
                Size = new Size(418, 300);
                OnDrawLineEvent += m => Sent.Add(m);
                OnOpenDockEvent += c => Sent.Add(c);
                OnRotateEvent += c => Sent.Add(c);
            }

            /// <summary>
            /// A move is raised for every point, the first included, between a press at the first
            /// point and a release at the last; points needs at least one entry.
            /// </summary>
            public void Drag(params Point[] points)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, points[0].X, points[0].Y, 0));
                foreach (Point p in points)
                    OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, p.X, p.Y, 0));
                Point last = points[points.Length - 1];
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, last.X, last.Y, 0));
            }

            /// <summary>
            /// Alpha above zero marks a drawn pixel, alpha zero an empty one; x and y are relative
            /// to the visible area, not to the board's top.
            /// </summary>
            public Color Pixel(int x, int y, CaptureCanvasLevel level = CaptureCanvasLevel.LineLevel)
            {
                using (InsertImageMeta meta = GetCurVisibleBoardImageMeta(level))
                    return ((Bitmap)meta.srcImg).GetPixel(x, y);
            }
        }

        private static DrawMeta Remote(DrawOpType type, Color color, float width, params PointF[] points)
        {
            return new DrawMeta { drawType = type, dataSrc = DataFrom.Remote, drawPen = new Pen(color, width), pointLsit = new List<PointF>(points) };
        }

        [Fact]
        public void UserStrokeRaisesOneDrawLineEventWithItsPointsAndPen()
        {
            using (var board = new Board())
            {
                board.SwitchToDrawLineState(Color.Red, 3f);
                board.Drag(new Point(10, 20), new Point(50, 20), new Point(90, 20));

                var meta = Assert.IsType<DrawMeta>(Assert.Single(board.Sent));
                Assert.Equal(DrawOpType.DrawLine, meta.drawType);
                // Each point appears once, although Drag both presses at and moves to the first
                // point.
                Assert.Equal(new[] { new PointF(10, 20), new PointF(50, 20), new PointF(90, 20) }, meta.pointLsit);
                Assert.Equal(Color.Red.ToArgb(), meta.drawPen.Color.ToArgb());
                Assert.Equal(3f, meta.drawPen.Width);
                // (50,20) lies on the stroke between its first and last points, so the red pen
                // must have marked it.
                Assert.True(board.Pixel(50, 20).A > 0);
                Assert.True(board.DrawBottom >= 20);
            }
        }

        [Fact]
        public void RemoteLineIsDrawnWithoutRaisingAnyEventAndEraseClearsIt()
        {
            using (var board = new Board())
            {
                // At scroll 0 the visible area starts at the board's top, so Pixel coordinates
                // equal board coordinates.
                board.ScrollTo(0);
                board.dp_LocalDrawLineEvent(Remote(DrawOpType.DrawLine, Color.Blue, 4f, new PointF(20, 100), new PointF(200, 100)));
                Assert.Equal(Color.Blue.ToArgb(), board.Pixel(100, 100).ToArgb());
                Assert.Empty(board.Sent);

                // The user's eraser over half of it: sent as an erase, and the pixels go.
                board.SwitchToEraseState(20);
                // The 20-wide eraser runs from x = 60 to 140, so (100,100) is erased while
                // (30,100), 30 pixels left of its start, keeps the blue line.
                board.Drag(new Point(60, 100), new Point(140, 100));
                Assert.Equal(DrawOpType.Erase, Assert.IsType<DrawMeta>(Assert.Single(board.Sent)).drawType);
                Assert.Equal(0, board.Pixel(100, 100).A);
                Assert.True(board.Pixel(30, 100).A > 0);

                // A remote erase clears the rest, again without an event.
                board.dp_LocalDrawLineEvent(Remote(DrawOpType.Eraser, Color.Transparent, 20f, new PointF(10, 100), new PointF(210, 100)));
                Assert.Equal(0, board.Pixel(30, 100).A);
                Assert.Single(board.Sent);
            }
        }

        [Fact]
        public void RemoteRotateAndDockChangeTheBoardSilentlyWhileUserDockIsSent()
        {
            using (var board = new Board())
            {
                board.dp_LocalDrawLineEvent(Remote(DrawOpType.DrawLine, Color.Black, 2f, new PointF(10, 12), new PointF(50, 12)));
                // A right quarter turn of (10,10)-(60,30) about its corner puts the row y=12 in
                // the column x = 10 + (30-1-12) = 27.
                board.Rotate(new SyncRotateCmd { rect = new Rectangle(10, 10, 50, 20), RotateType = ImageRotateType.Right });
                Assert.Equal(0, board.Pixel(40, 12).A);
                // The line's x from 10 to 50 becomes y = 10 + (x - 10) in that column, so x = 40
                // lands at (27,40).
                Assert.True(board.Pixel(27, 40).A > 0);
                board.SyncDockFromData(new SyncDockViewCmd { dockStatus = DockCmdStatus.CreatyDock, rect = new Rectangle(0, 0, 80, 80), sendSyncCodataId = 7 });
                Assert.Empty(board.Sent);

                board.BeginToSelectDockArea();
                board.Drag(new Point(5, 5), new Point(100, 60));
                var dock = Assert.IsType<SyncDockViewCmd>(Assert.Single(board.Sent));
                Assert.Equal(DockCmdStatus.CreatyDock, dock.dockStatus);
                // The dock rectangle spans from the press point to the release point.
                Assert.Equal(Rectangle.FromLTRB(5, 5, 100, 60), dock.rect);
            }
        }

        [Fact]
        public void InsertedImageLandsAtItsRectBelowTheFirstPageAndIsKeptOnReset()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "wb-test-" + System.Guid.NewGuid());
            using (var board = new DrawBoard(new Size(400, 300), 0, dir) { Size = new Size(418, 300) })
            using (var image = new Bitmap(100, 50))
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.Green);
                board.InsertImage(new InsertImageMeta { srcImg = image, targetRect = new Rectangle(10, 500, 200, 100) }, 0);
                // The image's rect ends at 500 + 100 = 600, which becomes the lowest drawn point
                // though nothing else was drawn.
                Assert.Equal(600, board.DrawBottom);
                board.ScrollTo(300);
                using (InsertImageMeta seen = board.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.ImageLevel))
                {
                    // Scrolled to 300, the visible area is the second 300-high page, board rows
                    // 300 to 599.
                    Assert.Equal(new Rectangle(0, 300, 400, 300), seen.targetRect);
                    // Visible (200,250) is board (200,550), inside the image's rect, x 10 to 209
                    // and y 500 to 599.
                    Assert.Equal(Color.Green.ToArgb(), ((Bitmap)seen.srcImg).GetPixel(200, 250).ToArgb());
                }
                // For a 100 by 50 image with scaleX 0.5 the test expects 200 by 100, each side
                // divided by 0.5.
                Assert.Equal(new Size(200, 100), board.GenerateImageArea(new InsertImageMeta { srcImg = image, scaleX = 0.5 }));

                // Leaving the class keeps the two pages with content; deleting removes them.
                board.Reset(false);
                Assert.Equal(2, System.IO.Directory.GetFiles(dir, "board_BG*.png").Length);
                Assert.Equal(0, board.DrawBottom);
                board.Reset(true);
                Assert.Empty(System.IO.Directory.GetFiles(dir, "board_BG*.png"));
            }
        }

        /// <summary>
        /// One press, a single move and a release: a drag from (x,y) to (x2,y2).
        /// </summary>
        private class CropBox : ImageProcessBox
        {
            public void Press(MouseButtons button, int x, int y, int x2, int y2)
            {
                OnMouseDown(new MouseEventArgs(button, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(button, 0, x2, y2, 0));
                OnMouseUp(new MouseEventArgs(button, 1, x2, y2, 0));
            }
        }

        // The crop box of FrmImgSelector gives the dragged rectangle, which becomes
        // fractions of the picture; a right click clears it.
        [Fact]
        public void CropSelectionIsTheDraggedRectangleAsFractionsOfThePicture()
        {
            using (var box = new CropBox { Size = new Size(400, 300), CanReset = true, BaseImage = new Bitmap(400, 300) })
            {
                // The drag runs from bottom right to top left, yet the selection is left 100, top
                // 50, right 300, bottom 250.
                box.Press(MouseButtons.Left, 300, 250, 100, 50);
                Assert.Equal(Rectangle.FromLTRB(100, 50, 300, 250), box.SelectedRectangle);
                // Against a 400 by 200 picture: 100/400 = 0.25, 50/200 = 0.25, width 200/400 =
                // 0.5, height 200/200 = 1.
                Assert.Equal(new RectangleF(0.25f, 0.25f, 0.5f, 1f), PointAndRectHelper.getRectPercent(box.SelectedRectangle, new Rectangle(0, 0, 400, 200)));
                box.Press(MouseButtons.Right, 10, 10, 10, 10);
                Assert.Equal(Rectangle.Empty, box.SelectedRectangle);
            }
        }

        [Fact]
        public void RectsAndScrollAreScaledToTheServerPageAndBack()
        {
            Size local = new Size(400, 300), server = new Size(1600, 1200);
            var rotate = new SyncRotateCmd { rect = new Rectangle(100, 50, 20, 10), pointType = CoordinateType.ScreenRatio };
            rotate.ConvertToServerRect(local, server);
            // The repeated call must leave the rect unchanged; after the first, pointType is
            // FixedPlatformPageSize, not ScreenRatio.
            rotate.ConvertToServerRect(local, server);
            // Both axes scale by 4 (1600/400 and 1200/300): 100,50,20,10 becomes 400,200,80,40.
            Assert.Equal(new Rectangle(400, 200, 80, 40), rotate.rect);
            Assert.Equal(CoordinateType.FixedPlatformPageSize, rotate.pointType);
            rotate.ConvertToLocalRect(local, server);
            Assert.Equal(new Rectangle(100, 50, 20, 10), rotate.rect);

            var dock = new SyncDockViewCmd { rect = new Rectangle(400, 200, 80, 40), pointType = CoordinateType.YRelative };
            dock.ConvertToLocalRect(local, server);
            Assert.Equal(new Rectangle(100, 50, 20, 10), dock.rect);

            using (var board = new Board())
            {
                board.SetServerInfo(new Size(1600, 1000), 5);
                // The local page keeps the 400 width, so the 1600 by 1000 server page scales by
                // 400/1600 = 0.25 to 400 by 250.
                Assert.Equal(new Size(400, 250), board.RealPageSize);
                board.ScrollTo(250);
                // Scroll values are in server units: top 250 × 4 = 1000, bottom 1000 + 300 × 4 =
                // 2200.
                Assert.Equal(1000f, board.scollValueTop);
                Assert.Equal(2200f, board.scollValueBotom);
            }
        }
    }
}
