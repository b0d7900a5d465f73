/*
 * Holds one piece of rendered content — a LaTeX formula, an image or text, as chosen by dataType —
 * together with its bitmap, colours, font and layout values. LoadImg produces the bitmap once and
 * caches it both in memory and on disk. Formula text is first normalised by AdjustOriginVal and
 * then wrapped into a document by strVal before rendering. Dispose releases only the cached
 * bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using YxBase.Log;
using BralaRio.SynerelApi;
using fmath.controls;

namespace BralaRio.UtilityHelper
{
    public class LatexData : IDisposable
    {
        //原始值，公式有原始值，文本无原始值
        public DataStringType dataType;
        public string originval;
        public string ImgUrl;
        /// <summary> 本地图片路径 </summary>
        public string ImgLocalPath;
        /// <summary>
        /// For formulas, every '$' is removed from the adjusted text, which is then wrapped in a
        /// display-math document whose pt size is the font's size (40 for the default font). Other
        /// types return originval unchanged.
        /// </summary>
        public string strVal
        {
            //这部分针对latex部分作简单的文本替换
            get
            {
                if (this.dataType == DataStringType.Latex)
                {
                    string retstr = AdjustOriginVal();
                    retstr = "\\documentclass[ " + TextFont.Size + "pt]" + "\\begin{document}\\[" + retstr.Replace("$", "") + "\\]" + "\\end{document}";
                    return retstr;
                }
                else
                {
                    return this.originval;
                }
            }
        }
        public ImgAlign ImgAlign
        {
            get;
            set;
        }
        public Image bi
        {
            get;
            set;
        }
        public bool HasBackgroundColor = false;
        public float OriginalHeight = 0;
        public float OriginalWid = 0;
        public float paintHeight = 0;
        public float paintWid = 0;
        public float paintX = 0;
        public float paintY = 0;

        /// <summary>
        /// Sources are tried in order: cached bitmap, then the local file, then a fresh render or
        /// download. A new temporary .jpg path under the temp data root is assigned only when none
        /// is set. For a type that is neither formula nor image, or when rendering or download
        /// yields nothing, null is returned.
        /// </summary>
        public Image LoadImg()
        {

            if (bi != null)
            {
                return bi;
            }

            if (File.Exists(this.ImgLocalPath))
            {
                bi = FileHelper.GetImageFromLocalFile(this.ImgLocalPath);
                return bi;
            }

            if (string.IsNullOrEmpty(this.ImgLocalPath))
            {
                this.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");
            }
            if (this.dataType == DataStringType.Latex)
            {

                //以下这一小段内容不可删，二进制控件在切换题目时存在一定问题，这里强制调用框架的转换以保证转换的数据是已经初始化的，not safty
                //以防万一，用try包起来

                try
                {
                    bi = MathMLFormulaControl.generateBitmapFromLatex(this.strVal);

                }
                catch (Exception ex)
                {
                    // AdjustOriginVal turns \rm into \mathbi, so a failed render is retried once
                    // with \mathbin in its place; this retry is outside the try.
                    if (strVal.Contains(@"\mathbi"))
                    {
                        string str = strVal.Replace(@"\mathbi", @"\mathbin");
                        bi = MathMLFormulaControl.generateBitmapFromLatex(str);
                    }
                    else
                    {
                        YxLogger.Error(string.Format("【ERROR】LoadImg:{0}", ex));
                        
                    }
                }


                if (bi != null)
                {
                    bi.Save(this.ImgLocalPath);
                }
            }
            else if (this.dataType == DataStringType.Img || this.dataType == DataStringType.LatexImg)
            {
                // A null stream leaves bi null and nothing is saved.
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ImgUrl, 30000))
                {
                    if (ms != null)
                    {
                        //复制一份
                        using (Bitmap tmp = new Bitmap(ms))
                        {
                            bi = new Bitmap(tmp);
                        }
                        FileHelper.SafetySaveFile(ms, ImgLocalPath, true);
                    }
                }

            }


            return bi;
        }

        public Font TextFont = new Font("宋体", 40, FontStyle.Regular, GraphicsUnit.Pixel);
        public Color TextColor = Color.Black;
        public Color BackgroundColor = Color.White;



        private List<TextType> _textTypeList;
        /// <summary>
        /// Created on first read, so it never returns null.
        /// </summary>
        public List<TextType> TextTypeList
        {
            get
            {
                if (this._textTypeList == null)
                {
                    this._textTypeList = new List<TextType>();
                }
                return this._textTypeList;
            }


        }
        public LatexData()
            : base()
        {
        }

        /// <summary>
        /// Braces are handled in two steps. \left\{ and \right\} are first reduced to bare braces,
        /// then every bare brace is expanded. So "\left\{x\right\}" and "\{x\}" both end up as
        /// "\left\{x\right\}", with no doubling.
        /// </summary>
        private string AdjustOriginVal()
        {
            string retstr = this.originval;
            retstr = retstr.Replace(@"\dfrac", @"\frac");
            retstr = retstr.Replace(@"\left\{", @"\{");
            retstr = retstr.Replace(@"\right\}", @"\}");

            retstr = retstr.Replace(@"\{", @"\left\{");
            retstr = retstr.Replace(@"\}", @"\right\}");

            retstr = retstr.Replace(@"\mathrel", @" ");

            retstr = retstr.Replace('\u00A0' + "^", "^");

            // This check keeps \rmoustache from being rewritten, since it begins with \rm. When it
            // is present, no \rm in the text is replaced.
            if (!retstr.Contains(@"\rmoustache"))
            {
                retstr = retstr.Replace(@"\rm", @"\mathbi");
            }

            retstr = retstr.Replace(@"\lg ", @"lg");
            return retstr;
        }


        public void Dispose()
        {
            if (bi != null)
            {
                bi.Dispose();
            }
        }
    }
}
