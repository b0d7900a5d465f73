/*
 * Shows a panel of shape icons in two columns, with a separator line after each pair, and reports
 * which shape the user clicks. The constructor stores a ChartStyle in each icon's Tag and gives
 * each icon a balloon tooltip from that style's description. Every icon's Click goes to one
 * handler, which reads the Tag back and raises ChartStyleSelectedCallBack.
 */
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Properties;
using BralaRio.UtilityHelper;

namespace BralaRio.View
{
	public class ChartToolBar : GuiMain
	{
		public delegate void ChartStyleSelectedHandle(ChartStyle cs);

		/// <summary>
		/// Owns the tooltips created in the constructor, so Dispose releases them too.
		/// </summary>
		private IContainer components;

		private FlowLayoutPanel flp_ChartTool;

		private SkinLine skinLine1;

		private PictureBox btnLine;

		private PictureBox btnDashed;

		private PictureBox btnRect;

		private PictureBox btnRound;

		private SkinLine skinLine6;

		private PictureBox btnRegularTriangle;

		private PictureBox btnRaTriangle;

		private SkinLine skinLine2;

		private PictureBox btnCoodinate;

		private PictureBox btnSemiCircle;

		private SkinLine skinLine4;

		private PictureBox btnParallelogram;

		private PictureBox btnDiamond;

		private SkinLine skinLine3;

		private PictureBox btnDYTX;

		private PictureBox btnZJTX;

		private SkinLine skinLine5;

		private ToolTip tsChartBtn;

		public event ChartToolBar.ChartStyleSelectedHandle ChartStyleSelectedCallBack;

		public ChartToolBar()
		{
			this.InitializeComponent();
			// Tags must be set before the loop below, which reads them to choose each tooltip's
			// text.
			this.btnLine.Tag = ChartStyle.Line;
			this.btnDashed.Tag = ChartStyle.Dashed;
			this.btnDiamond.Tag = ChartStyle.Diamond;
			this.btnCoodinate.Tag = ChartStyle.Coodinate;
			this.btnDYTX.Tag = ChartStyle.DYTX;
			this.btnParallelogram.Tag = ChartStyle.Parallelogram;
			this.btnRaTriangle.Tag = ChartStyle.RaTriangle;
			this.btnRect.Tag = ChartStyle.Rect;
			this.btnRegularTriangle.Tag = ChartStyle.RegularTriangle;
			this.btnRound.Tag = ChartStyle.Round;
			this.btnSemiCircle.Tag = ChartStyle.SemiCircle;
			this.btnZJTX.Tag = ChartStyle.ZJTX;
			foreach (Control control in this.flp_ChartTool.Controls)
			{
				// The exact type check skips the SkinLine separators.
				if (control.GetType() == typeof(PictureBox))
				{
					PictureBox pictureBox = (PictureBox)control;
					// A PictureBox without a Tag ends the whole loop, so boxes after it in flow
					// order get no tooltip.
					if (pictureBox.Tag == null)
					{
						break;
					}
					ChartStyle tag = (ChartStyle)pictureBox.Tag;
					ToolTip toolTip = new ToolTip(this.components);
					toolTip.IsBalloon = true;
					toolTip.SetToolTip(pictureBox, EnumHelper.GetDescription(tag, true));
				}
			}
		}

		private void btnChart_Click(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (pictureBox.Tag == null)
			{
				return;
			}
			ChartStyle cs = (ChartStyle)pictureBox.Tag;
			// With no subscribers, a click does nothing.
			if (this.ChartStyleSelectedCallBack != null)
			{
				this.ChartStyleSelectedCallBack(cs);
			}
		}

		private void btnLine_MouseEnter(object sender, EventArgs e)
		{
		}

