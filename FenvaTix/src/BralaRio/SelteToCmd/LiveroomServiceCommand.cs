/*
 * Builds and reads liveroom command packets for the whiteboard, rich-media and control groups.
 * Each static Get...CmdBytes method serializes a protobuf message with ProtobufHelper and wraps it
 * in a LiveroomServiceCommand whose service is fixed to SERVICE_LIVEROOM. It then returns the
 * framed bytes from LiveroomGetCmdBytes. Whiteboard drawing operations go one level deeper: the
 * concrete operation is serialized into a BoardOps envelope tagged with its OpsType, and
 * GetWBBoardOpsFromBytes turns such inner bytes back into the matching object.
 */
namespace BralaRio.SelteToCmd
{
    using Gen;
    using Liveroom;
    using System;
    using System.Windows.Forms;
    using FenvaTix.UtilityHelper;

    /// <summary>
    /// Service 服务命令类
    /// </summary>
    internal class LiveroomServiceCommand : LiveroomCommand
    {
        /// <summary>
        /// Parses a received frame through LiveroomParseCmdByte; if the array fails its checks, the
        /// command keeps default service, group and type and a null body.
        /// </summary>
        public LiveroomServiceCommand(byte[] bytesArray)
        {
            LiveroomParseCmdByte(bytesArray);
        }

        /// <summary>
        /// Sets only the header fields. The body must be assigned afterwards, as the static
        /// builders do with an object initializer, before LiveroomGetCmdBytes is called.
        /// </summary>
        public LiveroomServiceCommand(Liveroom.Group group, Liveroom.Type type)
        {
            LiveroomCmdServer = Gen.Service.SERVICE_LIVEROOM;
            LiveroomCmdGroup = group;
            LiveroomCmdType = type;
        }

        //获取白板命令Bytes
        public static byte[] GetWBBoardOpsCmdBytes(object WBControl, int opsId)
        {
            // The concrete operation is matched by exact runtime type, so a subclass of any listed
            // type falls to the last branch and is sent as OpsTypeNone with no data. A null
            // WBControl throws at GetType, and opsId is copied into the envelope unchanged.
            BoardOps boardOps = new BoardOps();
            boardOps.opsID = opsId;
            if ( WBControl.GetType() == typeof(DrawLines) )
            {
                boardOps.Type = OpsType.DrawLines;           
                boardOps.Data = ProtobufHelper.objectToBytes<DrawLines>(WBControl as DrawLines);
            }
            else if ( WBControl.GetType() == typeof(DrawImageURL) )
            {           
                boardOps.Type = OpsType.DrawImageURL;
                boardOps.Data = ProtobufHelper.objectToBytes<DrawImageURL>(WBControl as DrawImageURL);
            }
            else if ( WBControl.GetType() == typeof(DrawImage) )
            {                
                boardOps.Type = OpsType.DrawImage;
                boardOps.Data = ProtobufHelper.objectToBytes<DrawImage>(WBControl as DrawImage);
            }
            else if ( WBControl.GetType() == typeof(ApplyErase) )
            {         
                boardOps.Type = OpsType.ApplyErase;
                boardOps.Data = ProtobufHelper.objectToBytes<ApplyErase>(WBControl as ApplyErase);
            }
            else if ( WBControl.GetType() == typeof(ApplySimpleRotate) )
            {           
                boardOps.Type = OpsType.ApplySimpleRotate;
                boardOps.Data = ProtobufHelper.objectToBytes<ApplySimpleRotate>(WBControl as ApplySimpleRotate);
            }
            else if ( WBControl.GetType() == typeof(DockViewCreate) )
            {             
                boardOps.Type = OpsType.DockViewCreate;
                boardOps.Data = ProtobufHelper.objectToBytes<DockViewCreate>(WBControl as DockViewCreate);
            }
            else if ( WBControl.GetType() == typeof(DockViewControl) )
            {
                boardOps.Type = OpsType.DockViewControl;
                boardOps.Data = ProtobufHelper.objectToBytes<DockViewControl>(WBControl as DockViewControl);
            }
            else
            {
                boardOps.Type = OpsType.OpsTypeNone;
                boardOps.Data = null;
            }
            // The whole envelope, inner operation bytes included, becomes the body of a whiteboard
            // TYPE_BOARD_OPS frame.
            byte[] data = ProtobufHelper.objectToBytes<BoardOps>(boardOps);
            LiveroomServiceCommand cmd = new LiveroomServiceCommand(Group.GROUP_WHITEBOARD,Liveroom.Type.TYPE_BOARD_OPS){LiveroomCmdBodyBytes = data};
            return cmd.LiveroomGetCmdBytes();
        }

        /// <summary>
        /// Frames a SyncBoard message as a whiteboard TYPE_SYNC_BOARD command, with no envelope
        /// around it.
        /// </summary>
        public static byte[] GetWBSyncBoardCmdBytes(SyncBoard syncBoard)
        {
            byte[] data = ProtobufHelper.objectToBytes<SyncBoard>(syncBoard);
            LiveroomServiceCommand cmd = new LiveroomServiceCommand(Group.GROUP_WHITEBOARD,Liveroom.Type.TYPE_SYNC_BOARD){LiveroomCmdBodyBytes = data};
            return cmd.LiveroomGetCmdBytes();
        }

