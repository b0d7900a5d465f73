/*
 * Login outcome codes with Chinese Description messages, mixing a negative code, small codes and
 * four-digit codes.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 用户登录返回类型枚举
     * @enum {number}
     */
    public enum LoginResult
    {
        [Description("登录失败，未知错误！")]
        UNKNOW = 0,
        
        /// <summary>
        /// The only negative code; its message blames the local network.
        /// </summary>
        [Description("登录请求失败，请稍后重试!本地网络问题,")]
        JSON_ERROR = -200,

        /// <summary>
        /// 该手机号还未被注册，请先注册!
        /// </summary>
        [Description("验证失败，账号不存在!")]
        NOT_FOUND = 1006, 

        /// <summary>
        /// NOT_MATCH 密码不匹配
        /// </summary>
        [Description("验证失败，密码不正确!")] 
        NOT_MATCH = 1007, 
        

        /// <summary>
        /// NO_BIND is 1 even though it is listed last; its message asks the user to have staff bind
        /// a student account.
        /// </summary>
        [Description("请先联系工作人员绑定学生账号！")] 
        NO_BIND = 1
    }
}
