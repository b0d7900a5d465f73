/*
 * Connects a local DrawBoard to a ClassTransport. The constructor subscribes to the board's line,
 * dock and rotate events, so user input is forwarded to the transport together with the board's
 * current scroll range. Draw applies incoming remote commands to the board. The DrawImage and
 * DrawImageURL overloads repair empty rectangles, reject images that reach past maxHeight, then
 * draw locally, send, or both. Dispose only raises a flag: Draw then refuses work, and any image
 * still being inserted piece by piece stops at the next piece.
 */
using System;
using WhiteBoardDll;
using BralaRio.UtilityHelper;
using FenvaTix.Core.Classroom.Helper;
using System.Diagnostics;
using FenvaTix;
using System.Drawing;

namespace FenvaTix.Core.Classroom
{
    public class WhiteboardImpl : Whiteboard, IDisposable
    {
        private DrawBoard drawBoard;
        private ClassTransport classTransport;
        /// <summary>
        /// Read by Draw and by the per-piece callback in drawImageToLocal; once it is true, the
        /// callback's return value stops further pieces from being inserted.
        /// </summary>
        private volatile bool isDisposed;
        /// <summary>
        /// Largest allowed bottom coordinate for placed content, inclusive; both CheckSendable and
        /// checkHeight compare against it.
        /// </summary>
        private int maxHeight;

        public WhiteboardImpl(DrawBoard drawBoard, ClassTransport classTransport, int maxHeight)
        {
            this.drawBoard = drawBoard;
            this.classTransport = classTransport;

            this.maxHeight = maxHeight;
            // From here on, board events call the private send methods, so local drawing reaches
            // the transport without further calls from outside.
            drawBoard.OnDrawLineEvent += sendDrawLine;
            drawBoard.OnOpenDockEvent += sendOpenDock;
            drawBoard.OnRotateEvent += sendRotate;
        }

        public void Dispose()
        {
            FenvaTixLogger.Info("Whiteboard  dispose");
            isDisposed = true;
        }

        public void Draw(WhiteboardData data)
        {
            if (isDisposed)
            {
                FenvaTixLogger.Error("Whiteboard can't draw:already dispose");
                return;
            }
            // Command types not listed below are ignored without logging. Line and eraser data
            // both go through dp_LocalDrawLineEvent, and only remote image inserts pass the
            // command's scale.
            switch (data.type)
            {
                case SycDrawCmdType.SyncLineCmd:
                    var meta = (DrawMeta)data.data;
                    drawBoard.dp_LocalDrawLineEvent(meta);
                    break;
                case SycDrawCmdType.SyncEraserCmd:
                    var eraseMeta = (DrawMeta)data.data;
                    drawBoard.dp_LocalDrawLineEvent(eraseMeta);
                    break;
                case SycDrawCmdType.SyncInsertImage:
                case SycDrawCmdType.SyncInsertImageURL:
                    var imageMate = (InsertImageMeta)data.data;
                    drawImageToLocal(imageMate, data.scale);
                    break;
                case SycDrawCmdType.SyncPictureRotateCmd:
                    var rotatecmd = (SyncRotateCmd)data.data;
                    drawBoard.Rotate(rotatecmd);
                    break;
                case SycDrawCmdType.SyncViewDockCmd:
                    var dockcmd = (SyncDockViewCmd)data.data;
                    drawBoard.SyncDockFromData(dockcmd);
                    break;
            }
        }

        /// <summary>
        /// Inclusive test: with maxHeight 2000, a height of 2000 passes and 2001 fails.
        /// </summary>
        public bool CheckSendable(int height)
        {
            return height <= maxHeight;
        }

        /// <summary>
        /// Draws locally, sends, or both. LOCAL returns before sending and disposes the source
        /// image; otherwise the image is disposed after sending.
        /// </summary>
        // A picture for this board only (the local back image).
        public void DrawImage(InsertImageMeta imageMate)
        {
            DrawImage(imageMate, ImageDrawType.LOCAL);
        }

