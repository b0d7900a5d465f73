/*
 * Steps of a student entering a class, each with a display Description: authentication (1 to 3),
 * token fetch (4 to 6), entering the board (7), then ending results such as class over, failure,
 * lost binding or a disabled account (8 to 13). The ClassOver and NoBound texts embed 5002 and
 * 5006, the same numbers as ClassRoomErrCode.CLASSROOM_CLOSED and NO_BOUND_RELATIONSHIP.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /// <summary>
    /// 进入课堂的问题学生端课堂room_action
    /// </summary>
    public enum EnterClassStatue
    {
        [Description("初始化")]
        None = 0,//正常、班号为0点击上课才有的状态 
        [Description("正在获取权限认证")]
        GetAuthing = 1,//正常、班号审核-1点击上课发的状态 
        [Description("权限认证通过")]
        AuthYes = 2,//正常、zeus通过发送的状态
        [Description("获取权限认证失败")]
        AuthNo = 3,//异常、NET_EXCEPTION
        [Description("正在获取token")]
        GetTokenIng = 4,//正常、发送字符串
        [Description("已获得token")]
        TokenYes = 5,//正常、获取token成功
        [Description("获取token失败")]
        TokenNo = 6,//异常、
        [Description("正在进入画板")]
        EnterClasing = 7,//正常、天平之类进入过程中的状态
        [Description("本节课已经结束【5002】，不可以再次进入课堂")]
        ClassOver = 8,//异常、自定义
        [Description("进入课堂失败，请稍后重试")]
        ClassFail = 9,//异常、进入课堂失败
        [Description("师生解除关系【5006】，无法进入课堂")]
        NoBound = 10,
        [Description("学生被禁用")]
        StudentDisable = 11,
        [Description("老师被禁用")]
        TeacherDisable = 12,
        [Description("课表不存在")]
        NoTimeTable = 13,
    }
}
