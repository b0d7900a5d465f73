/*
 * Parses the protobuf body of incoming control packets. It returns either the full ClientStatus,
 * only the username from a join notification, or the otherUDPLoss figure from a QoS message. Each
 * method goes through ProtobufHelper.bytesToObject, which returns default on a failed parse, so
 * the join and QoS decoders fall back to an empty string and 0.
 */
namespace FenvaTix.Core.Classroom
{
    class ControlDecoder
    {
       
        /// <summary>
        /// Returns whatever bytesToObject yields, so a malformed body gives null instead of an
        /// exception.
        /// </summary>
        public Liveroom.ClientStatus DecodeNotifyClientStatus( RTM.Packet packet)
        {
            return UtilityHelper.ProtobufHelper.bytesToObject<Liveroom.ClientStatus>(packet.body);
        }

        public string DecodeJoinRoomNotify(RTM.Packet packet)
        {
            string result = "";
            Liveroom.JoinRoomNotify joinnotify = UtilityHelper.ProtobufHelper.bytesToObject<Liveroom.JoinRoomNotify>(packet.body);
            if (joinnotify != null)
            {
                result = joinnotify.Username;
            }
            return result;

        }

        public int DecodeServerQos(RTM.Packet packet)
        {
            int result = 0;
            Liveroom.ServerQoS joinnotify = UtilityHelper.ProtobufHelper.bytesToObject<Liveroom.ServerQoS>(packet.body);
            if (joinnotify != null)
            {
                // Reads the same field that ControlEncoder.EncodeServerQos writes from its lost
                // argument.
                result = (int)joinnotify.otherUDPLoss;
            }
            return result;

        }

        public void DecodeOpenVideo(RTM.Packet packet)
        { 
        }
    }
}
