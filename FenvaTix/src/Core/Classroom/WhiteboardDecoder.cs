/*
 * Turns received whiteboard packets into drawable items. DecodePacket deserializes a packet body
 * into BoardOps, and DecodeBoardOps dispatches on its operation type to a decoder for that type.
 * Each decoder deserializes the payload, maps it through ObjectConvert to the older command object
 * and scales it from the server page to the local page sizes given at construction. Every result
 * is wrapped in WhiteboardData with a draw-command type that the caller switches on. Image URLs go
 * through DecodeDrawImageURL instead, which reports a loading placeholder through a callback,
 * downloads the image and returns either the real image or a failure image.
 */
using Liveroom;
using System;
using System.Drawing;
using WhiteBoardDll;
using FenvaTix.Core.Classroom.Helper;
using FenvaTix.Core.RTM;
using FenvaTix.UtilityHelper;
using BralaRio.UtilityHelper;
using BralaRio.SelteToCmd;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// scale always starts at 1.
    /// </summary>
    public class WhiteboardData
    {
        /// <summary>
        /// Tells the consumer how to cast data. DrawLine and Eraser carry a DrawMeta, Rotate a
        /// SyncRotateCmd, Dock a SyncDockViewCmd, and InsertImage and UpdateInsertImage an
        /// InsertImageMeta.
        /// </summary>
        public SycDrawCmdType type;
        /// <summary>
        /// Can be null even when the WhiteboardData itself is not, for example a line command with
        /// no points yields a null DrawMeta that is still wrapped.
        /// </summary>
        public object data;
        /// <summary>
        /// No decoder in this class changes this value from 1.
        /// </summary>
        public float scale;
        public WhiteboardData(SycDrawCmdType type, object data)
        {
            this.type = type;
            this.data = data;
            this.scale = 1f;
        }
    }
    class WhiteboardDecoder
    {
        /// <summary>
        /// Fixed for the decoder's lifetime. Every decoder that scales coordinates uses this pair,
        /// so a page resize needs a new decoder.
        /// </summary>
        private Size localPageSize;
        private Size serverPageSize;
        public WhiteboardDecoder(Size localPageSize, Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }

        /// <summary>
        /// Returns null when there is no body. Otherwise it returns whatever protobuf
        /// deserialization yields.
        /// </summary>
        public BoardOps DecodePacket(Packet packet)
        {
            // Only the body is checked, so a null packet throws NullReferenceException on this
            // access.
            if (packet.body == null)
            {
                FenvaTixLogger.Debug("WhiteboardDecoder.DecodePacket error,packet.body == null");
                return null;
            }
            return ProtobufHelper.bytesToObject<BoardOps>(packet.body);
        }
        /// <summary>
        /// Returns null for a missing payload or an unhandled operation type. Callers treat null as
        /// nothing to draw.
        /// </summary>
        public WhiteboardData DecodeBoardOps(BoardOps boardOps)
        {
            if (boardOps == null)
            {
                return null;
            }
            byte[] data = boardOps.Data;
            // An empty byte array is treated the same as a missing one, and no decoder runs.
            if (data == null || data.Length <= 0)
            {
                return null;
            }

            OpsType type = boardOps.Type;
            switch (type)
            {
                case OpsType.DrawLines:
                    return DecodeDrawLines(data);
                case OpsType.DrawImage:
                    return DecodeDrawImage(data);
                case OpsType.ApplyErase:
                    return DecodeApplyErase(data);
                case OpsType.ApplySimpleRotate:
                    return DecodeApplySimpleRotate(data);
                case OpsType.DockViewCreate:
                    return DecodeDockViewCreate(data);
                case OpsType.DockViewControl:
                    return DecodeDockViewControl(data);
                // Types not listed here fall through to the null return. Image-by-URL payloads are
                // decoded by DecodeDrawImageURL instead.
                default:
                    break;
            }
            return null;
        }
        private WhiteboardData DecodeDrawLines(byte[] data)
        {
            DrawLines drawlinescmd = ProtobufHelper.bytesToObject<DrawLines>(data);
            if (drawlinescmd == null)
            {
                return null;
            }
            // The new protobuf form is mapped to the old command, which is then scaled from server
            // to local page size.
            SyncDrawLinesCmd oldDrawLine = ObjectConvert.ConvertNewToOldLineObject(drawlinescmd);
            // This returns null when the mapped command has no points. That null is wrapped as
            // DrawLine data rather than turned into a null result.
            DrawMeta drawmeta = SyncCmdBll.GetDrawMetaInfoFromLinCmd(oldDrawLine, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.DrawLine, drawmeta);
        }

        private WhiteboardData DecodeApplyErase(byte[] data)
        {
            ApplyErase eraser = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<ApplyErase>(data);
            if (eraser == null)
            {
                return null;
            }
            SyncDrawLinesCmd oldDrawLine = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldEraseObject(eraser);
            // The eraser stroke is scaled the same way as a line but carries a transparent pen,
            // and it can also wrap a null DrawMeta.
            DrawMeta drawmeta = SyncCmdBll.GetEraserDrawMetaInfoFromLinCmd(oldDrawLine, localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Eraser, drawmeta);
        }
        private WhiteboardData DecodeApplySimpleRotate(byte[] data)
        {
            ApplySimpleRotate simpleRotate = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<ApplySimpleRotate>(data);
            if (simpleRotate == null)
            {
                return null;
            }
            SyncRotateCmd rotateCmd = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldRotateObject(simpleRotate);
            // The conversion changes the command in place before it is wrapped, so the returned
            // command is already in local coordinates.
            rotateCmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Rotate, rotateCmd);
        }
        private WhiteboardData DecodeDockViewCreate(byte[] data)
        {
            DockViewCreate dockViewCreate = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<DockViewCreate>(data);
            if (dockViewCreate == null)
            {
                return null;
            }
            SyncDockViewCmd dockCmd = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldCreatDockObject(dockViewCreate);
            dockCmd.ConvertToLocalRect(localPageSize, serverPageSize);
            return new WhiteboardData(SycDrawCmdType.Dock, dockCmd);
        }

        private WhiteboardData DecodeDockViewControl(byte[] data)
        {
            DockViewControl dockViewControl = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<DockViewControl>(data);
            if (dockViewControl == null)
            {
                return null;
            }
            SyncDockViewCmd dockViewCmd = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldControlDockObject(dockViewControl);
            // Unlike dock creation, the control command is returned without converting its rect to
            // local coordinates.
            return new WhiteboardData(SycDrawCmdType.Dock, dockViewCmd);
        }

        private WhiteboardData DecodeDrawImage(byte[] data)
        {
            DrawImage drawImage = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<DrawImage>(data);
            if (drawImage == null)
            {
                return null;
            }
            SyncCompressImage oldDrawImage = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldImageObject(drawImage);
            // A Close show type is not drawn. The decoded image is disposed here, so the caller
            // gets null.
            if (oldDrawImage.imgShowType == SyncImageShowType.Close)
            {
                oldDrawImage.image.Dispose();
                return null;
            }
            // Must run before the meta is built, so that InsertImageMeta receives the local rect
            // instead of server coordinates.
            oldDrawImage.ConvertRectToLocalPoint(localPageSize, serverPageSize);
            InsertImageMeta meta = BralaRio.SelteToCmd.ObjectConvert.SyncCompressImage2InsertImageMeta(oldDrawImage, PointYType.BaseHigh, InsertImagePositionType.Web);
            return new WhiteboardData(SycDrawCmdType.InsertImage, meta);
        }


        /// <summary>
        /// Emits a loading placeholder through the callback first, then downloads synchronously on
        /// this thread. It returns either the real image as UpdateInsertImage or a failure image as
        /// InsertImage.
        /// </summary>
        public WhiteboardData DecodeDrawImageURL(BoardOps boardOps, Placeholder placeholder)
        {
            // These early returns happen before the placeholder callback, so a missing or
            // unreadable payload produces no loading image at all.
            if (boardOps == null)
            {
                return null;
            }
            byte[] data = boardOps.Data;
            if (data == null || data.Length <= 0)
            {
                return null;
            }

            DrawImageURL drawImageUrl = FenvaTix.UtilityHelper.ProtobufHelper.bytesToObject<DrawImageURL>(data);
            if (drawImageUrl == null)
            {
                return null;
            }
            // An empty save path is passed, so the object is built without a local file path.
            SyncCompressImage oldDrawImage = BralaRio.SelteToCmd.ObjectConvert.ConvertImageUrlToImageObject(drawImageUrl, "");
            // The rect is converted before the placeholder is drawn, so the placeholder, failure
            // image and real image all share the same local rect.
            oldDrawImage.ConvertRectToLocalPoint(localPageSize, serverPageSize);
            SyncCompressImage syncCompressImage = DrawPlaceHolderHelper.DrawLoadingImage(oldDrawImage);
            InsertImageMeta meta = BralaRio.SelteToCmd.ObjectConvert.SyncCompressImage2InsertImageMeta(syncCompressImage, PointYType.BaseHigh, InsertImagePositionType.Web);
            // The callback runs synchronously on this thread before the download starts, so the
            // caller can show the loading image while this method blocks.
            placeholder(new WhiteboardData(SycDrawCmdType.InsertImage, meta));

            // The download fills oldDrawImage.image in place. A null image afterwards is the only
            // failure signal checked here.
            BralaRio.SelteToCmd.ObjectConvert.DownloadImage(oldDrawImage, drawImageUrl.Url);
            if (oldDrawImage.image == null)
            {          
                SyncCompressImage failedSyncCompressImage=DrawPlaceHolderHelper.DrawFailureImage(oldDrawImage);
                InsertImageMeta failedMeta = BralaRio.SelteToCmd.ObjectConvert.SyncCompressImage2InsertImageMeta(failedSyncCompressImage, PointYType.BaseHigh, InsertImagePositionType.Web);
                return new WhiteboardData(SycDrawCmdType.InsertImage, failedMeta);
            }
            InsertImageMeta realMeta = BralaRio.SelteToCmd.ObjectConvert.SyncCompressImage2InsertImageMeta(oldDrawImage, PointYType.BaseHigh, InsertImagePositionType.Web);
            // The download succeeded, so the result is marked UpdateInsertImage, unlike the
            // InsertImage type used for the placeholder and failure results.
            return new WhiteboardData(SycDrawCmdType.UpdateInsertImage, realMeta);
        }
    }
}