		private void btnLine_MouseLeave(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of Controls.Add sets the flow order. Each 26-pixel icon with 3-pixel margins
		/// takes 32 pixels, so two fit in the 66-pixel panel. Each 60-pixel separator fills a row
		/// of its own.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.flp_ChartTool = new FlowLayoutPanel();
			this.btnLine = new PictureBox();
			this.btnDashed = new PictureBox();
			this.skinLine1 = new SkinLine();
			this.btnRect = new PictureBox();
			this.btnRound = new PictureBox();
			this.skinLine6 = new SkinLine();
			this.btnRegularTriangle = new PictureBox();
			this.btnRaTriangle = new PictureBox();
			this.skinLine2 = new SkinLine();
			this.btnCoodinate = new PictureBox();
			this.btnSemiCircle = new PictureBox();
			this.skinLine4 = new SkinLine();
			this.btnParallelogram = new PictureBox();
			this.btnDiamond = new PictureBox();
			this.skinLine3 = new SkinLine();
			this.btnDYTX = new PictureBox();
			this.btnZJTX = new PictureBox();
			this.skinLine5 = new SkinLine();
			this.tsChartBtn = new ToolTip(this.components);
			this.flp_ChartTool.SuspendLayout();
			((ISupportInitialize)this.btnLine).BeginInit();
			((ISupportInitialize)this.btnDashed).BeginInit();
			((ISupportInitialize)this.btnRect).BeginInit();
			((ISupportInitialize)this.btnRound).BeginInit();
			((ISupportInitialize)this.btnRegularTriangle).BeginInit();
			((ISupportInitialize)this.btnRaTriangle).BeginInit();
			((ISupportInitialize)this.btnCoodinate).BeginInit();
			((ISupportInitialize)this.btnSemiCircle).BeginInit();
			((ISupportInitialize)this.btnParallelogram).BeginInit();
			((ISupportInitialize)this.btnDiamond).BeginInit();
			((ISupportInitialize)this.btnDYTX).BeginInit();
			((ISupportInitialize)this.btnZJTX).BeginInit();
			base.SuspendLayout();
			this.flp_ChartTool.BackColor = Color.White;
			this.flp_ChartTool.BackgroundImageLayout = ImageLayout.Stretch;
			this.flp_ChartTool.Controls.Add(this.btnLine);
			this.flp_ChartTool.Controls.Add(this.btnDashed);
			this.flp_ChartTool.Controls.Add(this.skinLine1);
			this.flp_ChartTool.Controls.Add(this.btnRect);
			this.flp_ChartTool.Controls.Add(this.btnRound);
			this.flp_ChartTool.Controls.Add(this.skinLine6);
			this.flp_ChartTool.Controls.Add(this.btnRegularTriangle);
			this.flp_ChartTool.Controls.Add(this.btnRaTriangle);
			this.flp_ChartTool.Controls.Add(this.skinLine2);
			this.flp_ChartTool.Controls.Add(this.btnCoodinate);
			this.flp_ChartTool.Controls.Add(this.btnSemiCircle);
			this.flp_ChartTool.Controls.Add(this.skinLine4);
			this.flp_ChartTool.Controls.Add(this.btnParallelogram);
			this.flp_ChartTool.Controls.Add(this.btnDiamond);
			this.flp_ChartTool.Controls.Add(this.skinLine3);
			this.flp_ChartTool.Controls.Add(this.btnDYTX);
			this.flp_ChartTool.Controls.Add(this.btnZJTX);
			this.flp_ChartTool.Controls.Add(this.skinLine5);
			this.flp_ChartTool.Dock = DockStyle.Fill;
			this.flp_ChartTool.ForeColor = Color.FromArgb(242, 242, 242);
			this.flp_ChartTool.Location = new Point(0, 0);
			this.flp_ChartTool.Name = "flp_ChartTool";
			this.flp_ChartTool.Size = new Size(66, 245);
			this.flp_ChartTool.TabIndex = 1;
			this.btnLine.Image = Resources.connectclass_icon_line;
			this.btnLine.Location = new Point(3, 3);
			this.btnLine.Name = "btnLine";
			this.btnLine.Size = new Size(26, 26);
			this.btnLine.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnLine.TabIndex = 28;
			this.btnLine.TabStop = false;
			this.btnLine.Click += new EventHandler(this.btnChart_Click);
			this.btnLine.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnLine.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnDashed.Image = Resources.connectclass_icon_xx;
			this.btnDashed.Location = new Point(35, 3);
			this.btnDashed.Name = "btnDashed";
			this.btnDashed.Size = new Size(26, 26);
			this.btnDashed.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnDashed.TabIndex = 29;
			this.btnDashed.TabStop = false;
			this.btnDashed.Click += new EventHandler(this.btnChart_Click);
			this.btnDashed.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnDashed.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine1.BackColor = Color.Transparent;
			this.skinLine1.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine1.LineHeight = 1;
			this.skinLine1.Location = new Point(3, 35);
			this.skinLine1.Name = "skinLine1";
			this.skinLine1.Size = new Size(60, 2);
			this.skinLine1.TabIndex = 13;
			this.skinLine1.Text = "skinLine1";
			this.btnRect.Image = Resources.connectclass_icon_zfx;
			this.btnRect.Location = new Point(3, 43);
			this.btnRect.Name = "btnRect";
			this.btnRect.Size = new Size(26, 26);
			this.btnRect.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnRect.TabIndex = 31;
			this.btnRect.TabStop = false;
			this.btnRect.Click += new EventHandler(this.btnChart_Click);
			this.btnRect.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnRect.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnRound.Image = Resources.connectclass_icon_yx;
			this.btnRound.Location = new Point(35, 43);
			this.btnRound.Name = "btnRound";
			this.btnRound.Size = new Size(26, 26);
			this.btnRound.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnRound.TabIndex = 32;
			this.btnRound.TabStop = false;
			this.btnRound.Click += new EventHandler(this.btnChart_Click);
			this.btnRound.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnRound.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine6.BackColor = Color.Transparent;
			this.skinLine6.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine6.LineHeight = 1;
			this.skinLine6.Location = new Point(3, 75);
			this.skinLine6.Name = "skinLine6";
			this.skinLine6.Size = new Size(60, 2);
			this.skinLine6.TabIndex = 30;
			this.skinLine6.Text = "skinLine6";
			this.btnRegularTriangle.Image = Resources.connectclass_icon_dbsj;
			this.btnRegularTriangle.Location = new Point(3, 83);
			this.btnRegularTriangle.Name = "btnRegularTriangle";
			this.btnRegularTriangle.Size = new Size(26, 26);
			this.btnRegularTriangle.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnRegularTriangle.TabIndex = 34;
			this.btnRegularTriangle.TabStop = false;
			this.btnRegularTriangle.Click += new EventHandler(this.btnChart_Click);
			this.btnRegularTriangle.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnRegularTriangle.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnRaTriangle.Image = Resources.connectclass_icon_zjsj;
			this.btnRaTriangle.Location = new Point(35, 83);
			this.btnRaTriangle.Name = "btnRaTriangle";
			this.btnRaTriangle.Size = new Size(26, 26);
			this.btnRaTriangle.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnRaTriangle.TabIndex = 35;
			this.btnRaTriangle.TabStop = false;
			this.btnRaTriangle.Click += new EventHandler(this.btnChart_Click);
			this.btnRaTriangle.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnRaTriangle.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine2.BackColor = Color.Transparent;
			this.skinLine2.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine2.LineHeight = 1;
			this.skinLine2.Location = new Point(3, 115);
			this.skinLine2.Name = "skinLine2";
			this.skinLine2.Size = new Size(60, 2);
			this.skinLine2.TabIndex = 33;
			this.skinLine2.Text = "skinLine2";
			this.btnCoodinate.Image = Resources.connectclass_icon_zjzbx;
			this.btnCoodinate.Location = new Point(3, 123);
			this.btnCoodinate.Name = "btnCoodinate";
			this.btnCoodinate.Size = new Size(26, 26);
			this.btnCoodinate.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnCoodinate.TabIndex = 37;
			this.btnCoodinate.TabStop = false;
			this.btnCoodinate.Click += new EventHandler(this.btnChart_Click);
			this.btnCoodinate.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnCoodinate.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnSemiCircle.Image = Resources.connectclass_icon_by;
			this.btnSemiCircle.Location = new Point(35, 123);
			this.btnSemiCircle.Name = "btnSemiCircle";
			this.btnSemiCircle.Size = new Size(26, 26);
			this.btnSemiCircle.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnSemiCircle.TabIndex = 38;
			this.btnSemiCircle.TabStop = false;
			this.btnSemiCircle.Click += new EventHandler(this.btnChart_Click);
			this.btnSemiCircle.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnSemiCircle.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine4.BackColor = Color.Transparent;
			this.skinLine4.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine4.LineHeight = 1;
			this.skinLine4.Location = new Point(3, 155);
			this.skinLine4.Name = "skinLine4";
			this.skinLine4.Size = new Size(60, 2);
			this.skinLine4.TabIndex = 36;
			this.skinLine4.Text = "skinLine4";
			this.btnParallelogram.Image = Resources.connectclass_icon_px;
			this.btnParallelogram.Location = new Point(3, 163);
			this.btnParallelogram.Name = "btnParallelogram";
			this.btnParallelogram.Size = new Size(26, 26);
			this.btnParallelogram.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnParallelogram.TabIndex = 40;
			this.btnParallelogram.TabStop = false;
			this.btnParallelogram.Click += new EventHandler(this.btnChart_Click);
			this.btnParallelogram.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnParallelogram.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnDiamond.Image = Resources.connectclass_icon_lx;
			this.btnDiamond.Location = new Point(35, 163);
			this.btnDiamond.Name = "btnDiamond";
			this.btnDiamond.Size = new Size(26, 26);
			this.btnDiamond.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnDiamond.TabIndex = 41;
			this.btnDiamond.TabStop = false;
			this.btnDiamond.Click += new EventHandler(this.btnChart_Click);
			this.btnDiamond.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnDiamond.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine3.BackColor = Color.Transparent;
			this.skinLine3.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine3.LineHeight = 1;
			this.skinLine3.Location = new Point(3, 195);
			this.skinLine3.Name = "skinLine3";
			this.skinLine3.Size = new Size(60, 2);
			this.skinLine3.TabIndex = 39;
			this.skinLine3.Text = "skinLine3";
			this.btnDYTX.Image = Resources.connectclass_icon_dbtx;
			this.btnDYTX.Location = new Point(3, 203);
			this.btnDYTX.Name = "btnDYTX";
			this.btnDYTX.Size = new Size(26, 26);
			this.btnDYTX.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnDYTX.TabIndex = 43;
			this.btnDYTX.TabStop = false;
			this.btnDYTX.Click += new EventHandler(this.btnChart_Click);
			this.btnDYTX.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnDYTX.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.btnZJTX.Image = Resources.connectclass_icon_zjtx;
			this.btnZJTX.Location = new Point(35, 203);
			this.btnZJTX.Name = "btnZJTX";
			this.btnZJTX.Size = new Size(26, 26);
			this.btnZJTX.SizeMode = PictureBoxSizeMode.CenterImage;
			this.btnZJTX.TabIndex = 44;
			this.btnZJTX.TabStop = false;
			this.btnZJTX.Click += new EventHandler(this.btnChart_Click);
			this.btnZJTX.MouseEnter += new EventHandler(this.btnLine_MouseEnter);
			this.btnZJTX.MouseLeave += new EventHandler(this.btnLine_MouseLeave);
			this.skinLine5.BackColor = Color.Transparent;
			this.skinLine5.LineColor = Color.FromArgb(242, 242, 242);
			this.skinLine5.LineHeight = 1;
			this.skinLine5.Location = new Point(3, 235);
			this.skinLine5.Name = "skinLine5";
			this.skinLine5.Size = new Size(60, 2);
			this.skinLine5.TabIndex = 42;
			this.skinLine5.Text = "skinLine5";
			this.tsChartBtn.BackColor = Color.White;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(66, 245);
			base.Controls.Add(this.flp_ChartTool);
			base.Name = "ChartToolBar";
			this.flp_ChartTool.ResumeLayout(false);
			((ISupportInitialize)this.btnLine).EndInit();
			((ISupportInitialize)this.btnDashed).EndInit();
			((ISupportInitialize)this.btnRect).EndInit();
			((ISupportInitialize)this.btnRound).EndInit();
			((ISupportInitialize)this.btnRegularTriangle).EndInit();
			((ISupportInitialize)this.btnRaTriangle).EndInit();
			((ISupportInitialize)this.btnCoodinate).EndInit();
			((ISupportInitialize)this.btnSemiCircle).EndInit();
			((ISupportInitialize)this.btnParallelogram).EndInit();
			((ISupportInitialize)this.btnDiamond).EndInit();
			((ISupportInitialize)this.btnDYTX).EndInit();
			((ISupportInitialize)this.btnZJTX).EndInit();
			base.ResumeLayout(false);
		}
	}
}