        /// <summary>
        /// Order matters: the rectangle is fixed before the height test, which uses its bottom.
        /// When the height test fails the method returns without disposing srcImg. Any draw type
        /// other than LOCAL and BOTH sends without drawing locally.
        /// </summary>
        public void DrawImage(InsertImageMeta imageMate,ImageDrawType drawType)
        {
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);
            if(!checkHeight(imageMate.targetRect))
            {
                return;
            }
            if(drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                return;
            }
            if(drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(imageMate);
            }
            var showType = imageMate.imgShowType;
            var localImage = new SyncCompressImage()
            {
                dataId = new DateTime().Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.ScreenRatio,
                imgShowType = showType,
                image = imageMate.srcImg
            };
            // Student-type images go to the student layer; every other show type goes to the
            // master-and-forward layer.
            if (showType == SyncImageShowType.ST_STUDENT)
            {
                localImage.layers = Liveroom.Layers.STUDENT_LAYER;
            }else
            {
                localImage.layers = Liveroom.Layers.MASTER_AND_FORWARD;
            }
            // The image is sent in pieces from split(400), and null pieces are skipped. The whole
            // bitmap is disposed only after every piece has been handed to the transport.
            var images = localImage.split(400);
            foreach(var image in images)
            {
                if(image != null)
                    classTransport.SendImage(image, drawBoard.scollValueTop, drawBoard.scollValueBotom);
            }
            localImage.image.Dispose();
        }

