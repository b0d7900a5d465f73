/*
 * Carries one stroke as sent to or received from the server: its points, color, width, draw type,
 * coordinate space and bounding rectangle.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using WhiteBoardDll;

namespace BralaRio.UtilityHelper
{
    public class SyncDrawLinesCmd
    {
        public long actionTime;
        public string version = "5.0";
        public List<PointF> points = new List<PointF>();
        public DrawOpType drawtype = DrawOpType.DrawLine;
        public Color color;
        public Rgba Color;
        public Rectangle bound;
        public CoordinateType pointType;
        public float width;
        /// <summary>
        /// Recomputes bound from the current points; the local named bound hides the field, hence
        /// this.bound.
        /// </summary>
        public void setboundAccordingPoints()
        {
            BoundAreaF bound = new BoundAreaF();
            for (int i = 0; i < points.Count(); i++)
            {
                bound.compareWithPoint(points[i]);
            }
            this.bound = bound.GetBoundRectangle();
        }
    }
    public class Rgba
    {
        public int R;
        public int G;
        public int B;
        public int A;
    }
}
