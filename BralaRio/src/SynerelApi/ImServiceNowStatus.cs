/*
 * Numbers five service connection states from 1 to 5, each with a Chinese Description label. No
 * member is zero, so an unset value has no name.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum ImServiceNowStatus
    {
        [Description("未认证")] StatusUnAuthorized = 1,

        [Description("认证成功")] StatusAuthenticationSuccess = 2,

        [Description("认证失败")] StatusAuthenticationFailed = 3,

        [Description("不可用")] StatusDoNotUse = 4,

        [Description("被踢出")] StatusKickedOut = 5
    }
}
