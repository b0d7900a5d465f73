using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 连线的状态生命周期
    /// </summary>
    public enum ConnectStatusType
    {
        #region 1、老师端连线过程
        /// <summary>
        /// 初始化
        /// </summary>
        [Description("初始化")]
        None = 0,//正常、未开始、初始值
        /// <summary>
        /// 3.1 检查版本信息
        /// </summary>
        [Description("检查版本信息")]
        CheckVersion = 1,//正常、检查版本信息           
        /// <summary>
        /// 3.2 校验版本信息返回值
        /// </summary>
        [Description("校验版本信息返回值")]
        VerRes = 2,//正常、校验请求结果流程完成
        /// <summary>
        /// 3.3 设置用户参数
        /// </summary>
        [Description("设置用户参数")]
        UserSetting = 3,//正常、设置用户参数
        /// <summary>
        /// 3.4 登录状态确认
        /// </summary>
        [Description("登录状态确认")]
        LoginRes = 4,//正常、检查登录状态返回值
        /// <summary>
        /// 3.5 连线老师
        /// </summary>
        [Description("连线老师")]
        SetTeacher = 5,//正常、发送连线请求
        /// <summary>
        /// 3.6 等待老师回应
        /// </summary>
        [Description("等待老师回应")]
        SetStuQue = 6,//正常、等待老师回应
        /// <summary>
        /// 3.7 获取老师回应结果
        /// </summary>
        [Description("获取老师回应结果")]
        SetStudentAck = 7,//正常、回应连线发起
        /// <summary>
        /// 3.8 获取Sessionid
        /// </summary>
        [Description("获取Sessionid")]
        Sessionid = 8,//正常、获取Sessionid
        /// <summary>
        /// 3.9 启动音频
        /// </summary>
        [Description("启动音频")]
        Audio_statis_And_LocalScreen = 9,//正常、发送连线成功 browseraudio
        /// <summary>
        /// 3.10 设置画板 
        /// </summary>
        [Description("设置画板")]
        SetDestop = 10//正常、启动本地屏幕共享
        #endregion
       
 
    }
}