        /// <summary>
        /// Frames an OpsPatchReq message as a whiteboard TYPE_OPS_PATCH_REQ command, with no
        /// envelope around it.
        /// </summary>
        public static byte[] GetWBOpsPatchReqCmdBytes(OpsPatchReq opsPatchReq)
        {
            byte[] data = ProtobufHelper.objectToBytes<OpsPatchReq>(opsPatchReq);
            LiveroomServiceCommand cmd = new LiveroomServiceCommand(Group.GROUP_WHITEBOARD,Liveroom.Type.TYPE_OPS_PATCH_REQ){LiveroomCmdBodyBytes = data};
            return cmd.LiveroomGetCmdBytes();
        }

        /// <summary>
        /// Inverse of the inner step of GetWBBoardOpsCmdBytes: recivebytes is the BoardOps Data
        /// field, not a whole frame, and type selects the message to deserialize into. Any OpsType
        /// without a case, OpsTypeNone included, returns null, so callers must check for null
        /// before casting the result to the concrete type.
        /// </summary>
        public static object GetWBBoardOpsFromBytes(byte[] recivebytes,OpsType type)
        {
            object obj = null;
            switch ( type )
            {
                case OpsType.DrawLines:
                { 
                    DrawLines drawLines = new DrawLines();
                    drawLines = ProtobufHelper.bytesToObject<DrawLines>(recivebytes);
                    return drawLines;
                }             
                case OpsType.DrawImageURL:
                {
                    DrawImageURL drawImageURL = new DrawImageURL();
                    drawImageURL = ProtobufHelper.bytesToObject<DrawImageURL>(recivebytes);
                    return drawImageURL;
                }               
                case OpsType.DrawImage:
                {
                    DrawImage drawImage = new DrawImage();
                    drawImage = ProtobufHelper.bytesToObject<DrawImage>(recivebytes);
                    return drawImage;
                }             
                case OpsType.ApplyErase:
                {
                    ApplyErase erase = new ApplyErase();
                    erase = ProtobufHelper.bytesToObject<ApplyErase>(recivebytes);
                    return erase;
                }               
                case OpsType.ApplySimpleRotate:
                {
                    ApplySimpleRotate applySimpleRotate = new ApplySimpleRotate();
                    applySimpleRotate = ProtobufHelper.bytesToObject<ApplySimpleRotate>(recivebytes);
                    return applySimpleRotate;
                }              
                case OpsType.DockViewCreate:
                {
                    DockViewCreate createView = new DockViewCreate();
                    createView = ProtobufHelper.bytesToObject<DockViewCreate>(recivebytes);
                    return createView;
                }              
                case OpsType.DockViewControl:
                {
                    DockViewControl controlView = new DockViewControl();
                    controlView = ProtobufHelper.bytesToObject<DockViewControl>(recivebytes);
                    return controlView;
                }
            }
            return obj;
        }

        #region RM命令协议转换

        /// <summary>
        /// Frames a SendGif message under GROUP_RICHMEDIA with TYPE_GIF.
        /// </summary>
        public static byte[] GetRMSendGifCmdBytes(SendGif sendGif)
        {
            byte[] data = ProtobufHelper.objectToBytes<SendGif>(sendGif);
            LiveroomServiceCommand cmd =
                new LiveroomServiceCommand(Group.GROUP_RICHMEDIA, Liveroom.Type.TYPE_GIF) {LiveroomCmdBodyBytes = data};
            return cmd.LiveroomGetCmdBytes();
        }


        /// <summary>
        /// Frames a SendQuestion message under GROUP_RICHMEDIA with TYPE_QUESTION.
        /// </summary>
        public static byte[] GetRMSendQuestionCmdBytes(SendQuestion sendQuestion)
        {
            byte[] data = ProtobufHelper.objectToBytes<SendQuestion>(sendQuestion);
            LiveroomServiceCommand cmd =
                new LiveroomServiceCommand(Group.GROUP_RICHMEDIA, Liveroom.Type.TYPE_QUESTION)
                                              {LiveroomCmdBodyBytes = data};
            return cmd.LiveroomGetCmdBytes();
        }
        #endregion

        #region CONTROL命令协议转换

        /// <summary>
        /// Frames a ClientQoS message under GROUP_CONTROL with TYPE_CLIENT_QOS.
        /// </summary>
        public static byte[] GetClientQosCmdBytes(ClientQoS clientQos)
        {
            byte[] data = ProtobufHelper.objectToBytes<ClientQoS>(clientQos);
            LiveroomServiceCommand cmd =
                new LiveroomServiceCommand(Group.GROUP_CONTROL, Liveroom.Type.TYPE_CLIENT_QOS)
                { LiveroomCmdBodyBytes = data };
            return cmd.LiveroomGetCmdBytes();
        }

        /// <summary>
        /// The FrontCover message goes out under GROUP_CONTROL with type TYPE_FRONT_STATUS, a type
        /// name that differs from the message name.
        /// </summary>
        public static byte[] GetFrontCoverCMdBytes(FrontCover frontCover)
        {
            byte[] data = ProtobufHelper.objectToBytes<FrontCover>(frontCover);
            LiveroomServiceCommand cmd =
                new LiveroomServiceCommand(Group.GROUP_CONTROL, Liveroom.Type.TYPE_FRONT_STATUS)
                {
                    LiveroomCmdBodyBytes = data
                };
            return cmd.LiveroomGetCmdBytes();
        }
        #endregion
    }
}
