/*
 * Contract for a board that shows a rotated control and image. ClearAll takes a flag that chooses
 * whether to dispose.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public interface IRotateDrawBoard
    {
        void SetRotateControl(Control ctrl);

        void SetRotateControlLocation(Point location);

        void SetRotatedImage(Image rotatedImage);

        void ClearAll(bool isDispose);
    }
}
