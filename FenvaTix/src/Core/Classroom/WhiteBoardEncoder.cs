/*
 * Turns local whiteboard actions (strokes, erases, images, image URLs, rotations and dock actions)
 * into outgoing packets. Each public method first rescales coordinates from the local page size to
 * the server page size, both fixed at construction. It then converts the command into its newer
 * object form, passing the visible vertical range topY/bottomY where the method takes one. That
 * object is serialized with ProtobufHelper and handed to Encode. Encode wraps the bytes, the
 * operation type and the caller's opsId in a BoardOps, serializes it a second time and returns it
 * as a Packet.
 */
using Liveroom;
using System;
using WhiteBoardDll;
using FenvaTix.Core.RTM;
using BralaRio.UtilityHelper;
using BralaRio.SelteToCmd;
using FenvaTix.UtilityHelper;
using static BralaRio.UtilityHelper.SyncCmdBll;

namespace FenvaTix.Core.Classroom
{
    class WhiteboardEncoder
    {
        /// <summary>
        /// Page sizes used by every rescaling call; they are set once in the constructor and never
        /// changed.
        /// </summary>
        private System.Drawing.Size localPageSize;
        private System.Drawing.Size serverPageSize;

        public WhiteboardEncoder(System.Drawing.Size localPageSize, System.Drawing.Size serverPageSize)
        {
            this.localPageSize = localPageSize;
            this.serverPageSize = serverPageSize;
        }

        public Packet EncodeDrawLine(DrawMeta meta, float topY, float bottomY, int opsId)
        {
            var cmd = SyncCmdBll.BuildSyncDrawLines(meta, localPageSize, serverPageSize);
            // Erase strokes come through the same DrawMeta path as pen strokes and are only told
            // apart by the draw type of the built command.
            if (cmd.drawtype == DrawOpType.Erase)
            {
                var erase = ObjectConvert.ConvertOldToNewEraseObject(cmd, topY, bottomY);
                var data = ProtobufHelper.objectToBytes(erase);
                return Encode(OpsType.Erase, data, opsId);
            }
            else
            {
                var lines = ObjectConvert.ConvertOldToNewLineObject(cmd, topY, bottomY);
                var data = ProtobufHelper.objectToBytes(lines);
                return Encode(OpsType.Line, data, opsId);
            }
        }

        public Packet EncodeDrawImage(SyncCompressImage localImage,float topY,float bottomY, int opsId)
        {
            localImage.ConvertRectToServerPoint(localPageSize,serverPageSize);
            var obj = ObjectConvert.ConvertOldToNewImageObject(localImage, topY, bottomY);
            // The source bitmap is disposed here, after conversion and before serialization, so
            // the caller must not use localImage.image after this call.
            localImage.image.Dispose();
            var imageData = ProtobufHelper.objectToBytes(obj);
            return Encode(OpsType.Image, imageData, opsId);
        }

        /// <summary>
        /// Unlike EncodeDrawImage, this leaves localImage.image undisposed, so the caller keeps
        /// ownership of it.
        /// </summary>
        public Packet EncodeDrawImageURL(SyncCompressImage localImage, float topY, float bottomY, int opsId)
        {
            localImage.ConvertRectToServerPoint(localPageSize, serverPageSize);
            var imageData = ObjectConvert.ConvertOldToNewImageUrlObject(localImage, topY, bottomY);
            var imageBytes = ProtobufHelper.objectToBytes(imageData);
            return Encode(OpsType.ImageURL, imageBytes, opsId);
        }

        public Packet EncodeRotate(SyncRotateCmd rotatecmd, float topY, float bottomY, int opsId)
        {
            rotatecmd.ConvertToServerRect(localPageSize, serverPageSize);
            var simpleObject = ObjectConvert.ConvertOldToNewRotateObject(rotatecmd, topY, bottomY);
            var data = ProtobufHelper.objectToBytes(simpleObject);
            return Encode(OpsType.Rotate,data, opsId);
        }

        public Packet EncodeDock(SyncDockViewCmd dockcmd, int opsId)
        {
            // Only dock creation carries a rectangle that needs rescaling; any other dock status
            // is encoded as a control action with no coordinate conversion.
            if (dockcmd.dockStatus == DockCmdStatus.CreatyDock)
            {
                dockcmd.ConvertToServerRect(localPageSize, serverPageSize);
                var simpleObject = ObjectConvert.ConvertOldToNewCreatDockObject(dockcmd);
                var data = ProtobufHelper.objectToBytes(simpleObject);
                return Encode(OpsType.SimpleDockOpen,data, opsId);
            }
            else
            {
                var simpleObject = ObjectConvert.ConvertOldToNewControlDockObject(dockcmd);
                var data = ProtobufHelper.objectToBytes(simpleObject);
                return Encode(OpsType.SimpleDockCtrl, data, opsId);
            }
        }

        /// <summary>
        /// The payload is serialized twice, once as the operation object and once inside BoardOps.
        /// The three leading Packet constants are the same for every whiteboard operation.
        /// </summary>
        private Packet Encode(Liveroom.OpsType type,byte[] data, int opsId)
        {
            var ops = new BoardOps()
            {
                opsID = opsId,
                Type = type,
                Data = data
            };
            var opsData = ProtobufHelper.objectToBytes(ops);
            return new Packet(2, 2, 200, opsData);
        }
    }
}
