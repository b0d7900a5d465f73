using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WhiteBoardDll
{
    /// <summary>
    /// One stroke, erase or area selection on the board, in board coordinates (y counts from the
    /// top of the first page).
    /// </summary>
    public class DrawMeta
    {
        public PointF startPoint;
        public PointF endPoint;
        public List<PointF> pointLsit = new List<PointF>();
        public Pen drawPen;
        public DrawOpType drawType;
        public DataFrom dataSrc;
        public PointYType pointyType;

        public DrawMeta Clone()
        {
            var meta = (DrawMeta)MemberwiseClone();
            meta.pointLsit = pointLsit == null ? null : new List<PointF>(pointLsit);
            meta.drawPen = drawPen == null ? null : (Pen)drawPen.Clone();
            return meta;
        }

        /// <summary>
        /// The points of the stroke; a meta without a list is the segment startPoint-endPoint.
        /// </summary>
        internal List<PointF> GetPoints()
        {
            if (pointLsit != null && pointLsit.Count > 0)
                return pointLsit;
            return new List<PointF> { startPoint, endPoint };
        }

        internal static Pen RoundPen(Color color, float width)
        {
            return new Pen(color, width) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round };
        }
    }

    /// <summary>
    /// An image to put on the board at targetRect (board coordinates). With no srcImg the image is
    /// read from imgLocalPath. scaleX/scaleY, when not 0, size the image against the page.
    /// </summary>
    public class InsertImageMeta : IDisposable
    {
        public Image srcImg;
        public Rectangle targetRect;
        public double scaleX;
        public double scaleY;
        public InsertImagePositionType positionType;
        public InsertImageType imgType;
        public SyncImageShowType imgShowType;
        public PointYType pointyType;
        public string imgLocalPath;

        public InsertImageMeta Clone()
        {
            var meta = (InsertImageMeta)MemberwiseClone();
            meta.srcImg = srcImg == null ? null : (Image)srcImg.Clone();
            return meta;
        }

        public void Dispose()
        {
            if (srcImg != null)
            {
                srcImg.Dispose();
                srcImg = null;
            }
        }
    }

    /// <summary>
    /// Rotation of a board region; rect is turned about its top-left corner (PivotPoint).
    /// </summary>
    public class SyncRotateCmd
    {
        public Rectangle rect;
        public ImageRotateType RotateType = ImageRotateType.Default;
        public CoordinateType pointType;
        public Point PivotPoint;

        /// <summary>
        /// Scales a local rect to the server page size; a rect already in server size is left.
        /// </summary>
        public void ConvertToServerRect(Size localsize, Size serversize)
        {
            if (pointType != CoordinateType.Local)
                return;
            rect = PointAndRectHelper.ConvertToServerRect(localsize, serversize, rect);
            PivotPoint = PointAndRectHelper.ConvertToServerPoint(localsize, serversize, PivotPoint);
            pointType = CoordinateType.Server;
        }

        public void ConvertToLocalRect(Size localsize, Size serversize)
        {
            if (pointType != CoordinateType.Server)
                return;
            rect = PointAndRectHelper.ConvertToLocalRect(localsize, serversize, rect);
            PivotPoint = PointAndRectHelper.ConvertToLocalPoint(localsize, serversize, PivotPoint);
            pointType = CoordinateType.Local;
        }
    }

    /// <summary>
    /// A locked (docked) region of the board: its creation with rect, or a change of the dock of
    /// id sendSyncCodataId.
    /// </summary>
    public class SyncDockViewCmd
    {
        public DockCmdStatus dockStatus;
        public ulong sendSyncCodataId;
        public Rectangle rect;
        public CoordinateType pointType;

        public void ConvertToServerRect(Size localsize, Size serversize)
        {
            if (pointType != CoordinateType.Local)
                return;
            rect = PointAndRectHelper.ConvertToServerRect(localsize, serversize, rect);
            pointType = CoordinateType.Server;
        }

        public void ConvertToLocalRect(Size localsize, Size serversize)
        {
            if (pointType != CoordinateType.Server)
                return;
            rect = PointAndRectHelper.ConvertToLocalRect(localsize, serversize, rect);
            pointType = CoordinateType.Local;
        }
    }
}
