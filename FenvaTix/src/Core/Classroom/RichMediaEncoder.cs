/*
 * Encodes the older question and reward commands for sending. Each command is converted to its
 * Liveroom message by ObjectConvert, serialized with ProtobufHelper and wrapped in a Packet with 2
 * and 3 as its first arguments. The third argument is 301 for questions and 300 for rewards, and
 * RichMediaDecoder parses these bodies back.
 */
namespace FenvaTix.Core.Classroom
{
    class RichMediaEncoder
    {
        public FenvaTix.Core.RTM.Packet EncodeQuestion(BralaRio.UtilityHelper.SyncSendQuestion questioncmd)
        {
            Liveroom.SendQuestion question = BralaRio.SelteToCmd.ObjectConvert.ConvertOldToNewQuestionObject(questioncmd);
            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes<Liveroom.SendQuestion>(question);
            return new FenvaTix.Core.RTM.Packet(2, 3, 301, bytesdata);
        }

        public FenvaTix.Core.RTM.Packet EncodeGif(BralaRio.UtilityHelper.SyncSendReward rewardcmd)
        {

            Liveroom.SendGif gif = BralaRio.SelteToCmd.ObjectConvert.ConvertOldToNewRewardGifObject(rewardcmd);
            byte[] bytesdata = UtilityHelper.ProtobufHelper.objectToBytes<Liveroom.SendGif>(gif);
            return new FenvaTix.Core.RTM.Packet(2, 3, 300, bytesdata);

        }
    }
}
