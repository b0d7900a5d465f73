namespace BralaRio.BeforeCheck
{
    /// <summary>
    /// 课前检测接口
    /// </summary>
    public interface BeforeClassCheck
    {
        /// <summary>
        /// 判断是否进入课堂
        /// </summary>
        /// <returns>true:可以进入。false:跳转到3.4问卷调查页面</returns>
        bool Normal_IsFirstEnterClass(string classKey);
        ///<summary>
        /// 判断当天是否为正式课程第一次加载软件
        /// </summary>
        /// <returns>true:正式课第一次，跳转到3.3视频试看；false:直接进入课堂</returns>
        bool Normal_IsFirstUserAppToday();
        /// <summary>
        /// 在3小时内没用过软件
        /// </summary>
        /// <returns>>=3小时：是，转到csTestDevice,设备检测页面。<3小时：否，直接进入答疑课</returns>
        bool QA_NoUserAppBefore3Hours();
        /// <summary>
        /// 更新课堂检测信息
        /// </summary>
        /// <param name="lessonType">课程类型（1-正式课程，2-试听课程，3-答疑课程）</param>
        void UpdateBeforeClassCheckInfo(int lessonType, string classKey = null);
    }
}