        /// <summary>
        /// Sends only the URL and rectangle, not the pixels, and sets no layer. srcImg is still
        /// drawn locally for BOTH and is disposed after sending.
        /// </summary>
        public void DrawImageURL(InsertImageMeta imageMate, string url,ImageDrawType drawType)
        {
            tryToFixRect(imageMate.srcImg, ref imageMate.targetRect);
            if (!checkHeight(imageMate.targetRect))
            {
                return;
            }
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(imageMate);
                imageMate.srcImg.Dispose();
                return;
            }
            if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(imageMate);
            }
            var localImage = new SyncCompressImage()
            {
                dataId = new DateTime().Millisecond,
                rect = imageMate.targetRect,
                pointType = CoordinateType.ScreenRatio,
                imgShowType = imageMate.imgShowType,
                url = url
            };
            classTransport.SendImageURL(localImage,url,drawBoard.scollValueTop, drawBoard.scollValueBotom);
            FenvaTixLogger.Debug($"【DrawImageURL】URL:{url}");
            imageMate.srcImg.Dispose();

        }

        /// <summary>
        /// Same flow as the InsertImageMeta overload, but it uses the SyncCompressImage's own rect
        /// and show type. The local draw uses the default Original position and always scrolls.
        /// </summary>
        public void DrawImage(SyncCompressImage image, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);
            if (!checkHeight(image.rect))
            {
                return;
            }
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(image.image,image.rect,image.imgShowType);
                image.image.Dispose();
                return;
            }
            if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType);
            }
            var images = image.split(400);
            foreach (var sendImage in images)
            {
                if (sendImage != null)
                    classTransport.SendImage(sendImage, drawBoard.scollValueTop, drawBoard.scollValueBotom);
            }
            image.image.Dispose();
        }

        public void DrawImageURL(SyncCompressImage image, string url, ImageDrawType drawType)
        {
            tryToFixRect(image.image, ref image.rect);
            if (!checkHeight(image.rect))
            {
                return;
            }
            // Small-class images are placed without scrolling the view; every other show type
            // scrolls to the inserted image.
            bool doScroll = image.imgShowType != SyncImageShowType.ST_SMALLCLASS;
            if (drawType == ImageDrawType.LOCAL)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType,InsertImagePositionType.Original,doScroll);
                image.image.Dispose();
                return;
            }
            if (drawType == ImageDrawType.BOTH)
            {
                drawImageToLocal(image.image, image.rect, image.imgShowType, InsertImagePositionType.Original, doScroll);
            }
            classTransport.SendImageURL(image, url, drawBoard.scollValueTop, drawBoard.scollValueBotom);
            image.image.Dispose();
        }

        /// <summary>
        /// The rectangle spans the two points and is rounded to whole pixels. A selection with zero
        /// width or height is ignored. The rotation is applied to the board and then sent directly
        /// through sendRotate.
        /// </summary>
        public void DrawRotate(DrawMeta rotateMeta, ImageRotateType rotateType)
        {
            var cmd = new SyncRotateCmd();
            cmd.rect = Rectangle.Round(rotateMeta.startPoint.getPointsRect(rotateMeta.endPoint));
            if (cmd.rect.Width <= 0 || cmd.rect.Height <= 0)
            {
                return;
            }
            cmd.RotateType = rotateType;
            cmd.pointType = CoordinateType.ScreenRatio;
            drawBoard.Rotate(cmd);
            sendRotate(cmd);
        }

        /// <summary>
        /// Rectangle.Bottom is Top + Height. For example, with maxHeight 2000, a rect at top 1900
        /// with height 200 has bottom 2100, so the method returns false and the board's ShowFull is
        /// called.
        /// </summary>
        private bool checkHeight(Rectangle rect)
        {
            var result = rect.Bottom <= maxHeight;
            if (!result)
            {
                drawBoard.ShowFull();
            }
            return result;
        }

        /// <summary>
        /// If width or height is zero or negative, the rect takes the image's pixel size and keeps
        /// its position, and the caller's module name is logged. A null image leaves the rect
        /// unchanged.
        /// </summary>
        private void tryToFixRect(System.Drawing.Image image,ref Rectangle rect)
        {
            if(image == null)
            {
                return;
            }
            if(rect.Width <= 0 || rect.Height <= 0)
            {
                rect.Width = image.Width;
                rect.Height = image.Height;
                var model= StackTraceHelper.GetStackTraceModelName();
                FenvaTixLogger.Error($"fix rect,{model}");
            }
        }

        //绘成片 img 到本地
        private void drawImageToLocal(InsertImageMeta imageMate,float scale = 1.0f)
        {
            bool doScroll = imageMate.imgShowType != SyncImageShowType.ST_SMALLCLASS;
            drawImageToLocal(imageMate.srcImg, imageMate.targetRect, imageMate.imgShowType, imageMate.positionType, doScroll,scale);
        }

        /// <summary>
        /// Sets the board's draw bottom to the image's bottom edge first. SplitImageHelper then
        /// hands the image over in pieces; each piece is inserted as its own image, and returning
        /// isDisposed lets a Dispose stop the remaining pieces. Afterwards the view scrolls 50
        /// above the top, so an image at top 300 scrolls to 250.
        /// </summary>
        private void drawImageToLocal(System.Drawing.Image originImage,Rectangle orginRect,SyncImageShowType imgshowtype,InsertImagePositionType positionType = InsertImagePositionType.Original,bool scrollToLastPostion = true,float scale = 1.0f)
        {
            var startY = orginRect.Top;
            drawBoard.SetDrawBottom(orginRect.Bottom);
            SplitImageHelper.Split(originImage, orginRect, 50, scale,
                (image, rect) =>
                {
                    var meta = new InsertImageMeta()
                    {
                        srcImg = image,
                        targetRect = rect,
                        scaleX = 0,
                        scaleY = 0,
                        positionType = positionType,
                        imgType = InsertImageType.ImgTypeIOS,
                        imgShowType = imgshowtype
                    };
                    drawBoard.InsertImage(meta, 0);
                    return isDisposed;
                });
            if (scrollToLastPostion)
            {
                drawBoard.ScrollTo(startY - 50);
            }
        }

        private void sendDrawLine(DrawMeta meta)
        {
            // Strokes with a single point are not sent to the transport.
            if(meta.pointLsit.Count == 1)
            {
                return;
            }
            classTransport.SendLine(meta, drawBoard.scollValueTop, drawBoard.scollValueBotom);
        }

        private void sendOpenDock(SyncDockViewCmd cmd)
        {
            classTransport.SendDockAction(cmd);
        }

        private void sendRotate(SyncRotateCmd roteta)
        {
            classTransport.SendRotate(roteta, drawBoard.scollValueTop, drawBoard.scollValueBotom);
        }
    }
}
