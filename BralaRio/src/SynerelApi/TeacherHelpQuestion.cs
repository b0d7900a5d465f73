/*
 * Teacher help questions valued 0 to 5. Each Description is prefixed with its 1-based number, so
 * QUESTION6 at value 5 reads "6.".
 */
using System.ComponentModel;

namespace BralaRio.SynerelApi
{
    /**
     * 教师辅导问题枚举
     * @enum {number}
     */
    public enum TeacherHelpQuestion
    {
        [Description("1.上课前都需要做哪些准备呢？")]QUESTION1=0,

        [Description("2.我该怎么样测试我的耳机呢？")]
        QUESTION2=1,

        [Description("3.网络情况不好怎么办？")]
        QUESTION3=2,

        [Description("4.上课时课件加载缓慢或者空白？")]
        QUESTION4=3,

        [Description("5.学生说看不到某一页课件怎么办？")]
        QUESTION5=4,

        [Description("6.手写板写不上字怎么办？")]
        QUESTION6=5
    }
}
