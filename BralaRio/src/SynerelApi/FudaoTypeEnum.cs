namespace BralaRio.SynerelApi
{
    public enum FudaoTypeEnum
    {
        //辅导渠道
        FUDAO_TYPE_NONE = -1,//不分渠道
        FUDAO_TYPE_ORDINARY = 0,//常规辅导渠道
        /// <summary>
        /// Values are not in order. 100 sits between 0 and 1, and 4 is unused.
        /// </summary>
        FUDAO_TYPE_ORDINARY_WITH_RELATED_IMAGE_URL = 100,// 常规辅导渠道,提问老师,带validate url
        FUDAO_TYPE_CLASS = 1,//预约课
        FUDAO_TYPE_QUESTION = 2,//普提问 
        FUDAO_TYPE_APPOINTMENT = 3,//普通预约
        FUDAO_TYPE_VIP_QUESTION = 5,//会员提问 
        FUDAO_TYPE_VIP_INFO = 6,//提问信息
        FUDAO_TYPE_CALL_TEACHER = 7,//上课随时致电老师
        FUDAO_TYPE_ANSWER_QUESTION=8//课堂随时提问
    }
}
