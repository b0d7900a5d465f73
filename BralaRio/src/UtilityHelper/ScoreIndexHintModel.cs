/*
 * Holds the per-index state of one shared picture: its server id, the start and end of its
 * analysis time, and the teacher's score and remark. It decides when the time or the score is
 * ready to send and builds the CollectPicInfo payload for both.
 */
using System;

namespace BralaRio.UtilityHelper
{
    public class ScoreIndexHintModel
    {
        public static string ksUrl = "";
        public bool hasScore = false;   //老师是否打分
        public bool hasPostTimeInfo = false;//是否已经post过解析时间
        public bool hasPostScoreInfo = false;//是否已经post过标记answer得分
        public int index = 0;//记录对应的是哪个index
        public long startTime = 0;  //解析起始时间
        public long endTime = 0;    //解析结束时间
        public int teacherScoreValue = -1;  //老师评分分值
        public string teacherMarkInfo = "";  //老师评价
        public DateTime curImgSendTime;    //图片发送的时间
        public string  localSavePath;      //本地图片保存路径（解析后存入，用于没打分时，切换页面是，再提交图片）
        public string pictureid;   //图片收集id
        /// <summary>
        /// Requires a server picture id and no earlier successful time post. The end time must also
        /// be strictly later than the start, so the default 0 and 0 gives false.
        /// </summary>
        public bool CanPostTimeInfo()
        {
            if (string.IsNullOrEmpty(this.pictureid))
            {
                return false;
            }

            if (hasPostTimeInfo)
            {
                return false;
            }
            if (endTime > startTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires a picture id, hasScore, and a score of zero or more; the default of -1 means no
        /// score yet. Unlike CanPostTimeInfo, it does not check hasPostScoreInfo.
        /// </summary>
        public bool CanPostSocreVal()
        {
            if (string.IsNullOrEmpty(this.pictureid))
            {
                return false;
            }
            if (!this.hasScore)
            {
                return false;
            }
            if (teacherScoreValue < 0)
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// Copies the time and score fields together, so the time patch and the score patch send
        /// the same payload.
        /// </summary>
        public SynerelApi.CollectPicInfo GetCollectPicInfo()
        {
            SynerelApi.CollectPicInfo info = new SynerelApi.CollectPicInfo()
            {
                picId = this.pictureid,
                teacherGiveScore = this.teacherScoreValue,
                teacherMark = this.teacherMarkInfo,
                resolveEndTime = this.endTime,
                resolveStartTime = this.startTime

            };
            return info;
        }
    }
}
