/*
 * Builds a list of files the user picks and submits each one as a resource record to the server.
 * SetMultiInfoListName turns a path and name into an InfoItemRow, giving it a type code and a
 * running Tag, and adds it to multiInfoList. The "continue" button opens a multi-select file
 * dialog and feeds each file that is not too big into that method. The upload button checks every
 * row first, then submits each row through TeacherFlatApi.AddBaseResource and closes the form.
 * Both buttons first record a statistics event chosen by the screen the form was opened from, and
 * the top bar drags the borderless window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CCWin;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;
using BralaRio.ValvoLia;
using YxBase.Log;

namespace BralaRio.View
{
    public partial class MultiInfoEdition : GuiMain
    {
        #region 基础方法
        /// <summary>
        /// Holds the name most recently passed to SetMultiInfoListName; CurUploadFileType reads it,
        /// so it must be set before the type is read.
        /// </summary>
        string fileName;
        private string CurUploadFileType
        {
            get
            {
                // Falls back to "pdf" when no name is set or the name has no extension; otherwise
                // the extension loses its dot and is lowercased, e.g. "Scan.JPG" gives "jpg".
                string _type = "pdf";
                if (!String.IsNullOrEmpty(fileName))
                {
                    string extension = Path.GetExtension(fileName);
                    if (!String.IsNullOrEmpty(extension))
                    {
                        _type = extension.Replace(".", "").ToLowerInvariant();
                    }
                }
                return _type;
            }
        }
        SubmitResource curSubmitRes = new SubmitResource();
        /// <summary>
        /// Running Tag for added rows; it only increments, so each row added during this form's
        /// lifetime gets a distinct tag.
        /// </summary>
        int indexTag=0;
        /// <summary>
        /// Source screen; decides which statistics event each button records, and no event is
        /// recorded for any other value.
        /// </summary>
        ResourceMain.OpResourceForm curResTypeFrom;
        public MultiInfoEdition(ResourceMain.OpResourceForm opfrmtype)
        {
            InitializeComponent();
            this.CenterToScreen();
            curResTypeFrom = opfrmtype;
        }
        public void SetMultiInfoListName(string path,string name)
        {
            fileName = name;
            // Type code: 1 for pdf, 2 for the listed image extensions, 0 for anything else, e.g.
            // "notes.png" gives 2 and "a.doc" gives 0.
            int _type = 0;
            if (CurUploadFileType == "pdf")  _type = 1;
            else if (CurUploadFileType == "gif" || CurUploadFileType == "bmp" || CurUploadFileType == "jpg" || CurUploadFileType == "jpeg" || CurUploadFileType == "png")  //目前支持的图片格式
            {
                _type = 2;
            }
            else
            {
                _type = 0;
            }
            InfoItemRow newItem = new InfoItemRow(Path.GetFileNameWithoutExtension(name), path, name, _type, CurUploadFileType);
            // Post-increment, so the first row is tagged 0, the next 1, and so on.
            newItem.Tag = indexTag++;
            newItem.Dock = DockStyle.Top;
            multiInfoList.SetListFileItem(newItem);
            Console.WriteLine("第{0}个文件，文件路径：{1},文件名称{2},Tag值:{3}", newItem.Tag,path, name, newItem.Tag);
        }
        #endregion
        #region 事件
        private void btn_ContinueAdd_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            //埋点
            if (curResTypeFrom == ResourceMain.OpResourceForm.CourseWare)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bjxsc.ToString());
            }
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bjxsc.ToString());
            }
            //显示打开资源窗口
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png|JPEG|*.jpeg";
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {

                string[] filePath = ofd.FileNames;
                // Names are added in step with the loop, so filename[i] always pairs with
                // filePath[i].
                List<string> filename=new List<string>();
                for (int i=0;i<filePath.Length;i++)
                {
                    Console.WriteLine("继续添加第{0}个文件路径是:{1}",i,filePath[i]);
                    filename.Add(Path.GetFileName(filePath[i]));
                    Console.WriteLine("继续添加第{0}个文件名是:{1}", i,filename[i]);
                    // An oversized file is skipped with a warning while the rest of the selection
                    // is still added, so a selection can be partly added.
                    if (UtilityHelper.FileHelper.IsFileSizeTooBig(filePath[i]))
                    {
                        ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}大小不能超过10M！", Path.GetFileNameWithoutExtension(filename[i])), this, ShowLocation.CenterParent);
                    }
                    else
                    {
                        SetMultiInfoListName(filePath[i], filename[i]);
                    }
                }
            }
        }

        private void btn_UpLoadResources_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            //埋点
            if (curResTypeFrom == ResourceMain.OpResourceForm.CourseWare)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.course_skjm_sczz_Bsczy.ToString());
            }
            else if (curResTypeFrom == ResourceMain.OpResourceForm.Preview)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_sczz_Bsczy.ToString());
            }
            //检查数据结构
            Console.WriteLine(string.Format("文件数目：{0}",multiInfoList.itemlist.Count));
            // All rows are checked before any is submitted, so an empty title or url returns
            // early with nothing registered and leaves the dialog open.
            for (int j = 0; j < multiInfoList.itemlist.Count; j++)
            {
                if (multiInfoList.itemlist[j].title == "")
                {
                    ToastShowControl.ShowToast(ToastType.Error, "文件名不能为空", this, ShowLocation.CenterParent);
                    return;
                }
                if (multiInfoList.itemlist[j].url == "")
                {
                    ToastShowControl.ShowToast(ToastType.Error, string.Format("文件{0}上传金山云失败!", multiInfoList.itemlist[j].title), this, ShowLocation.CenterParent);
                    YxLogger.Error(string.Format("文件{0}上传金山云失败!", multiInfoList.itemlist[j].title));
                    return;
                }
            }
            for (int i = 0; i < multiInfoList.itemlist.Count; i++)
            {



                //初始化
                curSubmitRes = new SubmitResource();
                // A fresh SubmitResource is built per row from that row's fields, so no values
                // carry over between rows.
                curSubmitRes.url = multiInfoList.itemlist[i].url;
                curSubmitRes.type = multiInfoList.itemlist[i].type;
                curSubmitRes.fileType = multiInfoList.itemlist[i].fileType;
                curSubmitRes.title = multiInfoList.itemlist[i].title;
                curSubmitRes.subject = multiInfoList.itemlist[i].subject;
                curSubmitRes.grade = multiInfoList.itemlist[i].grade;

                //上传资源
                HttpResponseResult response = TeacherFlatApi.AddBaseResource(curSubmitRes);
                // Only SecondDefinedIsSuccess counts as success; on any other result an error
                // toast is shown and the server message logged, but the loop goes on with the next
                // row.
                if (response.CurrentErrorType == ServerRequestErrorType.SecondDefinedIsSuccess)
                {
                    // The success toast appears only when the last row succeeds; the one-second
                    // Sleep pauses the UI thread before Close runs.
                    if (i == multiInfoList.itemlist.Count - 1)
                    {
                        ToastShowControl.ShowToast(ToastType.Success, "添加成功！", this, ShowLocation.CenterParent);
                        System.Threading.Thread.Sleep(1000);
                    }
                    
                }
                else
                {
                    ToastShowControl.ShowToast(ToastType.Error, string.Format("添加失败,原因:上传超时,请稍后再试！"), this, ShowLocation.CenterParent);
                    YxLogger.Error(string.Format("【资源上传】添加失败,原因{0},请稍后再试!",response.msg));
                }
            }
            // Runs after the loop whatever the per-row results, so rows that failed are not kept
            // for a retry.
            Close();           
        }
        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region 窗体拖动
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a single left click; double clicks and other buttons do nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing capture and sending a move command with the caption hit-test lets
                // Windows drag the form as if by its title bar.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
            }
        }
        #endregion

    }
}
