/*
 * Implements RichMedia by passing questions and rewards straight to the ClassTransport supplied at
 * construction, with no processing of its own.
 */
using BralaRio.UtilityHelper;

namespace FenvaTix.Core.Classroom
{
    public class RichMediaImpl : RichMedia
    {

        ClassTransport classTransport;
        public RichMediaImpl(ClassTransport classTransport)
        {
            this.classTransport = classTransport;
        }

        /// <summary>
        /// 发布问题
        /// </summary>
        public void SendQuestion(SyncSendQuestion question)
        {
            classTransport.SendQuestion(question);
        }

        /// <summary>
        /// 奖励互动
        /// </summary>
        public void SendGif(SyncSendReward gif)
        {
            classTransport.SendGif(gif);
        }

    }
}
