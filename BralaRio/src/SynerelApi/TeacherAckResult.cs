/*
 * Answer codes for a request to connect to a teacher. 0 is unknown; every other value is a refusal
 * or failure. 1 to 10 cover teacher, balance, blacklist and account-type reasons; 31 and 32 cover
 * an offline or unresponsive teacher; 101 to 107 cover session, database and server failures; 1000
 * is a teacher audio error. Each Description holds a heading, an underscore, and then the message
 * text. Values 5, 104 and the gaps between blocks have no member, so casting them gives an unnamed
 * value with no Description.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    public enum TeacherAckResult
    {
        /// <summary>
        /// Unknown has an empty Description, so it has no message text. As 0 it is also the default
        /// value.
        /// </summary>
        [Description("")]
        UNKNOW = 0,
        /**
         * 因为老师正在上课导致不可用消息码
         */
        [Description("老师正在辅导_您邀请的老师正在上课，暂时不能为您答疑，请更换老师")]
        UNAVAILABLE = 1,

        /**
        * 因为老师拒绝连线导致不可用消息码
        */
        [Description("老师拒绝辅导_老师拒绝了你的答疑，请更换老师答疑")]
        REFUSED = 2,

        /**
        * 因为学生余额不足导致不能连线
        */
        [Description("帐号余额不足_帐号中的余额可能已经不足以用来支付本次辅导的学费，所以无法邀请老师为你进行本次辅导，请先到示例课堂官网充值（支持电话：4000-000-000），然后再来连线老师。")]
        INSUFFICIENTBALANCE = 3,


        /**
        * 因为学生余答疑豆不足导致不能连线
        */
        [Description("答疑豆不足_您的答疑豆不足，不能发起答疑")]
        INSUFFICIENTBEANS = 4,


        /**
         * 学生相应设置为不可辅导之后导致的不能连线
         */
        [Description("提示_您被加入黑名单，不能使用辅导上课，请联系您的跟进人")]
        STUDENTDISABLE = 6,

        /**
         * 教师相应设置为不可辅导之后导致的不能连线
         */
        [Description("提示_教师已被加入黑名单，请更换老师答疑")]
        TEACHERDISABLE = 7,

        /**
        * 因学生和老师的用户类型不匹配而导致的不能连线
        */
        [Description("不能连线老师_辅导用户和合作方用户之间不能互连。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        ACCOUNTTYPENOTMATCH = 8,


        /**
         * 因为老师状态设置而导致的不能连线
         */
        [Description("提示_教师即将上课，请更换老师答疑")]
        CLASSCONFLICT = 9,

        /**
         * 因为老师不在线导致的不能连线
         */
        [Description("老师不在线_你邀请的老师目前不在线，他现在不能为你提供在线辅导服务，你可以通过消息和老师取得联系。")]
        TIMEOUT = 10,

        /**
         * 老师离线
         */
        [Description("提示_教师已离线，请更换老师答疑")]TEACHEROFFLINE= 31,
        /// <summary>
        /// No response from the teacher; it sits beside TEACHEROFFLINE in the 30s block.
        /// </summary>
        [Description("提示_教师无应答，请更换老师答疑")]TEACHERNORESPONSE = 32,

        /**
        * 因为获取SessionID错误导致不能连线
        */
        [Description("不能连线老师_获取SessionID失败。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        GETSESSIONIDERROR = 101,


        /**
        * 因将Session插入数据库失败导致的不能连线
        */
        [Description("不能连线老师_将Session插入数据库失败。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        SQLERROR = 102,

        /// <summary>
        /// Its message reports an error from the HTTP check run when connecting. It sits between
        /// 102 and 105, and 104 has no member.
        /// </summary>
        [Description("不能连线老师_连线校验http接口出错。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        AUTHAPIERROR = 103,


        /**
        * 因没有可用的辅导服务导致的不能连线
        */
        [Description("不能连线老师_没有可用的辅导服务。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        NOAVAILABLESERVER = 105,


        /**
        * 因创建辅导房间出错
        */
        [Description("不能连线老师_创建辅导房间出错。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        CREATROOMERROR = 106,

        /**
        * 因内部错误导致的不能连线
        */
        [Description("不能连线老师_内部错误。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        INTERNALERROR = 107,


        /**
        * 老师音频错误，出现这个消息码表示老师加入到上课中出现了音频错误
        */
        [Description("老师音频错误_连线老师出现音频。请连线在线咨询老师了解详细情况并请他协助你解决问题，也可以拨打服务电话：4000-000-000 获得支持。")]
        TEACHERAUDIOERROR = 1000
    }
}
