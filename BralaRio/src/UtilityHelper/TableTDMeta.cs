/*
 * Parses an HTML table into a grid of cell slots, then lays out and draws the table. GetTdMetaList
 * runs in the constructor and turns each row and cell into TableTDMeta entries. It adds
 * placeholder slots that share a cell's metaId for every extra row and column the cell spans.
 * CalculateEachLatexDataSize must run first to set column boundaries and cell widths.
 * UpdateTablePaintRect then sizes the rows, adds extra height for row-spanning cells and moves
 * each cell's content to its final position, returning the items to draw. DrawBoderLine uses the
 * boundaries from both steps and the shared metaIds to leave out lines inside merged cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace BralaRio.UtilityHelper
{
    public class TableTDMeta
    {
        /// <summary>
        /// Shared by a cell and all of its span placeholders; layout and drawing treat adjacent
        /// slots with the same id as one merged cell.
        /// </summary>
        public string metaId;
        public int RowspanNum = 1;
        public int ColSpanNum = 1;

        /// <summary>
        /// Starts as (-1, -1, 1, 1) until layout sets it. For a content cell it holds the content
        /// area, and Height first holds the measured content height.
        /// </summary>
        public RectangleF region;
        /// <summary>
        /// Row key, plus position within that row's slot list; that position counts placeholders
        /// added by spans from rows above.
        /// </summary>
        public int startRowIndex;
        public int startColIndex;
        public bool isRowSpan = false;
        public bool isColSpan = false;
        public string originval = "";
        /// <summary>
        /// Parsed cell content; null for placeholders, which layout skips.
        /// </summary>
        public List<LatexData> latexDataList;

        public TableTDMeta()
        {
            this.region = new RectangleF(-1, -1, 1, 1);
        }
    }

    public class TableLatexData : LatexData
    {
        public List<float> mColumnXValList;//描绘数据的列的起始X值的坐标点，包括最后收尾的2个坐标点，用于描绘表格边框
        public List<float> mRowYValList;//描绘数据的行的起始Y值的坐标点，包括最后收尾的2个坐标点，用于描绘表格边框

        /// <summary>
        /// Maps a row index to that row's slots in append order; rows may have different lengths.
        /// </summary>
        private Dictionary<int, List<TableTDMeta>> mTdMetaDic;

        public TableLatexData(string oristr)
            : base()
        {
            this.originval = oristr;
            this.mColumnXValList = new List<float>();
            this.mRowYValList = new List<float>();
            this.mTdMetaDic = this.GetTdMetaList();
        }

        /// <summary>
        /// Rows and cells are matched non-greedily, each up to the first closing tag. &lt;th&gt;
        /// cells are renamed to &lt;td&gt; first so they take the same path.
        /// </summary>
        private Dictionary<int, List<TableTDMeta>> GetTdMetaList()
        {
            Dictionary<int, List<TableTDMeta>> dic = new Dictionary<int, List<TableTDMeta>>();//行列表，每行元素长度不一定相等，主要是有rowspan和colspan标签
            string rtstr = @"<tr([\s\S]*?)<\/tr>";
            string rdstr = @"<td([\s\S]*?)<\/td>";
            MatchCollection mac = Regex.Matches(this.originval, rtstr, RegexOptions.IgnoreCase);
            for (int i = 0; i < mac.Count; i++)
            {
                Match mitem = mac[i];
                string tableRowHtml = mitem.Value;
                tableRowHtml = Regex.Replace(tableRowHtml, @"<th(?=[\s>])", "<td", RegexOptions.IgnoreCase);
                tableRowHtml = Regex.Replace(tableRowHtml, @"</th>", "</td>", RegexOptions.IgnoreCase);
                if (!dic.ContainsKey(i))
                {
                    dic.Add(i, new List<TableTDMeta>());
                }
                MatchCollection macc = Regex.Matches(tableRowHtml, rdstr, RegexOptions.IgnoreCase);
                for (int ii = 0; ii < macc.Count; ii++)
                {
                    Match nn = macc[ii];
                    string tdvalstr = nn.Value;
                    int firindex = tdvalstr.IndexOf(">");
                    int endindex = tdvalstr.IndexOf(@"</td>", StringComparison.OrdinalIgnoreCase);
                    // Inner HTML between the first '>' and "</td>".
                    string centerstr = tdvalstr.Substring(firindex + 1, endindex - firindex - 1);

                    TableTDMeta metadata = new TableTDMeta();
                    string replacedstr = tdvalstr;
                    // The spans are read from a copy in which the cell content is replaced by
                    // "text", so the content itself never reaches the attribute lookup.
                    if (centerstr != "")
                    {
                        replacedstr = tdvalstr.Substring(0, firindex + 1) + "text" + tdvalstr.Substring(endindex);
                    }
                    string rowspanstr = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(replacedstr, "td", "rowspan");
                    string colspanstr = HtmlLabelMatchHelper.GetHtmlLabelPropertyContent(replacedstr, "td", "colspan");
                    // A span value above 1 sets the matching span flag.
                    metadata.RowspanNum = StringUtility.ToInt32Default(rowspanstr, 1);
                    if (metadata.RowspanNum > 1)
                    {
                        metadata.isRowSpan = true;
                    }
                    metadata.ColSpanNum = StringUtility.ToInt32Default(colspanstr, 1);
                    if (metadata.ColSpanNum > 1)
                    {
                        metadata.isColSpan = true;
                    }
                    metadata.originval = centerstr;
                    metadata.latexDataList = LatexBll.GetLatexDataList(centerstr, LatexBll.textFont);
                    metadata.metaId = Guid.NewGuid().ToString();
                    dic[i].Add(metadata);

                    metadata.startRowIndex = i;
                    // Taken after the add, so placeholders already appended to this row by
                    // rowspans above shift the column index.
                    metadata.startColIndex = dic[i].Count - 1;
                    List<TableTDMeta> supParent = new List<TableTDMeta>();
                    // Each extra spanned row gets a placeholder at the end of that row's list,
                    // carrying the cell's colspan. Because rows are parsed in order, the
                    // placeholder lands before that lower row's own cells.
                    for (int j = 1; j < metadata.RowspanNum; j++)
                    {
                        var newmd = new TableTDMeta();
                        newmd.metaId = metadata.metaId;
                        newmd.originval = "";
                        newmd.RowspanNum = 1;
                        newmd.ColSpanNum = metadata.ColSpanNum;
                        newmd.startRowIndex = i + j;
                        supParent.Add(newmd);
                        if (!dic.ContainsKey(newmd.startRowIndex))
                        {
                            dic.Add(newmd.startRowIndex, new List<TableTDMeta>());
                        }
                        dic[newmd.startRowIndex].Add(newmd);
                        newmd.startColIndex = dic[newmd.startRowIndex].Count - 1;
                    }
                    //上级节点处理，如果孩子节点有colspan行为的话，那么父级节点里面也要加同样多的元素
                    supParent.Add(metadata);
                    // Each of these slots then gets ColSpanNum - 1 more placeholders in its own
                    // row. For example, rowspan=2 colspan=2 in row 0 gives row 0 the cell plus one
                    // placeholder and row 1 two placeholders, all with the same metaId.
                    for (int ij = 0; ij < supParent.Count; ij++)
                    {
                        TableTDMeta parentmeta = supParent[ij];
                        for (int _i = 1; _i < parentmeta.ColSpanNum; _i++)
                        {
                            var _newmd = new TableTDMeta();
                            _newmd.metaId = parentmeta.metaId;
                            _newmd.originval = "";
                            _newmd.RowspanNum = 1;
                            _newmd.ColSpanNum = 1;
                            _newmd.startRowIndex = parentmeta.startRowIndex;
                            if (!dic.ContainsKey(_newmd.startRowIndex))
                            {
                                dic.Add(_newmd.startRowIndex, new List<TableTDMeta>());
                            }
                            dic[_newmd.startRowIndex].Add(_newmd);
                            _newmd.startColIndex = dic[_newmd.startRowIndex].Count - 1;
                        }
                    }

                }

            }
            return dic;
        }



        /// <summary>
        /// Sets the horizontal layout: column boundaries, cell widths and X positions, then lays
        /// out each cell's content to that width. Must run before UpdateTablePaintRect, which reads
        /// region.X and region.Width.
        /// </summary>
        public void CalculateEachLatexDataSize(float offsetx, float tablewidth)
        {
            this.paintX = offsetx;

            this.OriginalWid = tablewidth;
            this.paintWid = tablewidth;

            if (mColumnXValList == null)
            {
                mColumnXValList = new List<float>();
            }
            // The longest row's slot count, placeholders included, is taken as the column count.
            int maxlen = 0;
            foreach (List<TableTDMeta> rowlt in this.mTdMetaDic.Values)
            {
                if (rowlt.Count > maxlen)
                {
                    maxlen = rowlt.Count;
                }
            }
            // Boundaries are rebuilt only when their count does not match the column count, so
            // existing boundaries of the right count are kept. Example: width 600 at offset 20
            // with 3 columns gives 20, 220, 420 and 620.
            if (mColumnXValList.Count != maxlen + 1)//计算初始数据
            {
                mColumnXValList.Clear();
                mColumnXValList.Add(this.paintX);
                float colwid = this.paintWid / maxlen;
                for (int i = 0; i < maxlen; i++)
                {
                    mColumnXValList.Add((colwid * (i + 1)) + this.paintX);
                }
            }

            foreach (int key in this.mTdMetaDic.Keys)
            {
                List<TableTDMeta> rowlt = this.mTdMetaDic[key];
                for (int i = 0; i < rowlt.Count; i++)
                {
                    TableTDMeta tmdata = rowlt[i];
                    if (tmdata.latexDataList == null || tmdata.latexDataList.Count == 0)
                    {
                        continue;
                    }
                    tmdata.region.Width = mColumnXValList[i + 1] - mColumnXValList[i];
                    // This height is only an estimate; UpdateTablePaintRect replaces it with the
                    // measured height.
                    tmdata.region.Height = LatexBll.textFont.Size * 1.8f + 2 * LatexBll.yPaddingWithImgThr;
                    tmdata.region.X = mColumnXValList[i] + LatexBll.xPaddingWithImgThr;
                    // In a column narrower than ten paddings, the left inset shrinks to a tenth of
                    // the padding.
                    if (tmdata.region.Width < 10 * LatexBll.xPaddingWithImgThr)
                    {
                        tmdata.region.X = mColumnXValList[i] + LatexBll.xPaddingWithImgThr / 10;
                    }
                    tmdata.region.Y = 0;
                    //以下代码给合并列的数据累加宽度
                    if (tmdata.isColSpan)
                    {
                        // A spanning cell absorbs the widths of the following slots that share its
                        // metaId; the scan stops at the first different id.
                        for (int ii = i + 1; ii < rowlt.Count; ii++)
                        {
                            TableTDMeta ntdata = rowlt[ii];
                            if (ntdata.metaId != tmdata.metaId)//不是合并的，合并结束
                            {
                                break;
                            }
                            tmdata.region.Width = tmdata.region.Width + (mColumnXValList[ii + 1] - mColumnXValList[ii]);
                        }
                    }

                    LatexBll.CalculateEachLatexDataSize(tmdata.latexDataList, tmdata.region.Width);

                }
            }

        }

        //这一步可以计算出表格的大空间大小，以及每个区域的实际高度信息
        public List<LatexData> UpdateTablePaintRect(RectangleF paintrect)
        {
            // Vertical layout runs in three passes: measure each cell, settle the row heights,
            // then move content into its row. Only paintrect's Y is used.
            this.paintY = paintrect.Y;
            List<LatexData> drawlist = new List<LatexData>();


            Dictionary<int, float> yheighdic = new Dictionary<int, float>();
            //第一步是计算等高行假定高度
            foreach (int key in this.mTdMetaDic.Keys)
            {
                List<TableTDMeta> rowlt = this.mTdMetaDic[key]; float maxlineheig = 0;
                for (int i = 0; i < rowlt.Count; i++)
                {
                    TableTDMeta tmdata = rowlt[i];
                    if (tmdata.latexDataList == null || tmdata.latexDataList.Count == 0)
                    {
                        continue;
                    }
                    // Layout starts at y 0, so content positions stay relative to the cell top
                    // until the final pass.
                    float cheight = 10;
                    LatexBll.CalculatePaintValDetails(tmdata.latexDataList, tmdata.region.X, 0, ref cheight, (int)tmdata.region.Width);
                    if (!tmdata.isRowSpan && cheight > maxlineheig)//rowspan的行暂时不考虑计算，后面进行额外计算
                    {
                        maxlineheig = cheight;
                    }
                    // Rowspan cells keep their own measured height here for AdjustHeightDic.
                    tmdata.region.Height = cheight;
                }
                // A row that holds only placeholders or rowspan cells gets just the two paddings.
                if (!yheighdic.ContainsKey(key))
                {
                    //内填充在此处体现，加的是一上一下2个内填充值
                    yheighdic.Add(key, maxlineheig + 2 * LatexBll.yPaddingWithImgThr);
                }
            }
            //处理rowspan高度问题
            this.AdjustHeightDic(0, 0, ref yheighdic);
            //根据计算出来的高度初始化行终点坐标
            this.mRowYValList.Clear();
            // Row boundaries accumulate from paintY; for example, paintY 100 with rows of 30 and
            // 40 gives 100, 130 and 170. The loop stops at the first missing row key.
            this.mRowYValList.Add(this.paintY);
            this.paintHeight = 0;
            for (int i = 0; yheighdic.ContainsKey(i); i++)
            {
                this.mRowYValList.Add(yheighdic[i] + this.mRowYValList[this.mRowYValList.Count - 1]);
                this.paintHeight += yheighdic[i];
            }
            this.paintHeight = this.paintHeight + LatexBll.yPaddingWithImgThr; //外填充，还要加一个下填充
            //根据高宽信息描绘并且生成描绘坐标
            foreach (int key in this.mTdMetaDic.Keys)
            {
                try
                {
                    List<TableTDMeta> rowlt = this.mTdMetaDic[key];
                    rowlt.ForEach(delegate (TableTDMeta tmdata)
                    {
                        if (tmdata.latexDataList != null && tmdata.latexDataList.Count > 0)
                        {
                            // Each content cell starts at the top boundary of its first row.
                            tmdata.region.Y = this.mRowYValList[tmdata.startRowIndex];
                            tmdata.latexDataList.ForEach(delegate (LatexData ld)
                            {
                                // Shifts the content from cell-relative to table position, below
                                // the top padding.
                                ld.paintY = ld.paintY + tmdata.region.Y + LatexBll.yPaddingWithImgThr;
                                drawlist.Add(ld);

                            });
                        }
                    });
                }
                catch (Exception ex)
                {
                    // A failure in one row is written to the console, and the other rows are still
                    // added.
                    Console.WriteLine(ex.Message, ex);
                }
            }
            return drawlist;
        }

        /// <summary>
        /// Raises the rows under any rowspan cell whose measured height exceeds the summed height
        /// of its rows; startcol applies to every row scanned. Only the original cell has isRowSpan
        /// set, not its placeholders. Example: height 100 over rows of 30 and 40 leaves a deficit
        /// of 30, so each row gains 30 / 2 + 10 = 25, giving 55 and 65. Rows are visited in order,
        /// so later cells see heights that were already raised.
        /// </summary>
        private void AdjustHeightDic(int startrow, int startcol, ref Dictionary<int, float> heighdic)
        {
            if (!this.mTdMetaDic.ContainsKey(startrow))
            {
                return;
            }
            if (startcol >= this.mTdMetaDic[startrow].Count)
            {
                return;
            }
            for (int i = startrow; this.mTdMetaDic.ContainsKey(i); i++)
            {
                List<TableTDMeta> rowlt = this.mTdMetaDic[i];
                for (int j = startcol; j < rowlt.Count; j++)
                {
                    TableTDMeta tmdata = rowlt[j];
                    if (tmdata.isRowSpan)
                    {
                        float tmpHeitotal = 0;
                        for (int k = tmdata.startRowIndex; k < tmdata.startRowIndex + tmdata.RowspanNum; k++)
                        {
                            if (heighdic.ContainsKey(k))
                            {
                                tmpHeitotal = tmpHeitotal + heighdic[k];
                            }
                        }
                        if (tmpHeitotal < tmdata.region.Height)
                        {
                            float avheight = (tmdata.region.Height - tmpHeitotal) / tmdata.RowspanNum + 10;
                            for (int k = tmdata.startRowIndex; k < tmdata.startRowIndex + tmdata.RowspanNum; k++)
                            {
                                if (heighdic.ContainsKey(k))
                                {
                                    heighdic[k] = heighdic[k] + avheight;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Draws the outer frame in full and the interior lines piece by piece. Returns early
        /// unless both layout methods have produced at least two boundaries each.
        /// </summary>
        public void DrawBoderLine(System.Drawing.Graphics g, System.Drawing.Pen pen)
        {
            if (this.mColumnXValList.Count <= 1 || this.mRowYValList.Count <= 1)
            {
                return;
            }
            for (int i = 0; i < this.mRowYValList.Count; i++)
            {
                if (i == 0 || i == this.mRowYValList.Count - 1)
                {
                    g.DrawLine(pen, new PointF(mColumnXValList[0], mRowYValList[i]), new PointF(mColumnXValList[mColumnXValList.Count - 1], mRowYValList[i]));
                }
                else
                {
                    // Walks one interior row boundary column by column. Where the slots above and
                    // below share a metaId, the start point just moves on, so no line crosses a
                    // merged cell.
                    PointF lastpoint = new PointF(mColumnXValList[0], mRowYValList[i]);
                    for (int j = 1; j < this.mColumnXValList.Count; j++)
                    {
                        // A column where either row has no slot draws nothing and leaves the start
                        // point where it is.
                        if (this.mTdMetaDic.ContainsKey(i - 1) && j - 1 < this.mTdMetaDic[i - 1].Count
                            && this.mTdMetaDic.ContainsKey(i) && j - 1 < this.mTdMetaDic[i].Count)
                        {
                            if (this.mTdMetaDic[i][j - 1].metaId == this.mTdMetaDic[i - 1][j - 1].metaId)
                            {
                                lastpoint = new PointF(mColumnXValList[j], mRowYValList[i]);
                            }//属于合并行
                            else
                            {
                                PointF thispoint = new PointF(mColumnXValList[j], mRowYValList[i]);
                                g.DrawLine(pen, lastpoint, thispoint);
                                lastpoint = thispoint;
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < this.mColumnXValList.Count; i++)
            {
                if (i == 0 || i == this.mColumnXValList.Count - 1)
                {
                    g.DrawLine(pen, new PointF(mColumnXValList[i], mRowYValList[0]), new PointF(mColumnXValList[i], mRowYValList[mRowYValList.Count - 1]));
                }
                else
                {
                    // Vertical boundaries work the same way: a row's segment is left out when the
                    // slots on both sides of the boundary share a metaId, as with colspan.
                    PointF lastpoint = new PointF(mColumnXValList[i], mRowYValList[0]);
                    for (int j = 1; j < this.mRowYValList.Count; j++)
                    {
                        // A row without a slot at this column draws nothing.
                        if (this.mTdMetaDic.ContainsKey(j - 1) && i < this.mTdMetaDic[j - 1].Count)
                        {
                            if (this.mTdMetaDic[j - 1][i].metaId == this.mTdMetaDic[j - 1][i - 1].metaId)
                            {
                                lastpoint = new PointF(mColumnXValList[i], mRowYValList[j]);
                            }
                            else
                            {
                                PointF thispoint = new PointF(mColumnXValList[i], mRowYValList[j]);
                                g.DrawLine(pen, lastpoint, thispoint);
                                lastpoint = thispoint;
                            }
                        }
                    }
                }
            }
        }
    }
}
