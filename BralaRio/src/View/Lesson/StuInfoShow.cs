/*
 * Shows a student's name, school, grade and avatar in a header strip. When SetStuInfo is given a
 * StuBasicInfo, it fills the labels directly. When given only an id, it fetches and deserializes
 * the record on a BackgroundWorker, then calls itself again with that result and an empty id. The
 * second call either fills the labels or, if no record came back, shows a failure alert, so each
 * call starts at most one fetch.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View.Lesson
{
    /// <summary>
    /// 学生信息展示界面
    /// </summary>
    public partial class StuInfoShow : UserControl
    {
        /// <summary>
        /// Written by the worker during a fetch and read afterwards by the completion handler.
        /// </summary>
        StuBasicInfo curStuInfo;//当前学生信息
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public StuInfoShow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 自定义构造函数
        /// </summary>
        /// <param name="stuinfo">学生信息</param>
        /// <param name="stuid">学生主键id</param>
        public StuInfoShow(StuBasicInfo stuinfo,string stuid)
        {
            InitializeComponent();
            SetStuInfo(stuinfo, stuid);
        }
        /// <summary>
        /// 设置学生信息
        /// </summary>
        /// <param name="stuid"></param>
        public void SetStuInfo(StuBasicInfo stuinfo, string stuid)
        {
            if (stuinfo != null)
            {
                curStuInfo = stuinfo;
                this.lbl_stuName.Text = curStuInfo.name;
                this.lbl_schoolInfo.Text = curStuInfo.schoolName;
                this.lbl_GradeInfo.Text = curStuInfo.grade;
                // Without an avatar address, the designer's default head image stays in place.
                if (!string.IsNullOrEmpty(curStuInfo.avatar))
                    this.pic_HeadImage.LoadAsync(curStuInfo.avatar);
            }
            else if (stuinfo == null && !string.IsNullOrEmpty(stuid))
            {
                System.ComponentModel.BackgroundWorker SwitchBackgroundWorker = new System.ComponentModel.BackgroundWorker();
                SwitchBackgroundWorker.DoWork += delegate (object sender, DoWorkEventArgs args)
                {
                    HttpResponseResult result = TeacherFlatApi.GetStuBasicInfo(stuid);
                    curStuInfo = JsonHelper.DeserializeToObject<StuBasicInfo>(result.data.ToString());

                };
                SwitchBackgroundWorker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs args)
                {
                    // The empty id makes a null result fall to the alert branch instead of
                    // starting another fetch.
                    SetStuInfo(curStuInfo, "");
                };
                SwitchBackgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Reached when both stuinfo and stuid are missing; the dialog blocks until it is
                // dismissed.
                FrmAlert confirm = new FrmAlert(AlertType.Yes, "获取失败", "学生信息获取失败", "", "");
                confirm.ShowDialog();
            }
        }

    }
}
