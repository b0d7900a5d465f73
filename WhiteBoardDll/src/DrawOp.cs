/*
 * Declares enums naming a drawing operation's kind, stroke phase, coordinate space and data
 * source; the later-listed names in several enums share a value with an earlier member rather than
 * adding new ones.
 */
using Newtonsoft.Json;
using System.Timers;

namespace WhiteBoardDll
{
    public enum DrawOpType
    {
        /// <summary>
        /// None comes first, so zero or an unset value means no drawing operation.
        /// </summary>
        None,
        Line,
        RectDock,
        RectRotate,
        Eraser,
        EraserRect,
        drawPentagram,
        drawEvalution,
        /// <summary>
        /// Draw and DrawLine equal Line, Erase and erase equal Eraser, so ToString on these values
        /// may return either name.
        /// </summary>
        Draw = Line,
        DrawLine = Line,
        Erase = Eraser,
        erase = Eraser,
    }

    public enum DrawStatusType
    {
        /// <summary>
        /// Begin is 0, so an unset DrawStatusType reads as Begin.
        /// </summary>
        Begin,
        Move,
        End,
    }

    public enum CoordinateType
    {
        Local,
        Server,
        /// <summary>
        /// Every alias equals Local (0) or Server (1), so only two distinct values exist.
        /// </summary>
        ScreenRatio = Local,
        AutoPageSize = Local,
        Abslute = Local,
        YRelative = Server,
        FixedPlatformPageSize = Server,
    }

    public enum DataFrom
    {
        Drawer,
        Dock,
        Remote,
    }
}
