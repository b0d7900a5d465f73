/*
 * Converts whiteboard strokes between the local page and the server's fixed page size, in both
 * directions. BuildSyncDrawLines turns a local DrawMeta into an outgoing SyncDrawLinesCmd with
 * server-space points, a bound and a scaled width. The two Get methods rebuild a remote DrawMeta
 * from a received command, one as a colored line and one as an eraser stroke, scaling points and
 * width back with the same two sizes.
 */
using WhiteBoardDll;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BralaRio.SelteToCmd;

namespace BralaRio.UtilityHelper
{
    public class SyncCmdBll
    {
        public static SyncDrawLinesCmd BuildSyncDrawLines(DrawMeta meta, Size localsize, Size serversize)
        {
            SyncDrawLinesCmd synclinecmd = new SyncDrawLinesCmd();
            BoundAreaF boundArea = new BoundAreaF();
            meta = meta.Clone();
            // A stroke with no point list is treated as a straight segment, so only startPoint and
            // endPoint are sent, giving exactly two points.
            if (meta.pointLsit == null || meta.pointLsit.Count == 0)
            {
                PointF tempPoint1 = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, meta.startPoint);
                synclinecmd.points.Add(tempPoint1);
                boundArea.compareWithPoint(tempPoint1);

                PointF tempPoint2 = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, meta.endPoint);
                synclinecmd.points.Add(tempPoint2);
                boundArea.compareWithPoint(tempPoint2);
            }
            else
            {
                foreach (PointF point in meta.pointLsit)
                {
                    PointF tempPoint1 = PointAndRectHelper.ConvertToServerPointF(localsize, serversize, point);
                    synclinecmd.points.Add(tempPoint1);
                    boundArea.compareWithPoint(tempPoint1);
                }
            }

            synclinecmd.color = meta.drawPen.Color;
            // The bound is built from the converted points, so it is in server units like them.
            synclinecmd.bound = boundArea.GetBoundRectangle();
            synclinecmd.pointType = CoordinateType.FixedPlatformPageSize;
            synclinecmd.drawtype = meta.drawType;
            // The width goes in server page units, as the points do; the receiver scales it back to its page.
            synclinecmd.width = meta.drawPen.Width * serversize.Width / localsize.Width;
            return synclinecmd;
        }

        //synclinecmd本地坐标点也要根据localsize和serversize自适应大小的
        public static DrawMeta GetDrawMetaInfoFromLinCmd(SyncDrawLinesCmd linecmd, Size localsize, Size serversize)
        {
            // A command without points yields null rather than an empty stroke, so the result must
            // be checked before use.
            if (linecmd == null || linecmd.points == null || linecmd.points.Count == 0)
            {
                return null;
            }
            DrawMeta drawmeta = new DrawMeta();

            drawmeta.dataSrc = DataFrom.Remote;
            drawmeta.drawType = DrawOpType.DrawLine;
            drawmeta.pointyType = PointYType.BaseHigh;
            drawmeta.pointLsit = new List<PointF>();
            // Reverses the scaling applied when sending: 8 * 500 / 1000 gives back 4 on the same
            // 500-wide page.
            float width = linecmd.width*localsize.Width/serversize.Width;
            drawmeta.drawPen = new Pen(linecmd.color, width);
            // Round caps and joins are set the same way here and in the eraser variant, so both
            // kinds of remote stroke share one outline shape.
            drawmeta.drawPen.StartCap = LineCap.Round;
            drawmeta.drawPen.EndCap = LineCap.Round;
            drawmeta.drawPen.LineJoin = LineJoin.Round;
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                PointF pointf = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, linecmd.points[i]);
                drawmeta.pointLsit.Add(pointf);
            }
            return drawmeta;
        }

        public static DrawMeta GetEraserDrawMetaInfoFromLinCmd(SyncDrawLinesCmd linecmd, Size localsize, Size serversize)
        {
            if (linecmd == null || linecmd.points == null || linecmd.points.Count == 0)
            {
                return null;
            }
            DrawMeta drawmeta = new DrawMeta();

            drawmeta.dataSrc = DataFrom.Remote;
            // Same steps as GetDrawMetaInfoFromLinCmd, except that the type is Eraser and the pen
            // uses a transparent brush, so the command's color is ignored.
            drawmeta.drawType = DrawOpType.Eraser;
            drawmeta.pointyType = PointYType.BaseHigh;
            drawmeta.pointLsit = new List<PointF>();
            float width = linecmd.width * localsize.Width / serversize.Width;
            drawmeta.drawPen = new Pen(new SolidBrush(Color.Transparent), width);

            drawmeta.drawPen.StartCap = LineCap.Round;
            drawmeta.drawPen.EndCap = LineCap.Round;
            drawmeta.drawPen.LineJoin = LineJoin.Round;
            for (int i = 0; i < linecmd.points.Count; i++)
            {
                PointF pointf = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, linecmd.points[i]);
                drawmeta.pointLsit.Add(pointf);
            }
            return drawmeta;
        }
    }
}
