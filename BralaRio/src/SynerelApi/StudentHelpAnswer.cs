/*
 * Student help answers valued 0 to 4, the same range as StudentHelpQuestion. The names skip
 * ANSWER4, so from ANSWER5 on each name's digit is two more than its value.
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 学生辅导问题回答枚举
     * @enum {number}
     */
    public enum StudentHelpAnswer
    {
        [Description("可以上课的设备有：手机，平板，电脑。")] ANSWER1=0,

        [Description("手机，平板，电脑登录示例课堂软件都是可以看到课程回放的，网页登录了示例课堂官网也是可以观看的。")]
        ANSWER2=1,

        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]
        ANSWER3=2,

        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER5=3,

        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER6=4
    }
}
