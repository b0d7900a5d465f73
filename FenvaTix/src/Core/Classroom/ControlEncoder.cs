/*
 * Wraps control messages into RTM packets. Each method serializes its payload with
 * ProtobufHelper.objectToBytes and builds a Packet whose first two arguments are 2 and 1. The
 * third argument tells the messages apart: 100 for client status, 103 for the join notification,
 * 102 for QoS and 106 for open video. A serialization failure yields an empty body rather than an
 * exception, and ControlDecoder parses the ClientStatus and ServerQoS bodies back.
 */
using System;
using Liveroom;
using FenvaTix.Core.RTM;

namespace FenvaTix.Core.Classroom
{
    class ControlEncoder
    {
        public Packet EncodeNotifyClientStatus(ClientStatus status)
        {
            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes<ClientStatus>(status);
            return new Packet(2, 1, 100, bytesdata);
        }

        public Packet EncodeJoinRoomNotify(string uid)
        {
            // The body comes from the uid string itself, not from a JoinRoomNotify message object.
            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes<String>(uid);
            return new Packet(2, 1, 103, bytesdata);
        }

        public Packet EncodeServerQos(int lost)
        {
            ServerQoS serverqos = new ServerQoS();
            serverqos.otherUDPLoss = lost;

            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes(serverqos);
            return new Packet(2, 1, 102, bytesdata);
        }

        public Packet EncodeOpenVideo()
        {
            // No fields are set on the OpenVideo message before it is serialized.
            OpenVideo video = new OpenVideo();
            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes(video);
            return new Packet(2, 1, 106, bytesdata);
        }
    }
}
