/*
 * Decodes incoming rich-media packets into the older command objects. Each protobuf body is parsed
 * into a Liveroom message and then passed through the matching ObjectConvert NewToOld converter. A
 * null or empty body returns null before any parsing.
 */
namespace FenvaTix.Core.Classroom
{
    class RichMediaDecoder
    {
        public BralaRio.UtilityHelper.SyncSendReward DecodeGif(RTM.Packet packet)
        {
            byte[] body = packet.body;
            if(body == null || body.Length <= 0)
            {
                return null;
            }
            // Parsing goes through bytesToObject, which returns null when the body cannot be read
            // as a SendGif.
            Liveroom.SendGif gif = UtilityHelper.ProtobufHelper.bytesToObject<Liveroom.SendGif>(body);
            var oldreward = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldRewardObject(gif);
            return oldreward;
        }

        public BralaRio.UtilityHelper.SyncSendQuestion DecodeQuesion(RTM.Packet packet)
        {
            byte[] body = packet.body;
            if (body == null || body.Length <= 0)
            {
                return null;
            }
            Liveroom.SendQuestion question = UtilityHelper.ProtobufHelper.bytesToObject<Liveroom.SendQuestion>(body);
            var oldquestion = BralaRio.SelteToCmd.ObjectConvert.ConvertNewToOldQuestionObject(question);

            return oldquestion;

        }
    }
}
