using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
    /// <summary>
    /// A thumbnail of one courseware or PDF page: the page's local picture under its title. A
    /// click (or SetSelected) hands the page on through ItemClickCallBack.
    /// </summary>
    public partial class ImgPreviewItemCtrl : UserControl
    {
        public delegate void ImgPreviewItemClickHandle(LessonImgMeta meta);
        public event ImgPreviewItemClickHandle ItemClickCallBack;
        public LessonImgMeta curMeta;
        private readonly Color selectedColor = Color.FromArgb(29, 134, 248);
        private readonly Color normalColor = Color.FromArgb(230, 230, 230);

        public ImgPreviewItemCtrl(LessonImgMeta meta)
        {
            InitializeComponent();
            curMeta = meta;
            lbl_title.Text = !string.IsNullOrEmpty(meta.ShowTitle) ? meta.ShowTitle : (meta.pageindex + 1).ToString();
            SetBodyStyle(0);
        }

        /// <summary>
        /// 1 draws the selected frame, 0 the normal one.
        /// </summary>
        public void SetBodyStyle(int style)
        {
            this.BackColor = style == 1 ? selectedColor : normalColor;
        }

        public void SetSelected()
        {
            SetBodyStyle(1);
            if (ItemClickCallBack != null)
            {
                ItemClickCallBack(curMeta);
            }
        }

        /// <summary>
        /// Showing loads the page's local picture when it is there yet; hiding releases it.
        /// </summary>
        public void ShowImgOrHide(bool show)
        {
            if (show && pic_img.Image == null)
            {
                pic_img.Image = FileHelper.GetImageFromLocalFile(curMeta.m_sLocalSaveFullPath);
            }
            else if (!show)
            {
                ClearImg();
            }
            this.Visible = show;
        }

        public void ClearImg()
        {
            if (pic_img.Image != null)
            {
                pic_img.Image.Dispose();
                pic_img.Image = null;
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            SetSelected();
        }
    }
}
