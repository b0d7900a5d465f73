/*
 * Runs rotate edit mode over an inserted image: it keeps the background meta, a dimmed copy of its
 * source image and the selected region, and hands the view a picture of the region turned by the
 * running angle plus a toolbar position at the region's bottom-right. The constructor creates the
 * toolbar and wires its rotate, finish and cancel buttons back into this class.
 * ResetBackgroundImage must come before ResetRotateMeta, which reads the offset, source image and
 * dimmed copy it sets. Finish reports the region and net rotation when there is any turn, and both
 * finish and cancel leave edit mode and release the images.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

using WhiteBoardDll;

namespace BralaRio.View
{
    class RotateDrawBoardPresenter
    {
        public delegate void finishRotateHandler(DrawMeta targetMeta, ImageRotateType rotateType);
        /// <summary>
        /// Set through SetFinishRotateHandler and SetLeaveRotateEidtHandler, which replace any
        /// earlier callback and ignore null.
        /// </summary>
        public finishRotateHandler finishRotateEvent;

        public delegate void LeaveRotateEditHandler();
        public LeaveRotateEditHandler LeaveRotateEidtEvent;

        private IRotateDrawBoard rotateDrawBoardView;

        private RotateToolbar rotateContorlTool;

        private InsertImageMeta curBackgroundMeta;
        /// <summary>
        /// Selection with the background's offset subtracted, so its points index pixels of the
        /// source image; all rendering works from it.
        /// </summary>
        private DrawMeta srcRotateMeta;
        /// <summary>
        /// Unshifted copy of the selection, passed to finishRotateEvent together with the net
        /// rotation.
        /// </summary>
        private DrawMeta targetRotateMeta;
        /// <summary>
        /// Net clockwise turn in degrees, kept to 0, 90, 180 or 270 by the modulo in
        /// updateRotationAngleFromDirection.
        /// </summary>
        private int rotationAngle;
        private Image darkBackgroundImage;
        private Point curOffset = new Point();

        private Pen drawRectanglePen = new Pen(new SolidBrush(Color.Red),2);

        public RotateDrawBoardPresenter(IRotateDrawBoard view)
        {
            this.rotateContorlTool = new RotateToolbar();
            this.rotateContorlTool.cancelSelectRotateImgEvent = new RotateToolbar.cancelSelectRotateImgHandler(doOnCancelRotate);
            this.rotateContorlTool.finishSelectRotateImgEvent = new RotateToolbar.finishSelectRotateImgHandler(doOnFinishRotate);
            this.rotateContorlTool.rotateSelectImgEvent = new RotateToolbar.rotateSelectImgHandler(doOnRotate);

            this.rotateDrawBoardView = view;
            this.rotateDrawBoardView.SetRotateControl(rotateContorlTool);
        }
        public void ResetBackgroundImage(InsertImageMeta imgmeta)
        {
            if (imgmeta.srcImg == null)
            {
                return;
            }

            // A previous meta is disposed, so the presenter owns each meta passed here; a meta
            // with no source image is ignored and the old one kept.
            if(this.curBackgroundMeta!=null)
            {
                this.curBackgroundMeta.Dispose();
            }
            this.curBackgroundMeta = imgmeta;

            this.curOffset = this.curBackgroundMeta.targetRect.Location;
            this.darkBackgroundImage = CreateDarkBackgroundImage(curBackgroundMeta.srcImg);
        }

        public void ResetRotateMeta(DrawMeta rotateMeta)
        {
            if(rotateMeta == null)
            {
                return;
            }

            this.srcRotateMeta = rotateMeta.Clone();
            this.targetRotateMeta = rotateMeta.Clone();
            // E.g. a background drawn at (100, 50) and a selection starting at (150, 80) gives
            // (50, 30) in source pixels.
            this.srcRotateMeta.startPoint = new PointF(srcRotateMeta.startPoint.X - curOffset.X, srcRotateMeta.startPoint.Y - curOffset.Y);
            this.srcRotateMeta.endPoint = new PointF(srcRotateMeta.endPoint.X - curOffset.X, srcRotateMeta.endPoint.Y - curOffset.Y);

            Point p = new Point();
            Image img = CreateRotateImage(this.curBackgroundMeta.srcImg, this.darkBackgroundImage, ImageRotateType.Default, this.srcRotateMeta,ref p);

            this.rotateDrawBoardView.SetRotatedImage(img);
            // The toolbar's right edge lines up with the region's right edge and its top sits 2 px
            // below the region; the board then clamps it inside its bounds.
            this.rotateDrawBoardView.SetRotateControlLocation(new Point(p.X - rotateContorlTool.Width, p.Y + 2));
        }

        public void SetFinishRotateHandler(finishRotateHandler callBack)
        {
            if(callBack!=null)
            {
                 this.finishRotateEvent = callBack;
            }
        }

        public void SetLeaveRotateEidtHandler(LeaveRotateEditHandler callBack)
        {
            if (callBack != null)
            {
                this.LeaveRotateEidtEvent = callBack;
            }
        }

        private void DrawRect(PointF startpoint, PointF endPoint, Pen targetPen, Graphics g)
        {
            if ((startpoint.X == endPoint.X && startpoint.Y == endPoint.Y) || g == null)
            {
                return;
            }

            int drawW = (int)Math.Abs(endPoint.X - startpoint.X);
            int drawH = (int)Math.Abs(endPoint.Y - startpoint.Y);
            if (drawW == 0 || drawH == 0)
            {
                return;
            }

            g.DrawRectangle(drawRectanglePen, startpoint.X, startpoint.Y, drawW, drawH);
        }

        private Image CreateDarkBackgroundImage(System.Drawing.Image srcImage)
        {
            if (srcImage == null)
            {
                return null;
            }

            // The overlay is dark with alpha 125 of 255, so the whole background shows through at
            // about half strength.
            Image darkBackgroundImage = new Bitmap(srcImage);
            using (Graphics graphics = Graphics.FromImage(darkBackgroundImage))
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(125,40, 36, 35));
                graphics.FillRectangle(brush, 0,0, darkBackgroundImage.Width, darkBackgroundImage.Height);
                brush.Dispose();
            }

            return darkBackgroundImage;
        }

        private Image CreateRotateImage(Image srcImg,Image drakBgImage,ImageRotateType rotateDirection,DrawMeta meta,ref Point toolControlLocation)
        {
            // Each call starts from a fresh copy of the dimmed background; the returned bitmap
            // goes to the board, which disposes it on the next replacement or clear.
            Image img = new Bitmap(drakBgImage);

            Rectangle srcImgRect = Rectangle.Round( PointAndRectHelper.getPointsRect(meta.startPoint, meta.endPoint));
            Image captureImage = ImageHelper.CaptureImage(srcImg, srcImgRect);

            // RotateFlip turns clockwise, so Left is a 270 degree turn, Right 90 and Horizon 180;
            // Default leaves the crop as it is.
            if (rotateDirection == ImageRotateType.Left)
            {
                captureImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (rotateDirection == ImageRotateType.Right)
            {
                captureImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (rotateDirection == ImageRotateType.Horizon)
            {
                captureImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }

            Rectangle showRect = srcImgRect;
            // A quarter turn swaps width and height while keeping the top-left corner; e.g. a 200
            // x 100 region at (10, 20) turned Right is shown in (10, 20, 100, 200) and the toolbar
            // anchor becomes (110, 220).
            if (rotateDirection == ImageRotateType.Left || rotateDirection == ImageRotateType.Right)
            {
                Point p = srcImgRect.Location;
                Point p2 = new Point(p.X + srcImgRect.Height, p.Y + srcImgRect.Width);
                showRect = Rectangle.Round(PointAndRectHelper.getPointsRect(p, p2));
            }

            toolControlLocation = new Point(showRect.Right, showRect.Bottom);

            Graphics g = Graphics.FromImage(img);
            // With SourceCopy each fill and draw replaces pixels instead of blending, so the
            // region's old area becomes plain translucent dark and any part of it not covered by
            // the rotated crop shows none of the unrotated content.
            g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.FillRectangle(new SolidBrush(Color.Transparent), srcImgRect);
            g.FillRectangle(new SolidBrush(Color.FromArgb(125, 40, 36, 35)), srcImgRect);
            g.DrawImage(captureImage, showRect);
            g.Dispose();
            captureImage.Dispose();

            return img;
        }

        private void ShowRotateImage(ImageRotateType rotateDirection)
        {
            Point toolControlLocation = new Point();

            updateRotationAngleFromDirection(rotateDirection);
            ImageRotateType totalRotateType = getDirectionFromRotationAngle(this.rotationAngle);

            // Rendering always starts from the unrotated source and the net angle, so turns do not
            // stack onto an already rotated bitmap.
            Image rotateImage = CreateRotateImage(this.curBackgroundMeta.srcImg,this.darkBackgroundImage, totalRotateType, this.srcRotateMeta,ref toolControlLocation);

            this.rotateDrawBoardView.SetRotatedImage(rotateImage);
            this.rotateDrawBoardView.SetRotateControlLocation(new Point(toolControlLocation.X - rotateContorlTool.Width, toolControlLocation.Y + 2));
        }
        private void updateRotationAngleFromDirection(ImageRotateType rotateDirection)
        {
            switch(rotateDirection)
            {
                case ImageRotateType.Left:
                    {
                        // Adding 270 turns left by 90 while keeping the angle non-negative; e.g. 0
                        // then Left gives 270, and Left again gives 540 % 360 = 180.
                        this.rotationAngle = (this.rotationAngle + 270) % 360;
                        break;
                    }
                case ImageRotateType.Right:
                    {
                        this.rotationAngle = (this.rotationAngle + 90) % 360;
                        break;
                    }
                case ImageRotateType.Horizon:
                    {
                        this.rotationAngle = (this.rotationAngle + 180) % 360;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }  
        }
        private ImageRotateType getDirectionFromRotationAngle(int rotationAngle)
        {
            ImageRotateType type = ImageRotateType.Default;
            // Any angle other than 90, 180 or 270, including 0, maps to Default, meaning no
            // rotation.
            switch(rotationAngle)
            {
                case 90:
                    {
                        type = ImageRotateType.Right;
                        break;
                    }
                case 180:
                    {
                        type = ImageRotateType.Horizon;
                        break;
                    }
                case 270:
                    {
                        type = ImageRotateType.Left;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            return type;
        }
        private void doOnRotate(ImageRotateType rotateDirection)
        {
            this.ShowRotateImage(rotateDirection);
        }
        private void doOnFinishRotate()
        {
            ImageRotateType totalRotateType = getDirectionFromRotationAngle(this.rotationAngle);
             
            Rectangle srcImgRect = Rectangle.Round(PointAndRectHelper.getPointsRect(this.targetRotateMeta.startPoint, this.targetRotateMeta.endPoint));
            // Nothing is reported for an empty region or when the turns cancel out, e.g. Right
            // then Left gives (90 + 270) % 360 = 0.
            if (srcImgRect.Width > 0 && srcImgRect.Height > 0 &&
               totalRotateType != ImageRotateType.Default)
            {
                if (finishRotateEvent != null)
                {
                    finishRotateEvent(this.targetRotateMeta, totalRotateType);
                }
            }

            //Leave rotate edit mode                
            if (LeaveRotateEidtEvent != null)
            {
                // The board is cleared only when a leave handler is set; the presenter state is
                // reset either way.
                LeaveRotateEidtEvent();
                this.rotateDrawBoardView.ClearAll(false);
            }

            reset();       
        }
        public void doOnCancelRotate()
        {
            //Leave rotate edit mode                
            if (LeaveRotateEidtEvent != null)
            {
                LeaveRotateEidtEvent();
                this.rotateDrawBoardView.ClearAll(false);
            }
            reset();
        }

        private void reset()
        {
            // Both images are disposed here, so a new session needs fresh calls to
            // ResetBackgroundImage and ResetRotateMeta.
            this.rotationAngle = 0;
            this.srcRotateMeta = null;
            this.targetRotateMeta = null;

            if (this.curBackgroundMeta != null)
            {
                this.curBackgroundMeta.Dispose();
            }

            if (this.darkBackgroundImage != null)
            {
                this.darkBackgroundImage.Dispose();
            }
        }
        public void ClearAll()
        {
            reset();
            // Unlike finish and cancel, this also disposes the board control itself.
            this.rotateDrawBoardView.ClearAll(true);
        }
    }
}
