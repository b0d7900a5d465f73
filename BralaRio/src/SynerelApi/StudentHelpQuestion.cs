/*
 * Student help questions valued 0 to 4. Each Description starts with its 1-based number, so
 * QUESTION1 at value 0 reads "1.".
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 学生辅导问题枚举
     * @enum {number}
     */
    public enum StudentHelpQuestion
    {
        [Description("1.我可以使用哪些设备上课呢？")]QUESTION1=0,

        [Description("2.我可以在哪些设备上看到我的课程回放？")]
        QUESTION2=1,

        [Description("3.上课前都需要做哪些准备呢？")]
        QUESTION3=2,

        [Description("4.老师说我的网络有问题怎么办？")]
        QUESTION4=3,

        [Description("5.我该怎么样测试我的耳机呢？")]
        QUESTION5=4
    }
}
