using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BralaRio.View;
using FenvaTix.Core.Classroom;
using WhiteBoardDll;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public partial class ClassroomTests
    {
        // The teacher's rotate of a region reaches the student's board: a flat stroke turns upright.
        [Fact]
        public void RotatedRegionReachesTheStudent()
        {
            var student = StudentBeside(out var teacher);
            DrawBoard lines = FindAll<DrawBoard>(student).Single();
            teacher.Draw(20);
            Assert.True(Until(() => Ink(lines, 0, 150) > 0, 10000));
            Assert.Equal(0, Ink(lines, 160, 400));
            var region = new DrawMeta { startPoint = new PointF(0, 0), endPoint = new PointF(150, 150) };
            teacher.Session.Whiteborad().DrawRotate(region, ImageRotateType.ImageRotateTypeLeftRotate);
            Assert.True(Until(() => Ink(lines, 160, 400) > 0, 10000));
            Leave(student, teacher);
        }

        // A region the teacher locks on the board (a drag after BeginToSelectDockArea) shows docked on
        // the student's board, and its removal removes it there.
        [Fact]
        public void DockedRegionShowsOnTheStudentsBoard()
        {
            var student = StudentBeside(out var teacher);
            teacher.Draw(20);
            teacher.Board.BeginToSelectDockArea();
            teacher.Board.Drag(new Point(5, 5), new Point(200, 100));
            DrawDock dock = null;
            Assert.True(Until(() => (dock = FindAll<DrawDock>(student).FirstOrDefault()) != null, 10000));
            Raise(FindAll<Label>(FindAll<DrawDock>(teacher.Board.Parent ?? teacher.Board).Single()).First(b => b.Text == "×"), "OnClick", EventArgs.Empty);
            Assert.True(Until(() => dock.IsDisposed, 10000));
            Leave(student, teacher);
        }

        // A shape picked in the chart tool bar and sent from the chart board ("发送") reaches the student.
        [Fact]
        public void ChartShapeReachesTheStudent()
        {
            var student = StudentBeside(out var teacher);
            // As DrawBoardMainForm joins the chart tools to its board and session.
            var chart = new ChartDrawBoard { Size = teacher.Board.RealPageSize };
            var tools = new ChartToolBar();
            tools.ChartStyleSelectedCallBack += cs =>
            {
                chart.ResetBckImg(teacher.Board.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.LineAndImageWithWhiteBg), true);
                chart.ResetCutImg(teacher.Board.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.ImageWithWhiteBg));
                chart.AddMetaAccordingToChartStyle(cs, Color.Black);
            };
            chart.ChartFinishedCallBack += meta => teacher.Session.Whiteborad().DrawImage(meta, ImageDrawType.showChart);
            Raise(FindAll<PictureBox>(tools).First(p => p.Name == "btnRect"), "OnClick", EventArgs.Empty);
            typeof(ChartDrawBoard).GetMethod("cbt_ok_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(chart, new object[] { chart, EventArgs.Empty });
            DrawBoard board = FindAll<DrawBoard>(student).Single();
            Assert.True(Until(() => Outline(board) > 400, 10000));
            Leave(student, teacher);
        }

        /// <summary>Dark pixels of the board's visible images (a shape's outline).</summary>
        static int Outline(DrawBoard board)
        {
            using (InsertImageMeta meta = board.GetCurVisibleBoardImageMeta(CaptureCanvasLevel.ImageLevel))
            {
                var bmp = (Bitmap)meta.srcImg;
                int n = 0;
                for (int y = 0; y < bmp.Height; y += 2)
                    for (int x = 0; x < bmp.Width; x += 2)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.A > 0 && c.R < 100 && c.G < 100) n++;
                    }
                return n;
            }
        }
    }
}
