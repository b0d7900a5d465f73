/*
 * Locates chosen HTML tags in a source string and records, for each tag, the absolute character
 * ranges of its opening tag, closing tag and inner text, along with the text styles the tag
 * implies. GetLabelIndexMetaList scans a range and first recurses into a tag's body. It builds a
 * meta for a tag only once no nested match is left inside it. Each matched tag name is then
 * overwritten with 'Z's of the same length, so indices stay valid and the tag is not found again.
 * An unclosed tag gets an Ignore-only meta that covers just its opening tag. A caller then asks
 * each meta, per character index, whether the index falls in its range and which styles apply.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace BralaRio.UtilityHelper
{
    public class LabelIndexMeta
    {
        /// <summary>
        /// Only the constructor that parses a closed tag sets this to true; the unclosed-tag
        /// constructor leaves it false.
        /// </summary>
        public bool isMatchSuccess = false;
        public string sLabelStr;
        public string sLabelInsightText;

        /// <summary>
        /// Absolute bounds of the inner text, both inclusive; they stay at 0 when the tag has no
        /// inner text or is unclosed.
        /// </summary>
        public int iTextStartIndex = 0;
        public int iTextEndIndex = 0;

        /// <summary>
        /// Absolute bounds of the opening tag, from '&lt;' to '&gt;', both inclusive.
        /// </summary>
        public int iLabelStartBeginIndex = 0;
        public int iLabelStartEndIndex = 0;

        /// <summary>
        /// Absolute bounds of the closing tag; for an unclosed tag both equal iLabelStartEndIndex.
        /// </summary>
        public int iLabelFinishedBeginIndex = 0;
        public int iLabelFinishedEdnIndex = 0;


        /// <summary>
        /// Styles returned for every character of the inner text. The closed-tag constructor always
        /// puts Normal first and then appends one entry for each style it recognises.
        /// </summary>
        public List<TextType> eCharTextTypelist = new List<TextType>();


        public Color TextColor = Color.Black;
        public Color BackgroundColor = Color.FromArgb(246, 254, 255);

        /// <summary>
        /// Builds a meta for an opening tag that has no closing tag. Here labelstr is the whole
        /// opening-tag text, so its length gives the end of the range. With isonlysetignore set,
        /// the only style is Ignore.
        /// </summary>
        public LabelIndexMeta(string labelstr, int startindex, bool isonlysetignore)
        {
            this.sLabelStr = labelstr;
            if (isonlysetignore)
            {
                this.eCharTextTypelist.Add(TextType.Ignore);
            }

            this.iLabelStartBeginIndex = startindex;
            // For "<u>" at startindex 5 the opening tag spans 5 through 7, and the closing range
            // collapses onto 7.
            this.iLabelStartEndIndex = startindex + labelstr.Length - 1;

            this.iLabelFinishedBeginIndex = iLabelStartEndIndex;
            this.iLabelFinishedEdnIndex = iLabelStartEndIndex;

        }

        /// <summary>
        /// Builds a meta for a closed tag. labelstr is the tag name and labelfullstr is the source
        /// text from the opening '&lt;' through the closing tag. startindex is the absolute
        /// position of that '&lt;', and every offset found in labelfullstr is shifted by it.
        /// </summary>
        public LabelIndexMeta(string labelstr, string labelfullstr, int startindex)
        {
            this.eCharTextTypelist.Add(TextType.Normal);

            // The tag name picks one base style; the test is case-insensitive for all three names.
            if (labelstr == "U" || labelstr == "u")
            {
                this.eCharTextTypelist.Add(TextType.UnderLine);
            }
            else if (labelstr.ToUpper() == "STRONG")
            {
                this.eCharTextTypelist.Add(TextType.Bold);
            }
            else if (labelstr.ToUpper() == "P")
            {
                this.eCharTextTypelist.Add(TextType.AddNewLine);
            }


            string itemstylestr = HtmlLabelMatchHelper.GetHtmlLabelProperty(labelfullstr, labelstr, "style");
            if (!string.IsNullOrEmpty(itemstylestr))
            {
                string directionstr = itemstylestr;

                // Each pass reads one "color" followed by a '#' and a 3- or 6-digit hex value. A
                // "color" preceded by '-', as in background-color, sets the background; any other
                // "color" sets the text color.
                while (directionstr.Contains("color"))
                {
                    var colorindex = -1;
                    colorindex = directionstr.IndexOf("color", StringComparison.OrdinalIgnoreCase);

                    // Both searches start at the matched "color", so a '#' or ';' that belongs to
                    // an earlier declaration is not picked up.
                    int pundex = directionstr.IndexOf("#", colorindex);
                    int semidex = directionstr.IndexOf(";", colorindex);
                    // The '#' counts only if it comes before the next ';', so the hex value
                    // belongs to this declaration.
                    if (pundex > colorindex && (semidex < 0 || pundex < semidex))
                    {
                        // The '#' must be followed by three or six hex digits. For "color:#FF0000"
                        // the '#' is at 6 and six digits follow it.
                        int hexlen = 1;
                        while (hexlen < 7 && pundex + hexlen < directionstr.Length && Uri.IsHexDigit(directionstr[pundex + hexlen])) hexlen++;
                        // hexlen includes the '#', so 7 means six digits and 4 means three.
                        // Counting stops at six digits, and any other count skips this
                        // declaration.
                        if (hexlen == 7 || hexlen == 4)
                        {

                            // The colorindex == 0 test keeps the look-behind from reading before
                            // the start of the string.
                            if (colorindex == 0 || directionstr[colorindex - 1] != '-')
                            {
                                this.TextColor = System.Drawing.ColorTranslator.FromHtml(directionstr.Substring(pundex, hexlen));
                                this.eCharTextTypelist.Add(TextType.HasNewColor);
                            }
                            else
                            {
                                this.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(directionstr.Substring(pundex, hexlen));
                                this.eCharTextTypelist.Add(TextType.HasBackgourndColor);
                            }
                        }
                    }
                    // Drops everything through this "color" so the next pass finds the following
                    // one; the loop ends when none is left.
                    directionstr = directionstr.Substring(colorindex + 5);


                }
                // Underline from the style is added whether or not any colour was read.
                if (itemstylestr.Contains("underline"))
                {
                    this.eCharTextTypelist.Add(TextType.UnderLine);
                }
            }



            this.isMatchSuccess = true;
            string endstr = string.Format("</{0}>", labelstr);

            // Offsets here are relative to labelfullstr; if no '>' is found, the opening tag's end
            // falls back to its first character.
            int flashendindex = labelfullstr.IndexOf(">");
            if (flashendindex < 0)
            {
                flashendindex = 0;
            }


            this.iLabelStartBeginIndex = startindex;
            this.iLabelStartEndIndex = startindex + flashendindex;

            // The closing tag is searched for after the opening '>', ignoring case.
            int secondendindex = labelfullstr.IndexOf(endstr, flashendindex, StringComparison.OrdinalIgnoreCase);

            // Example: "<u>ab</u>" at startindex 10 gives an opening tag of 10–12, a closing tag
            // of 15–18 and inner text of 13–14.
            this.iLabelFinishedBeginIndex = startindex + secondendindex;
            this.iLabelFinishedEdnIndex = iLabelFinishedBeginIndex + endstr.Length - 1;

            // A difference of 1 means the closing tag starts right after the opening '>', so there
            // is no inner text and the text bounds stay at 0.
            if (this.iLabelFinishedBeginIndex - this.iLabelStartEndIndex == 1)
            {
                this.sLabelInsightText = "";
                return;
            }

            this.iTextStartIndex = this.iLabelStartEndIndex + 1;
            this.iTextEndIndex = this.iLabelFinishedBeginIndex - 1;

        }

        /// <summary>
        /// True for any index from the opening '&lt;' through the closing '&gt;', both inclusive.
        /// </summary>
        public bool IsInCurrentMetaRange(int i)
        {
            if (i >= this.iLabelStartBeginIndex && i <= this.iLabelFinishedEdnIndex)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Inner text is checked first and returns this meta's own style list instance, not a copy,
        /// so changes made by the caller reach the meta. An index inside either tag gets a new list
        /// holding Ignore; any other index gets a new list holding Normal.
        /// </summary>
        public List<TextType> GetTextTypeBySrcIndex(int i)
        {
            List<TextType> lret = new List<TextType>();
            if (i >= this.iTextStartIndex && i <= this.iTextEndIndex)
            {
                return this.eCharTextTypelist;
            }
            if (i >= this.iLabelStartBeginIndex && i <= this.iLabelStartEndIndex)
            {
                lret.Add(TextType.Ignore);
            }
            else if (i >= this.iLabelFinishedBeginIndex && i <= this.iLabelFinishedEdnIndex)
            {
                lret.Add(TextType.Ignore);
            }
            else
            {
                lret.Add(TextType.Normal);
            }
            return lret;

        }

        /// <summary>
        /// Collects metas for tags named in labelstrlist, between startindex inclusive and endindex
        /// exclusive. srcstr is passed by ref because matched tag names are masked in it during the
        /// scan. The masking keeps the string's length, so endindex and all recorded indices remain
        /// valid.
        /// </summary>
        public static List<LabelIndexMeta> GetLabelIndexMetaList(List<string> labelstrlist, ref string srcstr, int startindex, int endindex)
        {
            List<LabelIndexMeta> lret = new List<LabelIndexMeta>();
            for (int i = startindex; i < endindex; i++)
            {
                if (srcstr[i] == '<')
                {
                    // Because the search starts at i + 1, a found '>' always lies after i; the
                    // check below drops the -1 returned when there is none.
                    int endindexoffirstlabel = srcstr.IndexOf('>', i + 1);
                    if (endindexoffirstlabel >= i)
                    {

                        string flabelstr = srcstr.Substring(i, endindexoffirstlabel - i + 1);

                        string targetitemstr = "";
                        string lowflabelstr = flabelstr.ToLower();
                        foreach (string itemstr in labelstrlist)
                        {
                            // A name matches only when followed by a non-breaking space, a space
                            // or '>'. So "<u>" matches "u" but "<ul>" does not, and the first name
                            // in list order wins.
                            string firstitemdisitem = "<" + itemstr.ToLower() + "\u00A0";
                            string firstitemdisitem2 = "<" + itemstr.ToLower() + " ";
                            string firstitemdisitem3 = "<" + itemstr.ToLower() + ">";
                            if (lowflabelstr.StartsWith(firstitemdisitem) || lowflabelstr.StartsWith(firstitemdisitem2) ||
                                lowflabelstr.StartsWith(firstitemdisitem3))
                            {
                                targetitemstr = itemstr;
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(targetitemstr))
                        {
                            string secondendstr = string.Format("</{0}>", targetitemstr);
                            // Only the first closing tag after the opening tag is used.
                            int labelendindex = srcstr.IndexOf(secondendstr, endindexoffirstlabel + 1, System.StringComparison.OrdinalIgnoreCase);
                            if (labelendindex < endindexoffirstlabel + 1)
                            {

                                //如果没找到尾标签，那么以本坐标为基准开始截取
                                LabelIndexMeta newmeta = new LabelIndexMeta(flabelstr, i, true);
                                lret.Add(newmeta);
                                srcstr = ReplaceLableWithSeveralA(srcstr, targetitemstr, i + 1);//先在原始字符串中干掉这个标签，避免嵌套时搜索不到
                                i = endindexoffirstlabel;//重算坐标

                            }
                            else
                            {
                                // The body is scanned first, and any tag found there is masked in
                                // srcstr before this tag is looked at again.
                                List<LabelIndexMeta> rst = GetLabelIndexMetaList(labelstrlist, ref srcstr, endindexoffirstlabel + 1, labelendindex);
                                if (rst.Count == 0)//如果没有嵌套内容，直接找到尾标签，按全新标签处理，添加新Meta,之所以看嵌套，是为了不打断其它函数识别嵌套标签的过程。
                                {
                                    // Takes the text from the '<' through the end of the closing
                                    // tag, for example all 9 characters of "<u>ab</u>".
                                    string fullstr = srcstr.Substring(i, labelendindex - i + secondendstr.Length);


                                    LabelIndexMeta newmeta = new LabelIndexMeta(targetitemstr, fullstr, i);
                                    lret.Add(newmeta);
                                    //干掉这个标签，避免重复识别
                                    srcstr = ReplaceLableWithSeveralA(srcstr, targetitemstr, i + 1);
                                    // labelendindex + 2 skips past "</", so the closing tag's name
                                    // is masked too.
                                    srcstr = ReplaceLableWithSeveralA(srcstr, targetitemstr, labelendindex + 2);

                                    // Places i on the closing '>', so the loop's increment
                                    // continues after the tag.
                                    i = labelendindex + secondendstr.Length - 1;

                                }
                                else
                                {
                                    // Nested metas enter the result before the meta of the tag
                                    // that encloses them.
                                    lret.AddRange(rst);
                                    //有嵌套标签，不进行列出标记，强制继续回找，直到没有嵌套内容或者到本次标签结尾
                                    i--;
                                }


                            }

                        }
                        else
                        {
                            // Not a listed tag, so the scan skips to its '>'.
                            i = endindexoffirstlabel;
                        }

                    }
                }
            }
            return lret;
        }

        /// <summary>
        /// Replaces targetlblstr.Length characters at startindex with 'Z's and keeps the string's
        /// length. For example, "&lt;u&gt;x&lt;/u&gt;" with "u" and 1 returns
        /// "&lt;Z&gt;x&lt;/u&gt;".
        /// </summary>
        private static string ReplaceLableWithSeveralA(string srcstr, string targetlblstr, int startindex)
        {
            StringBuilder sbf = new StringBuilder();
            for (int i = 0; i < targetlblstr.Length; i++)
            {
                sbf.Append("Z");
            }
            StringBuilder sb = new StringBuilder();
            if (startindex > 0)
            {
                sb.Append(srcstr.Substring(0, startindex));
            }
            sb.Append(sbf.ToString());
            sb.Append(srcstr.Substring(startindex + targetlblstr.Length));

            return sb.ToString();
        }
    }
}
