/*
 * Teacher help answers valued 0 to 5, the same range as TeacherHelpQuestion. Several texts repeat
 * StudentHelpAnswer word for word, such as the pre-class preparation, network and headset test
 * answers.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 教师辅导问题回答枚举
     * @enum {number}
     */
    public enum TeacherHelpAnswer
    {
        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]ANSWER1=0,

        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER2=1,

        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER3=2,

        [Description("可能是文件较大，加载较慢，建议上课前在【我的资源】中先查看一下上课要用的课件，在上课时就可以直接使用了。")]
        ANSWER4 = 3,

        [Description("重新发送该页课件学生就可以看见了。")]
        ANSWER5=4,

        [Description("检查书写板USB接口处指示灯是否常亮，检查手写笔是否电量不足，一般情况下拔插USB即可恢复。")]
        ANSWER6=5
    }
}
