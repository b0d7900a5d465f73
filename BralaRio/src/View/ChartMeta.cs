/*
 * Shapes for a drawing board are kept as an outline that is never rotated (basePoints) plus one
 * rotation angle. Drawing, hit tests and handle positions rotate that outline on the fly, about
 * the centre of its bounding rectangle. Moving and stretching rewrite basePoints but leave the
 * angle alone, and rotating changes only the angle. GetOpType maps a mouse point to the handle
 * under it, and the board then calls the matching Do method. Subclasses only lay out the starting
 * outline and, for the axes, override how it is stroked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BralaRio.View
{
    /// <summary>A handle of a shape in edit: its kind and where it is.</summary>
    public class ChartButtonPoint
    {
        public ChartButtonPointType type;
        public PointF pointVal;
    }

    /// <summary>
    /// A shape of the shape board (ChartDrawBoard): outline points before rotation, a rotation
    /// about the centre of their rectangle, and the edit handles around it (delete at the top
    /// right, rotate at the bottom left, stretch at the middle right, middle bottom and bottom
    /// right). The board moves, stretches and turns it from the mouse.
    /// </summary>
    public abstract class ChartMeta
    {
        /// <summary>
        /// Side of the square hit area and drawn image of each handle: a click within 10 px of a
        /// handle's centre on both axes hits it.
        /// </summary>
        private const float HandleSize = 20f;
        protected List<PointF> basePoints = new List<PointF>();
        /// <summary>
        /// Rotation in radians, applied about centerPoint by Turn; only DoRotate sets it, so it
        /// starts at zero.
        /// </summary>
        private float angle;

        public ChartStyle mChatStyle;
        public bool isEdit;
        public bool isShowAngle;

        /// <summary>The rectangle of the outline before rotation.</summary>
        public RectangleF originChartRect
        {
            get
            {
                // Needs at least one point, since LINQ Min and Max throw on an empty list; every
                // shown subclass constructor fills the outline.
                float left = basePoints.Min(p => p.X), top = basePoints.Min(p => p.Y);
                return new RectangleF(left, top, basePoints.Max(p => p.X) - left, basePoints.Max(p => p.Y) - top);
            }
        }

        public PointF centerPoint
        {
            get
            {
                RectangleF r = originChartRect;
                return new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
            }
        }

        /// <summary>The outline as drawn (rotated); pts is ignored.</summary>
        public List<PointF> GetPoints(object pts)
        {
            // Each point is rotated about the same centre, because the centre comes from the
            // unrotated points and does not change while they are read.
            return basePoints.Select(Turn).ToList();
        }

        private PointF Turn(PointF p)
        {
            PointF c = centerPoint;
            double cos = Math.Cos(angle), sin = Math.Sin(angle);
            // Standard 2D rotation about c; with y pointing down on screen, a positive angle turns
            // clockwise.
            return new PointF((float)(c.X + (p.X - c.X) * cos - (p.Y - c.Y) * sin), (float)(c.Y + (p.X - c.X) * sin + (p.Y - c.Y) * cos));
        }

        /// <summary>The rectangle of the drawn outline.</summary>
        public RectangleF GetOutSizeRectArea()
        {
            // Box of the rotated points, so it grows with the turn: a 100 x 100 square at 45
            // degrees gives about 141 x 141.
            List<PointF> points = GetPoints(null);
            float left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return new RectangleF(left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
        }

        public ChartButtonPoint GetCbpValue(ChartButtonPointType type)
        {
            RectangleF r = originChartRect;
            PointF p;
            switch (type)
            {
                case ChartButtonPointType.RightAndTop: p = new PointF(r.Right, r.Top); break;
                case ChartButtonPointType.LeftAndBottom: p = new PointF(r.Left, r.Bottom); break;
                case ChartButtonPointType.MidAndBottom: p = new PointF(r.X + r.Width / 2, r.Bottom); break;
                case ChartButtonPointType.MidAndRight: p = new PointF(r.Right, r.Y + r.Height / 2); break;
                // RightAndBottom, and any other value, falls to the bottom right corner.
                default: p = new PointF(r.Right, r.Bottom); break;
            }
            // The corner is taken on the unrotated rectangle and then turned, so handles stay on
            // the shape's own corners and edges.
            return new ChartButtonPoint { type = type, pointVal = Turn(p) };
        }

        private static readonly Dictionary<ChartButtonPointType, ChartOperateType> handleOps = new Dictionary<ChartButtonPointType, ChartOperateType>
        {
            { ChartButtonPointType.RightAndTop, ChartOperateType.Closed },
            { ChartButtonPointType.LeftAndBottom, ChartOperateType.Rotate },
            { ChartButtonPointType.MidAndBottom, ChartOperateType.YScale },
            { ChartButtonPointType.MidAndRight, ChartOperateType.XScale },
            { ChartButtonPointType.RightAndBottom, ChartOperateType.XYScale }
        };

        public ChartOperateType GetOpType(Point point)
        {
            if (!isEdit)
                return ChartOperateType.None;
            // The first handle in the dictionary's enumeration that contains the point wins, which
            // decides the result when handles overlap on a very small shape.
            foreach (KeyValuePair<ChartButtonPointType, ChartOperateType> handle in handleOps)
            {
                PointF p = GetCbpValue(handle.Key).pointVal;
                if (Math.Abs(point.X - p.X) <= HandleSize / 2 && Math.Abs(point.Y - p.Y) <= HandleSize / 2)
                    return handle.Value;
            }
            return ChartOperateType.None;
        }

        public bool IsInChartArea(Point point)
        {
            // The point turned back into the unrotated frame, tested against the outline's rectangle.
            PointF c = centerPoint;
            // The mouse is turned by minus the angle into the unrotated frame, so a plain
            // rectangle test matches the rotated shape.
            double cos = Math.Cos(-angle), sin = Math.Sin(-angle);
            PointF p = new PointF((float)(c.X + (point.X - c.X) * cos - (point.Y - c.Y) * sin), (float)(c.Y + (point.X - c.X) * sin + (point.Y - c.Y) * cos));
            RectangleF r = originChartRect;
            // The 5 px margin on each side keeps a flat line clickable: a horizontal line gets a
            // 10 px tall hit band.
            r.Inflate(5, 5);
            return r.Contains(p);
        }

        public void DoShiftTransformTo(Point from, Point to)
        {
            // The angle is kept and the centre moves with the points, so the rotation pivot
            // follows the shape.
            basePoints = basePoints.Select(p => new PointF(p.X + to.X - from.X, p.Y + to.Y - from.Y)).ToList();
        }

        private void Scale(float sx, float sy)
        {
            PointF c = centerPoint;
            // A zero, negative or non-finite factor is replaced by 1, so a bad mouse ratio leaves
            // that axis unchanged instead of flipping or collapsing the shape.
            if (float.IsNaN(sx) || float.IsInfinity(sx) || sx <= 0) sx = 1;
            if (float.IsNaN(sy) || float.IsInfinity(sy) || sy <= 0) sy = 1;
            // Scales the unrotated points about the centre, which therefore stays put; a stretch
            // acts along the shape's own axes even when it is turned.
            basePoints = basePoints.Select(p => new PointF(c.X + (p.X - c.X) * sx, c.Y + (p.Y - c.Y) * sy)).ToList();
        }

        private static float Dist(PointF a, PointF b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        /// <summary>The handle follows the mouse: the scale is the ratio of their distances to the centre.</summary>
        public void DoXscale(PointF handle, Point mouse)
        {
            // The factor multiplies the current outline, so each call must pass where the handle
            // is now. For example, a handle 50 px from the centre and the mouse at 75 px give 1.5,
            // and a width of 100 becomes 150. Max(1, ...) avoids dividing by zero when the handle
            // sits on the centre.
            Scale(Dist(mouse, centerPoint) / Math.Max(1f, Dist(handle, centerPoint)), 1);
        }

        public void DoYscale(PointF handle, Point mouse)
        {
            Scale(1, Dist(mouse, centerPoint) / Math.Max(1f, Dist(handle, centerPoint)));
        }

        public void DoXYscale(PointF handle, Point mouse)
        {
            float s = Dist(mouse, centerPoint) / Math.Max(1f, Dist(handle, centerPoint));
            Scale(s, s);
        }

        /// <summary>
        /// Same ratio as DoXYscale but from two given points: dragging from 40 px to 20 px off the
        /// centre halves the shape.
        /// </summary>
        public void DoFixedPointTransform(Point from, Point to)
        {
            float s = Dist(to, centerPoint) / Math.Max(1f, Dist(from, centerPoint));
            Scale(s, s);
        }

        /// <summary>The turn that brings the reference point (about the pivot) to the mouse.</summary>
        public void DoRotate(PointF reference, Point mouse, PointF pivot)
        {
            // The angle is replaced, not added to. For example, with the pivot at (0,0), the
            // reference at (10,0) and the mouse at (0,10), it becomes pi/2.
            angle = (float)(Math.Atan2(mouse.Y - pivot.Y, mouse.X - pivot.X) - Math.Atan2(reference.Y - pivot.Y, reference.X - pivot.X));
            isShowAngle = true;
        }

        public void SetToTargetSize(SizeF size)
        {
            RectangleF r = originChartRect;
            // Sets the outline's unrotated rectangle to the given size about its centre; an axis
            // of zero extent, such as a line's height, stays at zero.
            Scale(r.Width > 0 ? size.Width / r.Width : 1, r.Height > 0 ? size.Height / r.Height : 1);
        }

        public void DrawChart(Graphics g, Dictionary<ChartButtonPointType, Image> handleImages)
        {
            using (Pen pen = new Pen(Color.Black, 2f))
            {
                // The black pen also tells DrawOutline that this is the outline and not the edit
                // frame.
                if (mChatStyle == ChartStyle.Dashed)
                    pen.DashStyle = DashStyle.Dash;
                DrawOutline(g, pen, GetPoints(null).ToArray());
            }
            if (!isEdit)
                return;
            using (Pen frame = new Pen(Color.FromArgb(51, 153, 255)) { DashStyle = DashStyle.Dot })
            {
                RectangleF r = originChartRect;
                // Corners of the unrotated rectangle are turned like the outline, and the first is
                // repeated so the open line drawing closes the frame.
                DrawOutline(g, frame, new[] { Turn(r.Location), Turn(new PointF(r.Right, r.Top)), Turn(new PointF(r.Right, r.Bottom)), Turn(new PointF(r.Left, r.Bottom)), Turn(r.Location) });
            }
            foreach (ChartButtonPointType type in handleOps.Keys)
            {
                Image img;
                // A handle with no image is still active in GetOpType; it is only not drawn.
                if (handleImages != null && handleImages.TryGetValue(type, out img) && img != null)
                {
                    PointF p = GetCbpValue(type).pointVal;
                    g.DrawImage(img, p.X - HandleSize / 2, p.Y - HandleSize / 2, HandleSize, HandleSize);
                }
            }
        }

        /// <summary>Closed outlines draw a polygon; lines and axes override this.</summary>
        protected virtual void DrawOutline(Graphics g, Pen pen, PointF[] points)
        {
            // Only the black outline pen closes the figure. The two-point line draws open, and the
            // blue frame draws as lines because it closes itself.
            if (points.Length > 2 && pen.Color == Color.Black)
                g.DrawPolygon(pen, points);
            else
                g.DrawLines(pen, points);
        }

        protected void SetOutline(PointF center, params PointF[] unitPoints)
        {
            // Unit points are in a 100 x 100 box about the centre.
            basePoints = unitPoints.Select(p => new PointF(center.X + p.X * 50, center.Y + p.Y * 50)).ToList();
        }
    }

    /// <summary>Lines, rectangles, triangles, parallelograms, rhombi and trapezoids.</summary>
    public class MultiSidesChartMeta : ChartMeta
    {
        public MultiSidesChartMeta(ChartStyle style, PointF center)
        {
            mChatStyle = style;
            switch (style)
            {
                case ChartStyle.Line:
                case ChartStyle.Dashed:
                    // A horizontal segment 200 px long through the centre; the dashed style
                    // differs only in the pen chosen in DrawChart.
                    SetOutline(center, new PointF(-2, 0), new PointF(2, 0));
                    break;
                case ChartStyle.RegularTriangle:
                    // 0.866 is about half of the square root of 3, so the height of 1.732 against
                    // a base of 2 makes all three sides equal.
                    SetOutline(center, new PointF(0, -0.866f), new PointF(1, 0.866f), new PointF(-1, 0.866f));
                    break;
                case ChartStyle.RaTriangle:
                    // Right angle at the bottom left: the vertical left side meets the bottom
                    // side.
                    SetOutline(center, new PointF(-1, -1), new PointF(1, 1), new PointF(-1, 1));
                    break;
                case ChartStyle.Parallelogram:
                    SetOutline(center, new PointF(-0.5f, -1), new PointF(1, -1), new PointF(0.5f, 1), new PointF(-1, 1));
                    break;
                case ChartStyle.Diamond:
                    SetOutline(center, new PointF(0, -1), new PointF(1, 0), new PointF(0, 1), new PointF(-1, 0));
                    break;
                case ChartStyle.DYTX:
                    // Top side of width 1 centred over a bottom side of width 2: a symmetric
                    // trapezoid.
                    SetOutline(center, new PointF(-0.5f, -1), new PointF(0.5f, -1), new PointF(1, 1), new PointF(-1, 1));
                    break;
                case ChartStyle.ZJTX:
                    // Left side vertical and top side shorter than the bottom: a trapezoid with
                    // one right angle.
                    SetOutline(center, new PointF(-1, -1), new PointF(0.3f, -1), new PointF(1, 1), new PointF(-1, 1));
                    break;
                default:
                    // The default is a 100 x 100 square.
                    SetOutline(center, new PointF(-1, -1), new PointF(1, -1), new PointF(1, 1), new PointF(-1, 1));
                    break;
            }
        }
    }

    /// <summary>A circle, as a polygon of 72 sides.</summary>
    public class CircleChartMeta : ChartMeta
    {
        public CircleChartMeta(PointF center)
        {
            mChatStyle = ChartStyle.Round;
            // 72 points at steps of pi/36 (5 degrees); DrawPolygon closes the last back to the
            // first.
            SetOutline(center, Enumerable.Range(0, 72).Select(i => new PointF((float)Math.Cos(i * Math.PI / 36), (float)Math.Sin(i * Math.PI / 36))).ToArray());
        }
    }

    /// <summary>A half circle standing on its diameter.</summary>
    public class SemicircleChartMeta : ChartMeta
    {
        public SemicircleChartMeta(PointF center)
        {
            mChatStyle = ChartStyle.SemiCircle;
            // 37 points run from 180 to 360 degrees inclusive, so both ends of the diameter are
            // present. The arc bulges upward, and the +0.5 shift centres the y range -0.5..0.5 on
            // the given point, putting the diameter 25 px below it.
            SetOutline(center, Enumerable.Range(0, 37).Select(i => new PointF((float)Math.Cos(Math.PI + i * Math.PI / 36), 0.5f + (float)Math.Sin(Math.PI + i * Math.PI / 36))).ToArray());
        }
    }

    /// <summary>Two axes crossing at the centre, with arrows at the positive ends.</summary>
    public class CoordinateChartMeta : ChartMeta
    {
        public CoordinateChartMeta(PointF center)
        {
            mChatStyle = ChartStyle.Coodinate;
            // Points 0 to 1 make the x axis from left to right; points 2 to 3 make the y axis from
            // bottom to top, so both arrows point right and up.
            SetOutline(center, new PointF(-1, 0), new PointF(1, 0), new PointF(0, 1), new PointF(0, -1));
        }

        protected override void DrawOutline(Graphics g, Pen pen, PointF[] points)
        {
            // The edit frame and any other point count go to the base drawing.
            if (points.Length != 4 || pen.Color != Color.Black)
            {
                base.DrawOutline(g, pen, points);
                return;
            }
            // A clone is used so the arrow cap is not left on the caller's pen, which DrawChart
            // disposes.
            using (Pen axis = (Pen)pen.Clone())
            {
                axis.CustomEndCap = new AdjustableArrowCap(4, 4);
                g.DrawLine(axis, points[0], points[1]);
                g.DrawLine(axis, points[2], points[3]);
            }
        }
    }
}
