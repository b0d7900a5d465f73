/*
 * Translates whiteboard and classroom commands in both directions between the older command
 * objects (SyncDrawLinesCmd, SyncCompressImage, SyncRotateCmd, SyncDockViewCmd, SyncSendReward,
 * SyncSendQuestion) and the Liveroom message objects. The methods come in OldToNew and NewToOld
 * pairs. OldToNew methods that carry geometry store the caller's topy/bottomy in a RangeY and copy
 * rectangles and points field by field. The NewToOld methods drop that range and rebuild
 * System.Drawing rectangles, truncating float edges to int, and several of them mark the result
 * YRelative. Images travel either as encoded bytes through ConvertImageToBytesNoBase64 or as a
 * URL, where ConvertImageUrlToImageObject builds a command without pixels that DownloadImage fills
 * later; every method is static and the class keeps no state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using WhiteBoardDll;
using FenvaTix.Core;
using Liveroom;

namespace BralaRio.SelteToCmd
{
    class ObjectConvert
    {
        /// <summary>
        /// Builds a Field-layer stroke. The caller's topy/bottomy are stored unchanged as the
        /// RangeY, and each color channel is copied one to one, so a Color with A=128 becomes an
        /// Rgba with A=128.
        /// </summary>
        public static Liveroom.DrawLines ConvertOldToNewLineObject(BralaRio.UtilityHelper.SyncDrawLinesCmd linecmd, float topy, float bottomy) 
        {
            Liveroom.DrawLines draw = new Liveroom.DrawLines();
            draw.Layers = Liveroom.Layers.Field;
            draw.Range = new Liveroom.RangeY()
            {
                topY = topy,
                bottomY = bottomy
            };

            draw.Color = new Liveroom.Rgba()
            {
                R = linecmd.color.R,
                G = linecmd.color.G,
                B = linecmd.color.B,
                A = linecmd.color.A,
            };

            Liveroom.Lines line = new Liveroom.Lines();
            // Points are copied in order. Width is reassigned the same value on every pass, so
            // with an empty point list Lines.Width is never set from linecmd.width.
            for (var i = 0; i < linecmd.points.Count; i++)
            {
                float x = 0, y = 0;
                Liveroom.Point p;
                x = linecmd.points[i].X;
                y = linecmd.points[i].Y;
                p = new Liveroom.Point();
                p.X = x;
                p.Y = y;
                line.Width = linecmd.width;
                line.Points.Add(p);

            }

            draw.Lines = line;

            return draw;
        }

        /// <summary>
        /// Reverse of ConvertOldToNewLineObject. Color.FromArgb takes alpha first, so the Rgba
        /// channels are reordered to (A, R, G, B). The RangeY is not read, and the points are
        /// marked Y-relative and are rebuilt as a plain Draw operation.
        /// </summary>
        public static BralaRio.UtilityHelper.SyncDrawLinesCmd ConvertNewToOldLineObject(Liveroom.DrawLines line)
        {
            BralaRio.UtilityHelper.SyncDrawLinesCmd drawline = new BralaRio.UtilityHelper.SyncDrawLinesCmd();
            drawline.color = System.Drawing.Color.FromArgb(line.Color.A, line.Color.R, line.Color.G, line.Color.B);
            drawline.width = line.Lines.Width;
            drawline.pointType = CoordinateType.YRelative;
            drawline.drawtype = DrawOpType.Draw;

            for (var i = 0; i < line.Lines.Points.Count; i++)
            {


                PointF p1 = new PointF((float)line.Lines.Points[i].X, (float)line.Lines.Points[i].Y);

                drawline.points.Add(p1);

            }
            return drawline;
        }

        /// <summary>
        /// Same shape as the line conversion, but it yields an ApplyErase that carries only the
        /// range, the width and the points; the old command's color is never read.
        /// </summary>
        public static Liveroom.ApplyErase ConvertOldToNewEraseObject(BralaRio.UtilityHelper.SyncDrawLinesCmd linecmd, float topy, float bottomy) {
            Liveroom.ApplyErase erase = new Liveroom.ApplyErase();
            erase.Layers = Liveroom.Layers.Field;
            erase.Range = new Liveroom.RangeY()
            {
                topY = topy,
                bottomY = bottomy
            };

            Liveroom.Lines line = new Liveroom.Lines();
            for (var i = 0; i < linecmd.points.Count; i++)
            {
                Liveroom.Point p;
                p = new Liveroom.Point();
                p.X = linecmd.points[i].X;
                p.Y = linecmd.points[i].Y;
                line.Width = linecmd.width;
                line.Points.Add(p);

            }
            erase.Lines = line;

            return erase;
        }

        /// <summary>
        /// Only the width and the points are carried back; color, pointType and drawtype are not
        /// assigned here, so they keep whatever a new SyncDrawLinesCmd holds.
        /// </summary>
        public static BralaRio.UtilityHelper.SyncDrawLinesCmd ConvertNewToOldEraseObject(Liveroom.ApplyErase erase)
        {
            BralaRio.UtilityHelper.SyncDrawLinesCmd drawline = new BralaRio.UtilityHelper.SyncDrawLinesCmd();
            drawline.width = erase.Lines.Width;

            for (var i = 0; i < erase.Lines.Points.Count; i++)
            {


                PointF p1 = new PointF();
                p1.X = erase.Lines.Points[i].X;
                p1.Y = erase.Lines.Points[i].Y;
                drawline.points.Add(p1);

            }
            return drawline;
        }

        /// <summary>
        /// Encodes the bitmap into Data according to imgType and copies the rect and layers as they
        /// are. Type is a direct enum cast, so SyncImageType and Liveroom.ImageType must share
        /// numeric values for ConvertNewToOldImageObject to cast it back to the same type.
        /// </summary>
        public static DrawImage ConvertOldToNewImageObject(BralaRio.UtilityHelper.SyncCompressImage imgcmd, float topy, float bottomy)
        {
            Liveroom.DrawImage drawImage = new Liveroom.DrawImage();
            Liveroom.Rect rect = new Liveroom.Rect();
            rect.Left = imgcmd.rect.Left;
            rect.Right = imgcmd.rect.Right;
            rect.Top = imgcmd.rect.Top;
            rect.Bottom = imgcmd.rect.Bottom;
            drawImage.Rect = rect;

            drawImage.Type = (Liveroom.ImageType)imgcmd.imgType;
            drawImage.Layers = imgcmd.layers;
            drawImage.Data = ConvertImageToBytesNoBase64(imgcmd);
            drawImage.Range = new RangeY()
            {
                topY = topy,
                bottomY = bottomy
            };
            return drawImage;

        }

        /// <summary>
        /// Chooses the encoder from imgType: JPEG and PNG go through ImageHelper.ImageToBytes, and
        /// WebP goes through the WebP encoder, which needs the image to be a Bitmap or the cast
        /// throws. Any other type returns an empty array, not null.
        /// </summary>
        public static byte[] ConvertImageToBytesNoBase64(BralaRio.UtilityHelper.SyncCompressImage image)
        {
            byte[] result = new byte[0];

            if (image.imgType == SyncImageType.JPEG)
                result = ImageHelper.ImageToBytes(image.image, ImageFormat.Jpeg);

            else if (image.imgType == SyncImageType.PNG)
                result = ImageHelper.ImageToBytes(image.image, ImageFormat.Png);

            else if (image.imgType == SyncImageType.WebP)
                result = global::Noesis.Drawing.Imaging.WebP.WebPFormat.Save((Bitmap)image.image);

            return result;
        }

        public static BralaRio.UtilityHelper.SyncCompressImage ConvertNewToOldImageObject(DrawImage image)
        {
            BralaRio.UtilityHelper.SyncCompressImage simg = new BralaRio.UtilityHelper.SyncCompressImage();
            // The float edges are truncated by the int casts, so a Left of 10.7 becomes 10 and a
            // Right of -3.9 becomes -3.
            Rectangle rect = Rectangle.FromLTRB((int)image.Rect.Left, (int)image.Rect.Top, (int)image.Rect.Right, (int)image.Rect.Bottom);
            simg.rect = rect;
            simg.imgType = (SyncImageType)image.Type;
            simg.layers = image.Layers;
            // Derives imgShowType from the layer flags: CoursewareImageLayer alone gives
            // CoursewareImage, Field alone gives OnlyPhoto, and both flags give Both. Any other
            // combination leaves imgShowType unassigned.
            if (simg.layers == Liveroom.Layers.CoursewareImageLayer)
                simg.imgShowType = SyncImageShowType.CoursewareImage;
            else if (simg.layers == Liveroom.Layers.Field)
                simg.imgShowType = SyncImageShowType.OnlyPhoto;
            else if (simg.layers == (Liveroom.Layers.CoursewareImageLayer | Liveroom.Layers.Field))
                simg.imgShowType = SyncImageShowType.Both;
            simg.image = ImageHelper.BytesToImage(image.Data);
            simg.pointType = CoordinateType.YRelative;
            return simg;

        }

        /// <summary>
        /// 相当于旧版的SyncCompressImage
        /// </summary>
        public static InsertImageMeta SyncCompressImage2InsertImageMeta(BralaRio.UtilityHelper.SyncCompressImage img, PointYType pointyType = PointYType.Relative,
            InsertImagePositionType positionType = InsertImagePositionType.TopLeftPoint)
        {
            // The position comes straight from img.rect and both scales are 0. The caller chooses
            // how Y and the anchor are read through pointyType and positionType.
            var data = new InsertImageMeta()
            {
                srcImg = img.image,
                imgShowType = img.imgShowType,
                pointyType = pointyType,
                positionType = positionType,
                targetRect = img.rect,
                scaleX = 0,
                scaleY = 0
            };
            return data;
        }

        /// <summary>
        /// 把url转化为SyncCompressImage对象,返回的SyncCompressImage中的图片数据和图片大小都还没ok。
        /// 需要等待用户下载数据。
        /// </summary>
        public static BralaRio.UtilityHelper.SyncCompressImage ConvertImageUrlToImageObject(Liveroom.DrawImageURL imageUrl, string localsavefullpath = "")
        {
            // The command returned here has no pixels yet. localFileSaveFullPath is where
            // DownloadImage looks first and where it stores the download.
            BralaRio.UtilityHelper.SyncCompressImage simg = new BralaRio.UtilityHelper.SyncCompressImage();
            if(!string.IsNullOrEmpty(localsavefullpath))
            {
                simg.localFileSaveFullPath = localsavefullpath;
            }
            else
            {
                // Without a caller path, each call gets its own GUID-named file under the temp
                // data root. The .jpg extension is fixed whatever imageUrl.Type says.
                simg.localFileSaveFullPath = Path.Combine(WhiteBoardSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
            }
        
            Rectangle rect = Rectangle.FromLTRB((int)imageUrl.Rect.Left, (int)imageUrl.Rect.Top, (int)imageUrl.Rect.Right, (int)imageUrl.Rect.Bottom);
            simg.rect = rect;
            simg.imgType = (SyncImageType)imageUrl.Type;
            // Uses the same layer-to-imgShowType mapping as ConvertNewToOldImageObject, read here
            // from the URL message's Layers; the layers field itself is not copied.
            if (imageUrl.Layers == Liveroom.Layers.CoursewareImageLayer)
                simg.imgShowType = SyncImageShowType.CoursewareImage;
            else if (imageUrl.Layers == Liveroom.Layers.Field)
                simg.imgShowType = SyncImageShowType.OnlyPhoto;
            else if (imageUrl.Layers == (Liveroom.Layers.CoursewareImageLayer | Liveroom.Layers.Field))
                simg.imgShowType = SyncImageShowType.Both;
            simg.pointType = CoordinateType.YRelative;
            return simg;
        }


        /// <summary>
        /// Fills imagecmd.image in place, and a null url returns without touching it. A file
        /// already at localFileSaveFullPath is tried first. Only if that leaves image null is the
        /// URL fetched, so a later call with the same path can be served from disk without the
        /// network.
        /// </summary>
        public static void DownloadImage(BralaRio.UtilityHelper.SyncCompressImage imagecmd, string url)
        {
            if (url == null)
                return;

            if (url != null)
            {
                if (File.Exists(imagecmd.localFileSaveFullPath))
                {
                    imagecmd.image = WBFileHelper.GetImageFromLocalFile(imagecmd.localFileSaveFullPath);
                }

                if (imagecmd.image == null)//如果从本地文件获取图片失败
                {
                    FenvaTixLogger.Debug($"图片URL：{url}");
                    // The downloaded stream is saved to the local path first and then reloaded
                    // from that file, so the image always comes from disk rather than from the
                    // memory stream.
                    using (MemoryStream memory = Utility.DownLoadFileToMemoryStream(url, 10000))
                    {
                        WBFileHelper.SafetySaveFile(memory, imagecmd.localFileSaveFullPath, true);
                        imagecmd.image = WBFileHelper.GetImageFromLocalFile(imagecmd.localFileSaveFullPath);
                    }

                }
            }


        }

        /// <summary>
        /// Always sends CoursewareImageLayer and ImageType.Jpeg, whatever the old command's layers
        /// or imgType are; only the rect and url are taken from it.
        /// </summary>
        public static DrawImageURL ConvertOldToNewImageUrlObject(BralaRio.UtilityHelper.SyncCompressImage imgcmd, float topy, float bottomy)
        {
            DrawImageURL imgurl = new Liveroom.DrawImageURL();
            imgurl.Layers = Liveroom.Layers.CoursewareImageLayer;
            imgurl.Range = new Liveroom.RangeY()
            {
                topY = topy,
                bottomY = bottomy
            };
            Liveroom.Rect rect = new Liveroom.Rect();
            rect.Left = imgcmd.rect.Left;
            rect.Right = imgcmd.rect.Right;
            rect.Top = imgcmd.rect.Top;
            rect.Bottom = imgcmd.rect.Bottom;
            imgurl.Rect = rect;

            imgurl.Type = Liveroom.ImageType.Jpeg;

            imgurl.Url = imgcmd.url;

            FenvaTixLogger.Debug($"URL图片格式:{imgurl.Type}");


            return imgurl;
        }


        /// <summary>
        /// Maps the old rotation state through a fixed table: RotatedNone to AntiClockWiseDegree90,
        /// Rotated180 to ClockWiseDegree180, Rotated270 to ClockWiseDegree90 and Rotated90 to None.
        /// ConvertNewToOldRotateObject applies the exact inverse, so a round trip returns the
        /// original type. Any other RotateType leaves Angle at its default.
        /// </summary>
        public static Liveroom.ApplySimpleRotate ConvertOldToNewRotateObject(WhiteBoardDll.SyncRotateCmd rotatecmd, float topy, float bottomy) 
        {
            var rotateType = rotatecmd.RotateType;
            ApplySimpleRotate iosRotate = new Liveroom.ApplySimpleRotate();
            Liveroom.Rect rect2 = new Liveroom.Rect();
            rect2.Left = rotatecmd.rect.Left;
            rect2.Right = rotatecmd.rect.Right;
            rect2.Top = rotatecmd.rect.Top;
            rect2.Bottom = rotatecmd.rect.Bottom;
            iosRotate.Rect = rect2;
            iosRotate.Layers = Liveroom.Layers.CoursewareImageLayer | Liveroom.Layers.Field;
            // The rect's top-left corner is sent as Lefttop, and ConvertNewToOldRotateObject reads
            // it back as PivotPoint.
            Liveroom.Point p = new Liveroom.Point();
            p.X = rotatecmd.rect.Left;
            p.Y = rotatecmd.rect.Top;
            iosRotate.Lefttop = p;
            switch (rotateType)
            {
                case WhiteBoardDll.ImageRotateType.RotatedNone:
                    iosRotate.Angle = Liveroom.Angle.AntiClockWiseDegree90;
                    break;
                case WhiteBoardDll.ImageRotateType.Rotated180:
                    iosRotate.Angle = Liveroom.Angle.ClockWiseDegree180;
                    break;
                case WhiteBoardDll.ImageRotateType.Rotated270:
                    iosRotate.Angle = Liveroom.Angle.ClockWiseDegree90;
                    break;
                case WhiteBoardDll.ImageRotateType.Rotated90:
                    iosRotate.Angle = Liveroom.Angle.None;
                    break;
            }
            iosRotate.Range = new RangeY()
            {
                topY = topy,
                bottomY = bottomy
            };
            return iosRotate;
        }

        public static WhiteBoardDll.SyncRotateCmd ConvertNewToOldRotateObject(Liveroom.ApplySimpleRotate rotate)
        {
            WhiteBoardDll.SyncRotateCmd rotatecmd = new WhiteBoardDll.SyncRotateCmd();
            rotatecmd.PivotPoint.X = (int)rotate.Lefttop.X;
            rotatecmd.PivotPoint.Y = (int)rotate.Lefttop.Y;
            Rectangle r = Rectangle.FromLTRB((int)rotate.Rect.Left, (int)rotate.Rect.Top, (int)rotate.Rect.Right, (int)rotate.Rect.Bottom);
            // The direct cast is only a fallback. The chain below overwrites it for the four known
            // angles, so the cast survives only for an angle outside them.
            rotatecmd.RotateType = (WhiteBoardDll.ImageRotateType)rotate.Angle;
            if (rotate.Angle == Liveroom.Angle.None)
                rotatecmd.RotateType = WhiteBoardDll.ImageRotateType.Rotated90;
            else if (rotate.Angle == Liveroom.Angle.ClockWiseDegree180)
                rotatecmd.RotateType = WhiteBoardDll.ImageRotateType.Rotated180;
            else if (rotate.Angle == Liveroom.Angle.ClockWiseDegree90)
                rotatecmd.RotateType = WhiteBoardDll.ImageRotateType.Rotated270;
            else if (rotate.Angle == Liveroom.Angle.AntiClockWiseDegree90)
                rotatecmd.RotateType = WhiteBoardDll.ImageRotateType.RotatedNone;

            rotatecmd.rect = r;
            //旋转点类型在新协议里前端已经坐标映射，所以这里IOS及其他端不做映射，这里写死为与X无关点
            rotatecmd.pointType = WhiteBoardDll.CoordinateType.YRelative;

            return rotatecmd;
        }

        /// <summary>
        /// Pairs the statuses with actions as PageTurning to PageTurns, CreateAndShow to Move and
        /// Remove to Rotate, which ConvertNewToOldControlDockObject reverses. Any other status
        /// sends action 0. The ulong id is cast to int, so ids above int.MaxValue do not keep their
        /// value.
        /// </summary>
        public static Liveroom.DockViewControl ConvertOldToNewControlDockObject(WhiteBoardDll.SyncDockViewCmd dockcmd) 
        {
            DockViewControl dockctl = new DockViewControl();
            DockAction action = 0;
            if (dockcmd.dockStatus == DockCmdStatus.PageTurning)
                action = DockAction.PageTurns;
            else if (dockcmd.dockStatus == DockCmdStatus.CreateAndShow)
                action = DockAction.Move;
            else if (dockcmd.dockStatus == DockCmdStatus.Remove)
                action = DockAction.Rotate;
            dockctl.Action = action;
            dockctl.dockID = (int)dockcmd.sendSyncCodataId;
            return dockctl;
        }

        /// <summary>
        /// An unknown action leaves dockStatus unassigned. A negative dockID casts to a large
        /// ulong, so -1 becomes 18446744073709551615.
        /// </summary>
        public static WhiteBoardDll.SyncDockViewCmd ConvertNewToOldControlDockObject(Liveroom.DockViewControl instance) {
            SyncDockViewCmd dockctl = new SyncDockViewCmd();
            if (instance.Action == DockAction.PageTurns)
                dockctl.dockStatus = DockCmdStatus.PageTurning;
            else if (instance.Action == DockAction.Move)
                dockctl.dockStatus = DockCmdStatus.CreateAndShow;
            else if (instance.Action == DockAction.Rotate)
                dockctl.dockStatus = DockCmdStatus.Remove;

            dockctl.sendSyncCodataId = (ulong)instance.dockID;

            return dockctl;
        }

        /// <summary>
        /// Only the rect and the id are carried; the range and point type are not part of the
        /// create message.
        /// </summary>
        public static Liveroom.DockViewCreate ConvertOldToNewCreatDockObject(WhiteBoardDll.SyncDockViewCmd dockcmd) 
        {
            DockViewCreate dockctl = new DockViewCreate();
            Liveroom.Rect rect = new Liveroom.Rect();
            rect.Left = dockcmd.rect.Left;
            rect.Right = dockcmd.rect.Right;
            rect.Top = dockcmd.rect.Top;
            rect.Bottom = dockcmd.rect.Bottom;
            dockctl.Rect = rect;

            dockctl.dockID = (int)dockcmd.sendSyncCodataId;

            return dockctl;
        }


        /// <summary>
        /// The rect edges are truncated to int and the result is marked YRelative, matching the
        /// other inbound geometry conversions.
        /// </summary>
        public static WhiteBoardDll.SyncDockViewCmd ConvertNewToOldCreatDockObject(Liveroom.DockViewCreate instance) 
        {
            SyncDockViewCmd dockctl = new SyncDockViewCmd();

            Rectangle rect = Rectangle.FromLTRB((int)instance.Rect.Left, (int)instance.Rect.Top, (int)instance.Rect.Right, (int)instance.Rect.Bottom);
            dockctl.rect = rect;
            dockctl.sendSyncCodataId = (ulong)instance.dockID;
            dockctl.pointType = CoordinateType.YRelative;
            return dockctl;
        }

        /// <summary>
        /// Encodes the reward type as text in Url, so rewardType 3 gives "type:3".
        /// ConvertNewToOldRewardObject recovers the number by taking the first run of digits.
        /// </summary>
        public static Liveroom.SendGif ConvertOldToNewRewardGifObject(BralaRio.UtilityHelper.SyncSendReward rewardcmd) 
        {
            Liveroom.SendGif gif = new Liveroom.SendGif();
            gif.Url= "type:"+rewardcmd.rewardType.ToString();
            gif.Text = rewardcmd.text;
            return gif;
        }

        public static BralaRio.UtilityHelper.SyncSendReward ConvertNewToOldRewardObject(Liveroom.SendGif reward)
        {
            BralaRio.UtilityHelper.SyncSendReward gif = new BralaRio.UtilityHelper.SyncSendReward();
            try
            {
                // Takes the first digit run, so "type:3" gives 3 and "type:-2" gives 2 because the
                // sign is not matched. A Url with no digits makes Value empty and int.Parse throw.
                // A null Url or an over-long number also throws, and every such case falls back to
                // type 1.
                gif.rewardType = int.Parse(Regex.Match(reward.Url, @"\d+").Value);
            }
            catch 
            {
                gif.rewardType = 1;
            }
            
            gif.text = reward.Text;
            return gif;
        }
        /// <summary>
        /// Copies the four question fields one to one, and ConvertNewToOldQuestionObject is the
        /// exact reverse.
        /// </summary>
        public static Liveroom.SendQuestion ConvertOldToNewQuestionObject(BralaRio.UtilityHelper.SyncSendQuestion questioncmd)
        {
            Liveroom.SendQuestion question = new Liveroom.SendQuestion();
            question.questionID = questioncmd.questionId;
            question.Options = questioncmd.options;
            question.Answers = questioncmd.answers;
            question.studentAnswers = questioncmd.stuanswers;

            return question;
        }

        public static BralaRio.UtilityHelper.SyncSendQuestion ConvertNewToOldQuestionObject(Liveroom.SendQuestion question)
        {
            BralaRio.UtilityHelper.SyncSendQuestion questioncmd = new BralaRio.UtilityHelper.SyncSendQuestion();
            questioncmd.questionId = question.questionID;
            questioncmd.options = question.Options;
            questioncmd.answers = question.Answers;
            questioncmd.stuanswers = question.studentAnswers;
            return questioncmd;
        }

    }
}
