/*
 * A hosted detail panel that shows one lesson image's data as a stack of labelled item controls.
 * It is built hidden and non-top-level, so a parent container places it, and the constructor's
 * ShowMode fixes both the chrome and the display flags used later. SetLessonMeta picks which items
 * are visible and what they show, based on the image type, the question source and the mode, and
 * only then makes the panel visible. The minimize, restore and close buttons change its size and
 * visibility and report each change through public handlers, and LocationChanged keeps a dragged
 * panel partly inside its parent.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BralaRio;
using BralaRio.SynerelApi;
using BralaRio.Properties;

namespace BralaRio.View
{
    /// <summary>
    ///  题目详情 窗口
    /// </summary>
    public partial class CheckLessonImgDetailForm : GuiMain
    {
        /// <summary>
        /// Chosen once in the constructor and never changed afterwards; Max is the only mode that
        /// shows the top bar, allows dragging and limits how far up the panel can go.
        /// </summary>
        public enum ShowMode
        {
            /// <summary>
            /// Hides the top bar and skin but keeps the default flags in SetLessonMeta, so the
            /// preview button and full content stay on.
            /// </summary>
            HideTop = 0,           //只隐藏顶部

            HideTopAndPreview = 1, // 隐藏头部和预览大图部分
            Max = 2,               // 全部显示
        }
        /// <summary>
        /// Raised with the meta that a child item reported, so the host learns which entry was
        /// clicked.
        /// </summary>
        public delegate void LessonImgDetailItemClickHandle(LessonImgMeta meta);
        public event LessonImgDetailItemClickHandle ItemSendClickCallBack;
        /// <summary>
        /// These three are plain delegate fields rather than events; each is called only when set,
        /// and ShowMaxHandler gets a null sender when SetLessonMeta restores a minimized panel.
        /// </summary>
        public System.EventHandler ShowMaxHandler;
        public System.EventHandler ShowMinHandler;
        public System.EventHandler CloseFrmHandler;
        public Point mDefaultLocation = new Point();

        /// <summary>
        /// Size used when restoring from the minimized strip; it matches the designer's client
        /// size.
        /// </summary>
        public Size _defaultSize = new Size(480, 440);
        public ShowMode curShowMode = ShowMode.Max;
        LessonImgMeta curImgMeta;
        /// <summary>
        /// Only Definition, Question, Analysis and perfectAnalysis forward clicks; clicks in the
        /// other three items are not passed on.
        /// </summary>
        public CheckLessonImgDetailForm(ShowMode showmode)
        {
            InitializeComponent();


            ldc_Definition.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_Question.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_Analysis.ItemSendClickCallBack += ldc_ItemSendClickCallBack;
            ldc_perfectAnalysis.ItemSendClickCallBack += ldc_ItemSendClickCallBack;

            // Must be false before the panel can be added to another control's Controls
            // collection.
            TopLevel = false;

            curShowMode = showmode;

            if (curShowMode == ShowMode.HideTop)
            {
                p_topBar.Visible = false;

                this.IsShowSkin = false;
            }
            else if (curShowMode == ShowMode.HideTopAndPreview)
            {
                p_topBar.Visible = false;

                this.IsShowSkin = false;
            }
            else if (curShowMode == ShowMode.Max)
            {
                p_topBar.Visible = true;
            }

            // Stays hidden until SetLessonMeta has filled it.
            this.Visible = false;
        }

        void ldc_ItemSendClickCallBack(LessonImgMeta meta)
        {
            if (ItemSendClickCallBack != null)
            {
                ItemSendClickCallBack(meta);
            }
        }
        /// <summary>
        /// Set by btn_Min_Click and cleared by Btn_Show_Click; SetLessonMeta reads it to undo
        /// minimizing in Max mode.
        /// </summary>
        bool isInMinState = false;

        /// <summary>
        /// 按图片数据显示详情
        /// </summary>
        /// <param name="meta">图片数据</param>
        public void SetLessonMeta(LessonImgMeta meta)
        {
            // A null meta leaves both the content and the visibility unchanged.
            if (meta == null)
            {
                return;
            }

            curImgMeta = meta;

            // Defaults, which HideTop keeps, before the mode adjusts them; some branches below
            // overwrite them again for particular items.
            bool isShowPreviewBtn = true;
            bool showFullContent = true;
            bool showMaxBtn = false;
            bool showDownloadBtn = false;
            bool isAutoResize = false;

            // In Max mode the panel is a floating window with a maximize button, and new content
            // always brings it back to its full size.
            if (curShowMode == ShowMode.Max)
            {
                showMaxBtn = true;

                isShowPreviewBtn = false;
                showFullContent = false;


                if (isInMinState)
                {
                    Btn_Show_Click(null, null);
                }
            }
            else if (curShowMode == ShowMode.HideTopAndPreview)
            {
                isShowPreviewBtn = false;

                showFullContent = true;
                showDownloadBtn = false;
                isAutoResize = false;
            }


            // This is a separate if, not part of the chain below, so a KnowledgePoint image
            // matches none of the later branches and keeps this layout.
            if (meta.m_eImgType == LessonImgType.KnowledgePoint)//聚焦知识点
            {
                ldc_Definition.Visible = true;
                ldc_Definition.SetValByMeta(meta
                   , isShowPreviewBtn
                   , showFullContent
                   , showMaxBtn
                   , showDownloadBtn
                   , isAutoResize);

                ldc_Analysis.Visible = false;
                ldc_stuAnalysis.Visible = false;
                ldc_perfectAnalysis.Visible = false;
                ldc_knowledgeName.Visible = false;
                ldc_Question.Visible = false;
                ldc_teachingTip.Visible = false;


            }
            if (meta.m_eImgType == LessonImgType.KaofaKnowledgePoint)  // 考法考点图片
            {
                // A knowledge point of this kind never shows full content, whatever the mode
                // chose.
                showFullContent = false;
                ldc_Definition.Visible = true;
                ldc_Definition.SetValByMeta(meta
                    , isShowPreviewBtn
                    , showFullContent
                    , showMaxBtn
                    , showDownloadBtn
                    , isAutoResize);

                ldc_Analysis.Visible = false;
                ldc_stuAnalysis.Visible = false;
                ldc_perfectAnalysis.Visible = false;
                ldc_knowledgeName.Visible = false;
                ldc_Question.Visible = false;
                ldc_teachingTip.Visible = false;


            }
            else if (meta.m_eImgType == LessonImgType.Practice || meta.m_eImgType == LessonImgType.Question)
            {
                // Questions from this source show the image only, a download button, a direct
                // answer or a model answer, and a different fallback for an empty list of
                // knowledge points.
                if (meta.M_ePptImageType == QuestionSource.IXLANO)
                {
                    if (curShowMode == ShowMode.Max)
                    {
                        ldc_Definition.Visible = true;
                        // The category text is shown only in Max mode; in the embedded modes this
                        // row is hidden.
                        ldc_Definition.SetValByString("考法", meta.CategoryStr.Trim());
                    }
                    else
                    {
                        ldc_Definition.Visible = false;
                    }

                    ldc_Question.Visible = true;
                    ldc_Question.SetValByString("题干", "加载中...");

                    showFullContent = false; //只显示题目的图片无文字
                    showDownloadBtn = true;
                    isAutoResize = false;
                    ldc_Question.SetValByMeta(meta
                        , isShowPreviewBtn
                        , showFullContent
                        , showMaxBtn
                        , showDownloadBtn
                        , isAutoResize);

                    ldc_stuAnalysis.Visible = false;
                    ldc_Analysis.Visible = false;

                    // A null questionObj counts as subjective and goes to the model-answer branch.
                    if (curImgMeta.questionObj != null && curImgMeta.questionObj.QuesStyle != QuestionStyle.SUBJECTIVE)
                    {
                        ldc_perfectAnalysis.Visible = false;

                        if (curImgMeta.questionObj.answers.Count > 0)
                        {
                            ldc_stuAnalysis.Visible = true;
                            // Answers are joined with no separator: answers ["A","C"] display as
                            // "正确答案:AC". An empty list hides the row.
                            ldc_stuAnalysis.SetValByString("答案", "正确答案:" + string.Join("", curImgMeta.questionObj.answers.ToArray()));
                        }
                        else
                        {
                            ldc_stuAnalysis.Visible = false;
                        }

                    }
                    else
                    {
                        ldc_perfectAnalysis.Visible = true;

                        ldc_perfectAnalysis.SetValByString("优秀答案", "加载中...");

                        // The loading text shown first is replaced at once with "暂无" when there is
                        // no related answer image.
                        if (meta.relateXbAnswerMeta == null)
                        {
                            ldc_perfectAnalysis.SetValByString("优秀答案", "暂无");
                        }
                        else
                        {
                            showFullContent = false; //只显示题目的图片无文字
                            showDownloadBtn = false;
                            // These flag changes apply only to the answer image; the question
                            // image has already been set with the earlier values.
                            isAutoResize = true;

                            ldc_perfectAnalysis.SetValByMeta(meta.relateXbAnswerMeta
                                , isShowPreviewBtn
                                , showFullContent
                                , showMaxBtn
                                , showDownloadBtn
                                , isAutoResize);
                        }

                    }


                    ldc_knowledgeName.Visible = true;

                    if (meta.questionObj != null && meta.questionObj.knowledgeNames != null)
                    {
                        StringBuilder sbtmp = new StringBuilder();
                        // Each name is followed by two spaces: ["x","y"] gives "x  y  ". Only an
                        // empty list produces an empty string, which is then replaced.
                        foreach (var knowledgeTmp in meta.questionObj.knowledgeNames)
                        {
                            sbtmp.Append(knowledgeTmp).Append("  ");
                        }

                        var knoStrtmp = sbtmp.ToString();
                        if (string.IsNullOrEmpty(knoStrtmp))
                        {
                            knoStrtmp = "未关联考点信息";
                        }
                        ldc_knowledgeName.SetValByString("考点", knoStrtmp);
                    }
                    else
                    {
                        ldc_knowledgeName.SetValByString("考点", "暂无考点信息");
                    }

                    ldc_teachingTip.Visible = true;
                    ldc_teachingTip.SetValByString("讲法", "加载中...");
                    // A null tip shows "暂无讲法信息"; an empty string is shown as it is.
                    if (meta.questionObj != null && meta.questionObj.teachingTip != null)
                    {
                        ldc_teachingTip.SetValByString("讲法", meta.questionObj.teachingTip);
                    }
                    else
                    {
                        ldc_teachingTip.SetValByString("讲法", "暂无讲法信息");
                    }
                }
                else
                {
                    if (curShowMode == ShowMode.Max)
                    {
                        ldc_Definition.Visible = true;
                        ldc_Definition.SetValByString("考法", meta.CategoryStr.Trim());
                    }
                    else
                    {
                        ldc_Definition.Visible = false;
                    }

                    ldc_perfectAnalysis.Visible = false;
                    ldc_stuAnalysis.Visible = false;

                    ldc_Question.Visible = true;
                    ldc_Question.SetValByString("题干", "加载中...");
                    // Unlike the IXLANO branch, the question and the answer use the flags as set by
                    // the mode.
                    ldc_Question.SetValByMeta(meta
                        , isShowPreviewBtn
                        , showFullContent
                        , showMaxBtn
                        , showDownloadBtn
                        , isAutoResize);

                    ldc_Analysis.Visible = true;

                    // Without a related analysis image the Analysis row reads "暂无" instead of
                    // staying on the loading text.
                    if (meta.relatedAnalysisMeta == null)
                    {
                        ldc_Analysis.SetValByString("解答", "暂无");
                    }
                    else
                    {
                        ldc_Analysis.SetValByString("解答", "加载中...");

                        ldc_Analysis.SetValByMeta(meta.relatedAnalysisMeta
                            , isShowPreviewBtn
                            , showFullContent
                            , showMaxBtn
                            , showDownloadBtn
                            , isAutoResize);
                    }


                    ldc_knowledgeName.Visible = true;

                    ldc_knowledgeName.SetValByString("考点", "加载中...");

                    if (meta.questionObj != null && meta.questionObj.knowledgeNames != null)
                    {
                        // Unlike the IXLANO branch, an empty list here shows an empty string.
                        StringBuilder sb = new StringBuilder();

                        foreach (var knowledgeTmp in meta.questionObj.knowledgeNames)
                        {
                            sb.Append(knowledgeTmp).Append("  ");
                        }

                        ldc_knowledgeName.SetValByString("考点", sb.ToString());
                    }
                    else
                    {
                        ldc_knowledgeName.SetValByString("考点", "暂无考点信息");
                    }

                    ldc_teachingTip.Visible = true;
                    ldc_teachingTip.SetValByString("讲法", "加载中...");
                    if (meta.questionObj != null && meta.questionObj.teachingTip != null)
                    {
                        ldc_teachingTip.SetValByString("讲法", meta.questionObj.teachingTip);
                    }
                    else
                    {
                        ldc_teachingTip.SetValByString("讲法", "暂无讲法信息");
                    }
                }

            }

            // Shown for every non-null meta, including image types that match no branch, which
            // keep whatever the items held before.
            this.Visible = true;
        }


        //显示或隐藏顶部栏
        public void ShowAndHideTopBar(bool val)
        {
            // Only the bar's visibility changes; dragging still depends on the mode chosen at
            // construction.
            this.p_topBar.Visible = val;
        }

        // 清理所有条目的图片
        public void ClearAllImg()
        {
            // Called on close so the items let go of the images they are holding.
            ldc_Definition.ClearImage();
            ldc_Analysis.ClearImage();
            ldc_knowledgeName.ClearImage();
            ldc_perfectAnalysis.ClearImage();
            ldc_Question.ClearImage();
            ldc_stuAnalysis.ClearImage();
            ldc_teachingTip.ClearImage();
        }

        private void CheckLessonImgDetailForm_SizeChanged(object sender, EventArgs e)
        {
            var sizetmp = Size;
            // Skips resizing when either dimension is zero or less.
            if (sizetmp.Width > 0 && Size.Height > 0)
            {
                foreach (Control itemControl in flp_Body.Controls)
                {
                    // Each item fills the width less the left padding and 25 pixels: a 480-wide
                    // panel with no padding gives 455-wide items.
                    itemControl.Width = Width - flp_Body.Padding.Left - 25;
                }
            }
        }

        private void Btn_Show_Click(object sender, EventArgs e)
        {
            // Reverses btn_Min_Click step by step, putting back the skin, the default size, the
            // body and the minimize button.
            IsShowSkin = true;
            isInMinState = false;
            Size = _defaultSize;

            this.Btn_Show.Visible = false;
            this.btn_Min.Visible = true;

            this.panel_Body.Visible = true;

            if (ShowMaxHandler != null)
            {
                ShowMaxHandler(sender, e);
            }
        }

        private void btn_Min_Click(object sender, EventArgs e)
        {
            isInMinState = true;
            IsShowSkin = false;
            // Shrinks to a 150-pixel strip as tall as the top bar (40 in the designer), so only
            // the title and buttons stay visible.
            Width = 150;
            Height = p_topBar.Height;

            this.panel_Body.Visible = false;
            this.btn_Min.Visible = false;
            this.Btn_Show.Visible = true;

            if (ShowMinHandler != null)
            {
                ShowMinHandler(sender, e);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closing only hides the panel; it is not disposed and can be filled again with
            // SetLessonMeta.
            Visible = false;

            ClearAllImg();
            if (CloseFrmHandler != null)
            {
                CloseFrmHandler(sender, e);
            }
        }
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Bound to the bar, its title and its button strip, so a left press on any of them
            // starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                if (curShowMode == ShowMode.Max)
                {
                    //移动窗口
                    Win32.ReleaseCapture();
                    // Releasing the mouse capture first lets the system command treat the press as
                    // a drag on a caption and move the window.
                    Win32.SendMessage(this.Handle, Win32.WM_SYSCOMMAND, Win32.SC_MOVE + Win32.HTCAPTION, 0);
                }
            }
        }

        // 当自己被拖动时 保证左右两侧不完全移出父容器 顶部栏不超出上面一半
        private void CheckLessonImgDetailForm_LocationChanged(object sender, EventArgs e)
        {
            // Keeps at least 70 pixels visible on the left: with a width of 480, a right edge
            // below 70 moves X to -410.
            if (Right - 70 < 0)
            {
                Location = new Point(70 - Width, Location.Y);
            }
            if (Parent != null)
            {
                var locationtmp = Location;
                // The left edge may sit at most 10 pixels inside the parent's right edge, so a
                // sliver always stays reachable.
                if (locationtmp.X > Parent.Width - 10)
                {
                    Location = new Point(Parent.Width - 10, Location.Y);
                }
            }

            if (curShowMode == ShowMode.Max)
            {
                // Lets at most half of the top bar go above the parent: with a 40-pixel bar, Top
                // stops at -20.
                if (Top + p_topBar.Height / 2 < 0)
                {
                    Location = new Point(Location.X, -(p_topBar.Height / 2));
                }
            }
        }
    }
}
