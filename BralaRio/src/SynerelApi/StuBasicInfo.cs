using System;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// Student summary with payment phase and the assigned manager's contact. paymentPhase and
    /// managerType are raw ints with no enum mapping here. grade is a string, unlike the int grade
    /// on BasicInfo_Be.
    /// </summary>
    public class StuBasicInfo
    {
        /// <summary>
        /// <para  type="String">用户ID</para> 
        /// </summary> 
        public String id;
        /// <summary>
        /// <para  type="String">用户名</para> 
        /// </summary> 
        public String name;
        /// <summary>
        /// <para  type="String">用户头像Url</para> 
        /// </summary> 
        public String avatar;
        /// <summary>
        /// <para  type="String">学校</para> 
        /// </summary> 
        public String schoolName;
        /// <summary>
        /// <para  type="String">年级</para> 
        /// </summary> 
        public String grade;
        /// <summary>
        /// <para  type="Integer (int)">付费阶段</para> 
        /// <para >1 无 , 交押金中 , 未交押金</para> 
        /// <para >2 试听 , 试听课中 , 未完成试听课 , 未发课</para> 
        /// <para >3 完成试听 , 提交付费申请中 , 未通过（申请未通过） , 未交费</para> 
        /// <para >4 付费中 , 已发课表 , 待排课</para> 
        /// <para >5 正式 , 正式辅导服务中 , 已排课 , 已支付定金</para> 
        /// </summary> 
        public int paymentPhase;
        /// <summary>
        /// <para  type="Integer (int)">学管师类型</para> 
        /// <para >1 咨询师</para> 
        /// <para >2 规划师</para> 
        /// </summary> 
        public int managerType;
        /// <summary>
        /// <para  type="String">学管师姓名</para> 
        /// </summary> 
        public String managerName;
        /// <summary>
        /// <para  type="String">学管师电话</para> 
        /// </summary> 
        public String managerPhone;
    }
}
