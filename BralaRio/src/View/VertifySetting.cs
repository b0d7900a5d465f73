/*
 * Page that lists a teacher's past test attempts and offers a button to start a new one. When the
 * embedded start-test list loads, the page asks the server for the teacher's verification status
 * to show or hide the start button. It then fills a flow panel with one row per test record,
 * marked as passed at 80% accuracy or above. Clicking start lays a new VertifyControl over the
 * whole page, and resizing the flow panel stretches every row to its width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.View.Template;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    public partial class VertifySetting : UserControl
    {
        public VertifySetting()
        {
            InitializeComponent();
            // The tip header stays hidden until the load handler finds at least one record.
            panelEx_tip.Visible = false;
            startTestList.startTestClickCallBack += startTestList_startTestClickCallBack;
        }

        public void SetStartTestListVisiable(bool bVisual)
        {
            startTestList.SetStartBtnVisual(bVisual);
        }

        void startTestList_startTestClickCallBack()
        {
            // The callback may arrive off the UI thread. Invoke runs this same method on the UI
            // thread and waits for it, and the early return keeps the control from being built
            // twice.
            if (this.InvokeRequired == true)
            {
                MethodInvoker mi = new MethodInvoker(() =>
                {
                    startTestList_startTestClickCallBack();
                });
                this.Invoke(mi);
                return;
            }
            // Docked to fill the page and brought to the front, the new control covers the list.
            VertifyControl c = new VertifyControl();
            c.Dock = DockStyle.Fill;
            c.Parent = this;
            c.Show();
            c.BringToFront();
        }

        /// <summary>
        /// 查询是否有进行中的测试，有则让开始测试按钮禁用灰色
        /// </summary>
        private void startTestList_Load(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            GetTeacherVertifyStatusData vertifyObj = null;
            HttpResponseResult result = TeacherFlatApi.GetTeacherVertifyStatus();
            vertifyObj = (GetTeacherVertifyStatusData)result.finaleObj;
            // A null status object ends the handler here, so the start button keeps its current
            // state and no records are loaded.
            if (vertifyObj == null)
            {
                LogManager.WriteError(string.Format("获取教师认证阶段报错：vertifyStatus=null"));
                return ;
            }
            if (result.CurrentErrorType == HttpResponseResult.ErrorType.NoError && result.finaleObj != null)
            {
                // The start button is shown only when authStatus is 2 and examStatus is false.
                if (vertifyObj.authStatus == 2 && (vertifyObj.examStatus == false))
                {
                    startTestList.SetStartBtnVisual(true);
                }
                else
                {
                    startTestList.SetStartBtnVisual(false);
                }
            }
            else
            {
                panelEx_tip.Visible = false;
            }
            HttpResponseResult ret = TeacherFlatApi.GetTestingRecord();
            if (ret.CurrentErrorType == HttpResponseResult.ErrorType.NoError && ret.finaleObj != null)
            {
                // Rows are built only from the list TeacherVertifyBll returns; the
                // GetTestingRecord result above only decides whether this branch runs.
                List<Records> recordList = TeacherVertifyBll.GetTestingQuestionForTeacher();
                if (recordList.Count > 0)
                {
                    panelEx_tip.Visible = true;
                }
                else
                {
                    panelEx_tip.Visible = false;
                }
                for (int i = 0; i < recordList.Count; i++)
                {
                    VertifyRecordList record = new VertifyRecordList();
                    record.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right; 
                    // Rows are numbered from one in Chinese numerals; for example, i = 0 gives
                    // "第一次测试".
                    record.SetTestNumberTipStr(string.Format("第{0}次测试", NumberToChinese(i + 1)));
                    // Accuracy is a fraction; for example, 0.85 shows as "正确率85%".
                    record.SetAccuracy(string.Format("正确率{0}%", recordList[i].accuracy * 100));
                    // The boundary is inclusive: 0.80 passes and 0.79 fails.
                    if (recordList[i].accuracy >= 0.80)
                    {
                        record.SetExpression(Properties.Resources.测试认证成功);
                        record.SetTestTip(string.Format("已过关"));
                    }
                    else if (recordList[i].accuracy < 0.80)
                    {
                        record.SetExpression(Properties.Resources.测试认证失败);
                        record.SetTestTip(string.Format("未过关"));
                    }
                    record.Margin = new Padding(0, 10, 0, 10); 
                    record.Anchor =   AnchorStyles.Left | AnchorStyles.Right;
                    flp_listbody.Controls.Add(record);                    
                }
            }
            else
            {
                panelEx_tip.Visible = false;
            }
        }

        // 数字转化为汉字  
        public string  NumberToChinese(int number)
        {
            // Builds the numeral recursively from the leading digit, then a unit chosen by digit
            // count, then the rest of the number. For example, 23 gives "二" + "十" +
            // NumberToChinese(3) = "二十三". For 105, int.Parse drops the zero, giving "一百" + "五". An
            // input of 0 maps to "零".
            string result = string.Empty;
            string integerStr = number.ToString();
            string tmp = integerStr.Substring(0,1);
            switch (tmp)
            {
                case "1":
                    result = "一";
                    break;
                case "2":
                    result = "二";
                    break;
                case "3":
                    result = "三";
                    break;
                case "4":
                    result = "四";
                    break;
                case "5":
                    result = "五";
                    break;
                case "6":
                    result = "六";
                    break;
                case "7":
                    result = "七";
                    break;
                case "8":
                    result = "八";
                    break;
                case "9":
                    result = "九";
                    break;
                default:
                    result = "零";
                    break;
            }
            if (integerStr.Length > 1)
            {
                switch (integerStr.Length)
                {
                    case 2:
                    // Six- and seven-digit numbers reuse 十 and 百, and numbers with more than seven
                    // digits get no unit.
                    case 6:
                        result = result + "十";
                        break;
                    case 3:
                    case 7:
                        result = result + "百";
                        break;
                    case 4:
                        result = result + "千";
                        break;
                    case 5:
                        result = result + "万";
                        break;
                }
                int rest = int.Parse(integerStr.Substring(1, (integerStr.Length - 1)));
                // A zero remainder adds nothing, so 20 yields "二十".
                if (rest > 0)
                {
                    result = result + NumberToChinese(rest);
                }
            }
            return result;
        }

        private void flp_listbody_SizeChanged(object sender, EventArgs e)
        { 
            // Below 10 pixels the handler returns, which keeps rows from being given a near-zero
            // or negative width.
            if (flp_listbody.Width < 10)
            {
                return;
            }
            foreach (var obj in flp_listbody.Controls)
            {
                Control control = (Control)obj;
                // Each row is made 20 pixels narrower than the panel; for example, a width of 886
                // gives rows 866 wide.
                control.Width = flp_listbody.Width - 20;
                control.Invalidate();
            }
        }
    }
}
