/*
 * User status messages valued 0 to 10. The names only spell the number, so the Description gives
 * the meaning. Its leave reasons use different numbers from LeaveReasons.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 用户状态描述枚举
     * @enum {number}
     */
    public enum UserStatusText
    {
        [Description("加入房间")]TextZero = 0,
        [Description("音频错误离开房间")]TextOne = 1,
        [Description("客户端指令错误")]TextTwo = 2, 
        [Description("主动离开课堂")]TextThree = 3,
        [Description("断线")]TextFour = 4,
        [Description("未知")]TextFive = 5,
        [Description("【对方】在打电话")]TextSix = 6,
        [Description("【对方】退到后台")]TextSeven = 7,
        [Description("【对方】回到上课界面")]TextEight = 8,
        [Description("【对方】软件奔溃")]TextNine = 9,
        [Description("未定义")]TextTen = 10
    }
}
