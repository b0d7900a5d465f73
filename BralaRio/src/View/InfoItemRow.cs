/*
 * Represents one pending resource as an editable row with a title box, grade and subject pickers
 * and a delete button. The detailed constructor fills the title and starts a background upload of
 * the file, and the returned address lands in url when the worker completes. On load, both pickers
 * are filled with the descriptions of the Grade and Subject enums, and each selection is mapped
 * back to the matching enum value in grade or subject. The click and text handlers record a
 * statistics event chosen by _curResTypeFrom, and the delete button hands this row to
 * curInfoItemRowClickedCallBack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;
using YxBase.Log;

namespace BralaRio.View
{
    public partial class InfoItemRow : UserControl
    {
        /// <summary>
        /// Subscribers receive the row itself, so one handler can serve many rows and tell which
        /// row's delete button was pressed.
        /// </summary>
        public delegate void CurInfoItemRowClickedHnadle(InfoItemRow itemRow);
        public event CurInfoItemRowClickedHnadle curInfoItemRowClickedCallBack;
        /// <summary>
        /// Picks which statistics event each handler records; any value other than Preparation or
        /// Preview records nothing.
        /// </summary>
        private ResourceMain.OpResourceForm _curResTypeFrom;
        /// <summary>
        /// Stays "" until the upload finishes, and is set to "" again if every attempt failed.
        /// </summary>
        public string url = "";
        public int type = 0;
        public string fileType = "";
        /// <summary>
        /// Mirrors the title box through sTxtbox_Title_TextChanged.
        /// </summary>
        public string title = "";
        public string fileName = "";
        /// <summary>
        /// Subject and grade hold the integer value of the chosen enum member and stay 0 until a
        /// picker selection matches a description.
        /// </summary>
        public int subject = 0;
        public int grade = 0;

        public InfoItemRow()
        {
            InitializeComponent();
        }

        public InfoItemRow(string infoStr, string path, string name, int type, string fileType)
        {
            InitializeComponent();
            // With a null infoStr the row keeps its defaults and no upload is started.
            if(infoStr==null)
            {
                return;
            }
            // Setting Text here fires sTxtbox_Title_TextChanged, which is already attached, so
            // title becomes infoStr.
            this.sTxtbox_Title.Text = infoStr;
            this.comboList_Grade.SetValAtOnce(1, Color.White);
            this.comboList_Subject.SetValAtOnce(1, Color.White);
            this.type = type;
            this.fileType = fileType;
            // Starts the upload without waiting, so the constructor returns before url is set.
            UpLoadResourceFileDirect(path, name, "");
        }

        /// <summary>
        /// Uploads the file on a BackgroundWorker and stores the returned address in url; a missing
        /// file shows a modal toast instead and starts nothing.
        /// </summary>
        public void UpLoadResourceFileDirect(string resourcefilefullpath, string filename,string config_pc)
        {
            //如果文件不存在，返回
            if (!File.Exists(resourcefilefullpath))
            {
                var alert = new FrmAlert(AlertType.Toast, "上传失败", "资源文件不存在不存在", "", "");
                alert.ShowDialog();
                return;
            }
            // The catch only covers creating and starting the worker; an exception thrown inside
            // DoWork reaches RunWorkerCompleted as e.Error instead.
            try
            {
                string fileurl = "";
                BackgroundWorker bworker = new BackgroundWorker();
                bworker.DoWork += new DoWorkEventHandler((object s, DoWorkEventArgs args) =>
                {
                    string suffix = "";
                    string suffFilename = filename;
                    bool success = false;
                    // Makes at most three attempts and stops at the first success: a failure
                    // followed by a success gives two calls.
                    for (int i = 0; i < 3 && success == false; i++)
                    {
                        success = KsManagerBll.UpLoadMultiFileAndGetUrl(resourcefilefullpath, ref fileurl, ref suffix, suffFilename, config_pc);
                    }
                    // A reported success with an empty address still counts as a failure.
                    success = (success && !String.IsNullOrEmpty(fileurl));

                    args.Result = success ? fileurl : "";
                }
                    );
                bworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object s, RunWorkerCompletedEventArgs e) =>
                {
                    // When the worker raised an error, url is left unchanged; a failed upload
                    // returns "", which does overwrite url.
                    if (e.Error == null && e.Result != null)
                    {
                        this.url = e.Result.ToString();
                    }
                });
                bworker.RunWorkerAsync();

            }
            catch (System.Exception ex)
            {
                YxLogger.Error(string.Format("【资源上传】UpLoadResourceFileDirect：{0} " + ex.Message, ex));
            }
        
        }
        private void InfoItemRow_Load(object sender, EventArgs e)
        {
            // Maps the selected text back to an enum member by comparing it with each member's
            // description; the first match wins, and with no match subject keeps its old value.
            this.comboList_Subject.ItemSelectedCallBack += new ComboBoxList.ItemSelectedDelegate((object s) =>
            {
                foreach (var item in Enum.GetValues(typeof(Subject)))
                {
                    if (EnumHelper.GetDescription((Enum)item, true) == s.ToString())
                    {
                        subject = (int)item;
                        break;
                    }
                }
            }
            );
            // Same lookup as above, writing the matched Grade member into grade.
            this.comboList_Grade.ItemSelectedCallBack += new ComboBoxList.ItemSelectedDelegate((object s) =>
            {
                foreach (var item in Enum.GetValues(typeof(Grade)))
                {
                    if (EnumHelper.GetDescription((Enum)item, true) == s.ToString())
                    {
                        grade = (int)item;
                        break;
                    }
                }
            }
            );

            // The picker lists are built from the same descriptions the callbacks compare against,
            // so every listed item maps back to a member.
            List<object> gradeList = new List<object>();
            List<object> subjectList = new List<object>();
            foreach (var item in Enum.GetValues(typeof(Grade)))
            {
                gradeList.Add(EnumHelper.GetDescription((Enum)item, true));
            }
            foreach (var item in Enum.GetValues(typeof(Subject)))
            {
                subjectList.Add(EnumHelper.GetDescription((Enum)item, true));
            }
            this.comboList_Grade.AddLessonImgShowItemToList(gradeList);
            this.comboList_Subject.AddLessonImgShowItemToList(subjectList);
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Preparation and Preview record different event names; for any other value the
            // statistics step is skipped but the callback still fires.
            if(_curResTypeFrom == ResourceMain.OpResourceForm.Preparation)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bsc.ToString());
            }
            else if(_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bsc.ToString());
            }
            if (this.curInfoItemRowClickedCallBack != null)
            {
                this.curInfoItemRowClickedCallBack(this);
            }
        }

        private void InfoItemRow_MouseEnter(object sender, EventArgs e)
        {
            // Highlights the row while the pointer is over it; MouseLeave restores white.
            this.BackColor = Color.FromArgb(224, 245, 252);
        }

        private void InfoItemRow_MouseLeave(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
        }

        private void sTxtbox_Title_TextChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Records a statistics event on every text change, including the one caused by the
            // constructor setting the title.
            if (_curResTypeFrom == ResourceMain.OpResourceForm.Preparation)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bwjm.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bjxsc.ToString());
            }
            title = this.sTxtbox_Title.Text;
        }

        /// <summary>
        /// The picker click handlers only record statistics; the chosen value arrives through the
        /// ItemSelectedCallBack attached in InfoItemRow_Load.
        /// </summary>
        private void comboList_Grade_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (_curResTypeFrom == ResourceMain.OpResourceForm.Preparation)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bnj.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bnj.ToString());
            }
        }

        private void comboList_Subject_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (_curResTypeFrom == ResourceMain.OpResourceForm.Preparation)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bkm.ToString());
            }
            else if (_curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bkm.ToString());
            }
        }
    }
}
