/*
 * Shows one lesson item: a header row with a title, optional difficulty stars, grade statistics
 * and action buttons, above a body that holds either a text label or a picture. SetValByString
 * fills the body with text. SetValByMeta picks the title and the visible buttons from the meta's
 * image type and source, then setImgAndRelate loads the picture on a BackgroundWorker. The
 * re-download, local-render and another-answer buttons start their own workers in the same way.
 * curImgMeta is the shared state: each worker captures its meta and shows its result only if that
 * meta is still current, otherwise it disposes the image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WhiteBoardDll;
using YxBase;
using BralaRio.SynerelApi;
using BralaRio.ValvoLia;

namespace BralaRio.View
{
    public partial class LessonImgDetailItemControl : UserControl
    {
        /// <summary>
        /// Shared by every instance; it is applied to Panel_Top only for Question, Practice and
        /// Analysis items, so changing it affects items shown after the change.
        /// </summary>
        public static Color TitleBackColor = Color.White;
        /// <summary>
        /// Handler type for ItemSendClickCallBack; it receives the meta the item is showing when
        /// the send button is clicked.
        /// </summary>
        public delegate void LessonImgDetailItemClickHandle(LessonImgMeta meta);
        public event LessonImgDetailItemClickHandle ItemSendClickCallBack;

        /// <summary>
        /// The colour and font in these two fields replace the designer's defaults for
        /// lbl_statistics once InitUI runs.
        /// </summary>
        private Color lblStaticsForeColor = Color.FromArgb(174, 186, 204);
        private Font lblStaticsFont = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);

        public LessonImgDetailItemControl()
        {
            // InitUI must run after this call, because lbl_statistics is only created inside
            // InitializeComponent.
            InitializeComponent();
            
            InitUI();
        }
        private void InitUI()
        {
            lbl_statistics.ForeColor = lblStaticsForeColor;
            lbl_statistics.Font = lblStaticsFont;
        }


        private void LessonImgDetailItemControl_Load(object sender, EventArgs e)
        {
            // Forces the body and the control itself visible when the control first loads.
            Panel_Body.Visible = true;
            Visible = true;
        }

        /// <summary>
        /// Shows plain text instead of an image, hiding the stars, the send button, the toolbar and
        /// the statistics.
        /// </summary>
        public void SetValByString(string title, string val)
        {
            lbl_Title.Text = string.Format("【{0}】", title);
            starComp.Visible = false;
            btn_Send.Visible = false;
            flp_body.Visible = true;
            flp_FunctionTool.Visible = false;
            lbl_statistics.Visible = false;
            lbl_Body.Text = val;

            // The height has a floor of 60. With Panel_Top at 30, a 17-pixel label gives 60, while
            // a 45-pixel label gives 30 + 45 + 5 = 80. This relies on lbl_Body being AutoSize, so
            // its height already reflects the new text.
            int defaultHeight = 60;
            if (lbl_Body.Height >= defaultHeight - Panel_Top.Height)
            {
                Height = Panel_Top.Height + lbl_Body.Height + 5;
            }
            else
            {
                Height = defaultHeight;
            }
            Panel_Top.BackColor = Color.White;
            // Clearing curImgMeta makes any image worker still running treat its result as stale
            // and dispose it instead of showing it.
            curImgMeta = null;
            pic_box.Visible = false;
            if(pic_box.Image != null)
            {
                pic_box.Image.Dispose();
                pic_box.Image = null;
            }
        }

        //显示题目
        public void SetValByMeta(LessonImgMeta meta, bool showsend, bool showstar, bool hideall, bool showstatics, bool showanotheranswer)
        {
            // curImgMeta is assigned before the null check. A null meta therefore leaves the UI
            // unchanged but still makes pending workers discard their images.
            curImgMeta = meta;
            if (curImgMeta == null)
                return;
            flp_FunctionTool.Visible = true;
            // hideall overrides the toolbar only. The flags for individual buttons are still
            // applied, but inside a hidden toolbar they have no visible effect.
            if(hideall)
            {
                flp_FunctionTool.Visible = false;
            }
            // These flags are defaults. The type branches below can override them, for example for
            // IXLANO questions or PerfectAnswer items.
            lbl_statistics.Visible = showstatics;
            btn_AnotherAnswer.Visible = showanotheranswer;  
            
            btn_Send.Visible = showsend;  
            starComp.Visible = showstar;
            btn_LocalPaintImg.Visible = GetLocalPaintBtnVisibleVal(meta);
            btn_DownLoadAgain.Visible = GetDownLoadBtnVisibleVal(meta);
            // Only the five types handled below load an image. Any other type, such as PreLesson
            // or PostLesson, gets its button flags set but keeps the previous body.
            if (meta.m_eImgType == LessonImgType.KnowledgePoint)
            {
                lbl_Title.Text =  string.Format("【知识点】" );
                setImgAndRelate(meta);

            }
            else if(meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
            {
                lbl_Title.Text = string.Format("{0}", meta.ShowTitle);
                setImgAndRelate(meta);
            }
            else if (meta.m_eImgType == LessonImgType.Question || meta.m_eImgType == LessonImgType.Practice)
            {
                lbl_Title.Text =  string.Format("【题干】" );
                Panel_Top.BackColor = TitleBackColor;
                setImgAndRelate(meta);
                // IXLANO questions always show grade statistics instead of stars, whatever
                // showstatics and showstar say.
                if(meta.M_ePptImageType == QuestionSource.IXLANO)
                {
                    lbl_statistics.Visible = true;
                    starComp.Visible = false;
                    if(meta.questionObj != null && meta.questionObj.ixlanoQuestion != null)
                    {
                        // Both values are shown with two decimals, and the rate is scaled to a
                        // percentage. A rate of 0.853 becomes "85.30", and an average of 3.456
                        // becomes "3.46".
                        lbl_statistics.Text = string.Format("年级平均分：{0}分，满分率：{1}％", meta.questionObj.ixlanoQuestion.gradeAverageScore.ToString("f2"), (meta.questionObj.ixlanoQuestion.manfenRate * 100).ToString("f2"));
                    }
                }
                else
                {
                    //启用难易度
                    if (meta.questionObj != null)
                    {
                        // The star count comes from the question's Difficulty, and the stars are
                        // kept read-only.
                        starComp.SeletedStar = meta.questionObj.Difficulty;
                    }
                    starComp.StartCanClick = false;
                    starComp.Visible = showstar;
                }
                
            }
            else if (meta.m_eImgType == LessonImgType.Analysis)
            {
                lbl_Title.Text =  string.Format("【解答】" );
                starComp.Visible = false;
                btn_Send.Visible = showsend;
                Panel_Top.BackColor = TitleBackColor;
                setImgAndRelate(meta);
            }
            else if (meta.m_eImgType == LessonImgType.PerfectAnswer)
            {
                lbl_Title.Text = string.Format("【优秀答案】");
                // The another-answer button ignores showanotheranswer here. It appears only when
                // there are at least two answer images to cycle through.
                if (curImgMeta.xbAnswerLocalImgList.Count > 1)
                {
                    btn_AnotherAnswer.Visible = true;
                }
                else
                {
                    btn_AnotherAnswer.Visible = false;
                }
                btn_LocalPaintImg.Visible = false;
                starComp.Visible = false;
                lbl_statistics.Visible = false;
                setImgAndRelate(meta);
            }

        }
        /// <summary>
        /// Shows the loading text, then loads the image off the UI thread. The result goes through
        /// SetImage, which hops back to the UI thread.
        /// </summary>
        private void setImgAndRelate(LessonImgMeta meta)
        {
            if (meta == null)
                return;
            flp_body.Visible = true;
            lbl_Body.Text = "图片加载中...";
            pic_box.Visible = false;
            // The handle is made here, on the UI thread: without one InvokeRequired is false, and the
            // worker's SetImage would make the picture box's window on its own thread, never painted.
            if (!IsHandleCreated)
                CreateHandle();
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, r) =>
            {
                // LoadImg may block for up to two seconds, which is why it runs on the worker.
                Image img = LoadImg(meta);
                // The meta comparison drops results from a load that was superseded by a later
                // SetValByMeta or SetValByString call while this one was running.
                if(meta == curImgMeta)
                {
                    SetImage(img);
                }
                else
                {
                    if (img != null)
                        img.Dispose();
                }
            };
            bg.RunWorkerAsync();
        }
        /// <summary>
        /// Releases the shown bitmap without touching curImgMeta, so a worker that is still running
        /// can put a new image in afterwards.
        /// </summary>
        public void ClearImage()
        {
            if (pic_box.Image != null)
                pic_box.Image.Dispose();
            pic_box.Image = null;
        }
        /// <summary>
        /// Takes ownership of img and always disposes it, whether the control is gone, the call is
        /// marshalled or the image is shown. Callers must not use img afterwards.
        /// </summary>
        private void SetImage(Image img)
        {
            if (this.Disposing || this.IsDisposed)
            {
                if (img != null)
                    img.Dispose();
                return;
            }
            MethodInvoker ScrollMethod = null;
            // On a worker thread, Invoke runs this same method synchronously on the UI thread,
            // where it takes the else branch. An ObjectDisposedException from a control disposed
            // meanwhile is only written to the console.
            if (this.InvokeRequired)
            {
                try
                {
                    if (ScrollMethod == null)
                    {
                        ScrollMethod = delegate()
                        {
                            SetImage(img);
                        };
                    };
                    this.Invoke(ScrollMethod);
                }
                catch (ObjectDisposedException ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                try
                {
                    try
                    {
                        if (pic_box.Image != null)
                            pic_box.Image.Dispose();
                        pic_box.Image = null;
                        // A null image means loading failed. The failure text is shown and the
                        // height returns to the designer's 80.
                        if (img == null)
                        {
                            flp_body.Visible = true;
                            lbl_Body.Text = "题目图片加载失败!";
                            pic_box.Visible = false;
                            Height = 80;
                        }
                        else
                        {
                            pic_box.SizeMode = PictureBoxSizeMode.StretchImage;
                            // The height is set and pic_box is shown before pic_box.Size is read,
                            // so ResizeImage receives the size after the docked layout.
                            AjustCtrolHeightByImg(img);                    
                            pic_box.Visible = true;
                           flp_body.Visible = false;
                            lbl_Body.Text = "";
                            // The finally block disposes img, so pic_box must keep only the image
                            // ResizeImage returns and never img itself.
                            pic_box.Image = WhiteBoardDll.ImageHelper.ResizeImage(img, pic_box.Size);

                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.WriteError("显示图片出错" + ex.Message, ex);
                        flp_body.Visible = true;
                        lbl_Body.Text = "题目图片加载失败!";
                        pic_box.Visible = false;
                        Height = 80;
                    }
                }
                finally
                {
                    if (img != null)
                        img.Dispose();
                }
            }

        }
        /// <summary>
        /// Completion handler used only by the another-answer worker. Because BackgroundWorker
        /// raises RunWorkerCompleted on the thread that started it, this code needs no Invoke.
        /// </summary>
        private void bg_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogManager.WriteError("显示图片出错" + e.Error.Message, e.Error);
                return;
            }
            if (this.Disposing || this.IsDisposed)
            {
                if (e.Result != null)
                {
                    Image img = (Image)e.Result;
                    img.Dispose();
                }
                return;
            }

            // On a null result the failure text is shown, but unlike SetImage the height is left
            // as it was.
            if (e.Result == null)
            {
                flp_body.Visible = true;
                lbl_Body.Text = "题目图片加载失败!";
                pic_box.Visible = false;
            }
            else
            {
                Image img = (Image)e.Result;
                try
                {
                    if (pic_box.Image != null)
                        pic_box.Image.Dispose();
                    pic_box.Image = null;
                    pic_box.SizeMode = PictureBoxSizeMode.StretchImage;
                    AjustCtrolHeightByImg(img);
                    pic_box.Visible = true;
                    flp_body.Visible = false;
                    lbl_Body.Text = "";
                    pic_box.Image = WhiteBoardDll.ImageHelper.ResizeImage(img, pic_box.Size);

                }
                catch (Exception ex)
                {
                    LogManager.WriteError("显示图片出错" + ex.Message, ex);
                }
                finally
                {
                    if (img != null)
                        img.Dispose();
                }
            }
        }

        /// <summary>
        /// Scales the height to keep the image's aspect ratio at the control's current width, plus
        /// the header. For example, a 1000 by 500 image at width 627 gives 313.5, truncated to 313,
        /// plus 30 for a height of 343.
        /// </summary>
        private void AjustCtrolHeightByImg(Image img)
        {
            if (img == null)
                return;
           double width = img.Height * this.Width * 1.0 / (img.Width * 1.0);
            this.Height = (int)width + Panel_Top.Height;
        }

        /// <summary>
        /// Returns null instead of throwing; any exception is logged. SetImage then turns the null
        /// into the failure text.
        /// </summary>
        private Image LoadImg(LessonImgMeta meta)
        {
            if (meta == null)
                return null;
            Image img = null;
            System.IO.MemoryStream ms = null;
            try
            {
                if (meta.m_eImgType == LessonImgType.PerfectAnswer)
                {
                    img = meta.GetXbAnswerImage(false);
                }
                else
                {
                    // Polls for the local file every 500 ms while it is missing. i takes the
                    // values 0, 500, 1000 and 1500, so there are at most four sleeps and about two
                    // seconds of waiting. GetImage is called even if the file never appears.
                    for (int i = 0; !System.IO.File.Exists(meta.m_sLocalSaveFullPath) && i < 2000; i += 500)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                    img = meta.GetImage(true, 0);
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message, ex);
            }
            finally
            {                
                if (ms != null)
                    ms.Dispose();

            }
            return img;
        }
        /// <summary>
        /// Raises ItemSendClickCallBack with the current meta. Nothing is raised if no one
        /// subscribes or no meta is set.
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (ItemSendClickCallBack != null && curImgMeta != null)
            {
                ItemSendClickCallBack(curImgMeta);
            }
            btn_Send.Enabled = true;
        }        

        private void pic_box_VisibleChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Public and read from worker threads. It identifies which load is current, and null means
        /// the item shows text or nothing.
        /// </summary>
        public LessonImgMeta curImgMeta;
        /// <summary>
        /// Decides whether local rendering is offered. Seven image types qualify; PerfectAnswer is
        /// not one of them.
        /// </summary>
        private bool GetLocalPaintBtnVisibleVal(LessonImgMeta meta)
        {
            if (meta == null)
                return false;
            if (meta.m_eImgType == LessonImgType.KnowledgePoint ||
                                meta.m_eImgType == LessonImgType.Practice ||
                                meta.m_eImgType == LessonImgType.PreLesson ||
                                meta.m_eImgType == LessonImgType.PostLesson ||
                                meta.m_eImgType == LessonImgType.Question ||
                                meta.m_eImgType == LessonImgType.Analysis||
                                meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
            {
                // Local rendering needs m_QuestionKbStr, which setLatexImgAndRelate also requires.
                // It is never offered for IXLANO items.
                if (string.IsNullOrEmpty(meta.m_QuestionKbStr) ||meta.M_ePptImageType == QuestionSource.IXLANO)
                    return false;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Decides whether re-downloading is offered. It covers the same types as local rendering
        /// plus PerfectAnswer.
        /// </summary>
        private bool GetDownLoadBtnVisibleVal(LessonImgMeta meta)
        {
            if (meta == null)
                return false;
            if (meta.m_eImgType == LessonImgType.KnowledgePoint ||
                                meta.m_eImgType == LessonImgType.Practice ||
                                meta.m_eImgType == LessonImgType.PreLesson ||
                                meta.m_eImgType == LessonImgType.PostLesson ||
                                meta.m_eImgType == LessonImgType.Question ||
                                meta.m_eImgType == LessonImgType.Analysis||
                                meta.m_eImgType==LessonImgType.PerfectAnswer ||
                                meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)
            {
                // IXLANO items get the download button even when m_sUrl is empty.
                if (meta.M_ePptImageType == QuestionSource.IXLANO)
                    return true;
                // Outside IXLANO, there is nothing to re-download without a URL.
                if (string.IsNullOrEmpty(meta.m_sUrl))
                    return false;
                return true;
            }
            else
                return false;
        }
        //重新下载
        private void btn_DownLoadAgain_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // The statistics event is recorded before the null check, so a click is counted even
            // when no meta is set.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bcxxz.ToString(), false);
            if (curImgMeta == null)
                return;
            // The button is re-enabled right after the worker starts, so it stays disabled only
            // while the file is deleted and the worker is set up.
            this.btn_DownLoadAgain.Enabled = false;
            try
            {
                // The cached file at m_sLocalSaveFullPath is deleted before the worker calls
                // GetImage.
                if (System.IO.File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    System.IO.File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }

                flp_body.Visible = true;
                lbl_Body.Text = "加载中...";
                pic_box.Visible = false;
                // The meta is captured at click time, so the worker's check against curImgMeta
                // detects the item being reused for another meta in the meantime.
                LessonImgMeta meta = curImgMeta;

                BackgroundWorker bg = new BackgroundWorker();
                bg.DoWork += (s, r) =>
                {
                    Image img = null;
                    // IXLANO items pass 0 to GetImage, and all others pass 3.
                    if(meta.M_ePptImageType == QuestionSource.IXLANO)
                    {
                        img = meta.GetImage(true, 0);
                    }
                    else
                    {
                        img = meta.GetImage(true, 3);
                    }
                    
                    if (meta == curImgMeta)
                    {
                        SetImage(img);
                    }
                    else
                    {
                        if (img != null)
                            img.Dispose();
                    }
                };

                bg.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
            this.btn_DownLoadAgain.Enabled = true;
        }

        private void btn_LocalPaintImg_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // As with re-download, the click is counted before the null check, and the cached file
            // is deleted before the new image is produced.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Event, StaticsEvent.kf_wdzy_zxjyyl_Bbdxr.ToString(), false);
            if (curImgMeta == null)
                return;
            this.btn_LocalPaintImg.Enabled = false;
            try
            {
                if (System.IO.File.Exists(curImgMeta.m_sLocalSaveFullPath))
                {
                    System.IO.File.Delete(curImgMeta.m_sLocalSaveFullPath);
                }
                flp_body.Visible = true;
                lbl_Body.Text = "加载中...";
                pic_box.Visible = false;
                setLatexImgAndRelate(curImgMeta);
            }
            catch (Exception ex)
            {
                LogManager.WriteError(ex.Message);
            }
            this.btn_LocalPaintImg.Enabled = true;
        }

        /// <summary>
        /// Produces the image in one of three ways. Non-empty mLatexDataList uses GetImage with 4.
        /// Otherwise m_QuestionKbStr is rendered with LatexBll's text font and maximum width, and
        /// if that returns null, GetImage is called with 1. A null result shows nothing, so the
        /// loading text stays.
        /// </summary>
        private void setLatexImgAndRelate(LessonImgMeta meta)
        {
            if (meta == null || string.IsNullOrEmpty(meta.m_QuestionKbStr))
                return;
            // The font is read on the UI thread before the worker starts; the worker only uses the
            // captured reference.
            Font textfont = UtilityHelper.LatexBll.textFont;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, r) =>
            {
                Image img = null;
                if (meta.mLatexDataList != null && meta.mLatexDataList.Count > 0)
                    img = meta.GetImage(true, 4);
                else
                {
                    img = UtilityHelper.LatexBll.GetImageFromLatexData(meta.m_QuestionKbStr,
                        textfont, UtilityHelper.LatexBll.MaxImageWidth);
                    if (img == null)
                        img = meta.GetImage(true, 1);
                }
                if (img != null)
                {
                    if (meta == curImgMeta)
                    {
                        // The save has to come before SetImage, because SetImage disposes img. The
                        // saved file is what later loads read from m_sLocalSaveFullPath.
                        UtilityHelper.FileHelper.SafetySaveImg(img, meta.m_sLocalSaveFullPath, true);
                        SetImage(img);
                    }
                    else
                    {
                        img.Dispose();
                    }
                }                    
            };
            bg.RunWorkerAsync();
        }

        /// <summary>
        /// The send and another-answer buttons share this hover and press styling. Entering turns
        /// the text white, a click sets a blue background, and leaving or releasing restores blue
        /// text on the grey base.
        /// </summary>
        private void btn_Send_MouseEnter(object sender, EventArgs e)
        {
            btn_Send.ForeColor = Color.White;
        }

        private void btn_Send_MouseLeave(object sender, EventArgs e)
        {
            btn_Send.ForeColor = Color.FromArgb(29, 174, 248);
            btn_Send.BaseColor = Color.FromArgb(242, 242, 242);
        }

        private void btn_Send_MouseClick(object sender, MouseEventArgs e)
        {
            btn_Send.BackColor = Color.FromArgb(29, 174, 248);
        }

        private void btn_Send_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Send.ForeColor = Color.FromArgb(29, 174, 248);
            btn_Send.BaseColor = Color.FromArgb(242, 242, 242);
            btn_Send.BackColor = Color.Transparent;
        }

        private void btn_AnotherAnswer_Click(object sender, EventArgs e)
        {
            // Each click asks GetXbAnswerImage for another image, passing true where the first
            // load in LoadImg passes false.
            if (curImgMeta == null)
                return;
            LessonImgMeta meta = curImgMeta;
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, r) =>
            {
                // The meta is captured when the button was clicked, not read when the worker runs.
                r.Result = meta.GetXbAnswerImage(true);
            };
            bg.RunWorkerCompleted += (s, r) =>
            {
                // A stale result is disposed only when there was no error. Errors always reach
                // bg_RunWorkerCompleted, which logs them.
                if (r.Error == null && meta != curImgMeta)
                {
                    if (r.Result != null)
                        ((Image)r.Result).Dispose();
                    return;
                }
                bg_RunWorkerCompleted(s, r);
            };
            bg.RunWorkerAsync();
        }

        private void btn_AnotherAnswer_MouseEnter(object sender, EventArgs e)
        {
            btn_AnotherAnswer.ForeColor = Color.White;
        }

        private void btn_AnotherAnswer_MouseLeave(object sender, EventArgs e)
        {
            btn_AnotherAnswer.ForeColor = Color.FromArgb(29, 174, 248);
            btn_AnotherAnswer.BaseColor = Color.FromArgb(242, 242, 242);
        }

        private void btn_AnotherAnswer_MouseClick(object sender, MouseEventArgs e)
        {
            btn_AnotherAnswer.BackColor = Color.FromArgb(29, 174, 248);
        }

        private void btn_AnotherAnswer_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btn_AnotherAnswer_MouseUp(object sender, MouseEventArgs e)
        {
            btn_AnotherAnswer.ForeColor = Color.FromArgb(29, 174, 248);
            btn_AnotherAnswer.BaseColor = Color.FromArgb(242, 242, 242);
            btn_AnotherAnswer.BackColor = Color.Transparent;
        }
    }
}
