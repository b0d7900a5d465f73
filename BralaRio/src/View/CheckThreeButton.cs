/*
 * Implements a single-select tab strip of three text labels, each inside its own panel, for
 * knowledge points, examples and exercises. The selected label is drawn in a bold 12 point blue
 * font and the others in a regular 11 point grey one. Hovering lights a label up, and leaving
 * restores it unless it is the selected one. A click selects the label, records checkType and then
 * raises ClickedHander, while SetCheckType and ChangeCheckStyle change the selection without
 * raising it. The two-button style hides the first panel and starts on the example label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.Properties;

namespace BralaRio.View
{
    /// <summary>
    /// 三按钮单选
    /// </summary>
    public class CheckThreeButton : UserControl
    {
        /// <summary>
        /// Styles shared by all three labels; the constructor's InitUi replaces the 9 point fonts
        /// set in the designer with these.
        /// </summary>
        Font normalFont = new Font("微软雅黑", 11, FontStyle.Regular);
        Font selectFont = new Font("微软雅黑", 12, FontStyle.Bold);
        Color normalColor = Color.FromArgb(51, 51, 51);
        Color selectColor = Color.FromArgb(29, 174, 248);
        /// <summary>
        /// Current selection; writing the field directly does not restyle the labels, which
        /// SetCheckType does.
        /// </summary>
        public CheckType checkType = CheckType.KAOFAKNOWLEDGEPOINT;
        public CheckBtnStyle checkBtnStyle = CheckBtnStyle.styleThreeBtn;
        public EventHandler ClickedHander;
        public CheckThreeButton()
        {
            InitializeComponent();
            // Starts in the three-button layout with the knowledge-point label selected.
            InitUi(CheckBtnStyle.styleThreeBtn);
        }

        /// <summary>
        /// Resets the selection to the style's default, knowledge points for three buttons and
        /// examples for two, without raising ClickedHander.
        /// </summary>
        public void ChangeCheckStyle(CheckBtnStyle style)
        {
            InitUi(style);
        }

        public CheckType GetCheckType()
        {
            return checkType;
        }

        public CheckBtnStyle GetCheckStyle()
        {
            return checkBtnStyle;
        }

        /// <summary>
        /// Restyles the labels so that exactly the given type looks selected and stores it, without
        /// raising ClickedHander; a value outside the three handled cases changes nothing.
        /// </summary>
        public void SetCheckType(CheckType type)
        {
            switch (type)
            {
                case CheckType.KAOFAKNOWLEDGEPOINT://切换到考法知识点
                    {
                        lbl_kaofaKnowledgePoint.Font = selectFont;
                        lbl_kaofaKnowledgePoint.ForeColor = selectColor;
                        checkType = CheckType.KAOFAKNOWLEDGEPOINT;

                        lbl_example.Font = normalFont;
                        lbl_example.ForeColor = normalColor;

                        lbl_exercise.Font = normalFont;
                        lbl_exercise.ForeColor = normalColor;
                    }
                    break;
                case CheckType.EXAMPLE://切换到例题
                    {
                        lbl_example.Font = selectFont;
                        lbl_example.ForeColor = selectColor;
                        checkType = CheckType.EXAMPLE;

                        lbl_kaofaKnowledgePoint.Font = normalFont;
                        lbl_kaofaKnowledgePoint.ForeColor = normalColor;

                        lbl_exercise.Font = normalFont;
                        lbl_exercise.ForeColor = normalColor;
                    }
                    break;
                case CheckType.EXERCISE://切换到习题
                    {
                        lbl_exercise.Font = selectFont;
                        lbl_exercise.ForeColor = selectColor;
                        checkType = CheckType.EXERCISE;

                        lbl_kaofaKnowledgePoint.Font = normalFont;
                        lbl_kaofaKnowledgePoint.ForeColor = normalColor;

                        lbl_example.Font = normalFont;
                        lbl_example.ForeColor = normalColor;
                    }
                    break;
                default:
                    break;
            }
        }

        void InitUi(CheckBtnStyle style)
        {
            // Any style other than styleThreeBtn is treated as the two-button layout.
            if (style == CheckBtnStyle.styleThreeBtn)
            {
                this.panel_kaofaKnowledgePoint.Visible = true;
                this.checkBtnStyle = CheckBtnStyle.styleThreeBtn;
                checkType = CheckType.KAOFAKNOWLEDGEPOINT;
                lbl_kaofaKnowledgePoint.Font = selectFont;
                lbl_kaofaKnowledgePoint.ForeColor = selectColor;

                lbl_example.Font = normalFont;
                lbl_example.ForeColor = normalColor;

                lbl_exercise.Font = normalFont;
                lbl_exercise.ForeColor = normalColor;
            }
            else
            {
                // The two right-docked panels keep their widths on the right, and the space the
                // hidden fill panel took is left empty.
                this.panel_kaofaKnowledgePoint.Visible = false;
                this.checkBtnStyle = CheckBtnStyle.styleTwoBtn;
                checkType = CheckType.EXAMPLE;
                lbl_kaofaKnowledgePoint.Font = normalFont;
                lbl_kaofaKnowledgePoint.ForeColor = normalColor;

                lbl_example.Font = selectFont;
                lbl_example.ForeColor = selectColor;

                lbl_exercise.Font = normalFont;
                lbl_exercise.ForeColor = normalColor;
            }
        }

        /// <summary>
        /// Hover highlight only; checkType is untouched, so the leave handler can tell whether to
        /// restore the normal look.
        /// </summary>
        private void ControlMouseEnterEvent(object sender, EventArgs e)
        {
            // A sender that is not one of the three labels matches no branch and nothing changes.
            Label lbl = sender as Label;
            if (lbl == lbl_kaofaKnowledgePoint)
            {
                lbl_kaofaKnowledgePoint.Font = selectFont;
                lbl_kaofaKnowledgePoint.ForeColor = selectColor;
            }
            else if (lbl == lbl_example)
            {
                lbl_example.Font = selectFont;
                lbl_example.ForeColor = selectColor;
            }
            else if (lbl == lbl_exercise)
            {
                lbl_exercise.Font = selectFont;
                lbl_exercise.ForeColor = selectColor;
            }
        }

        /// <summary>
        /// Restores the normal look only for a label that is not the current selection, so the
        /// selected one stays highlighted after the pointer leaves.
        /// </summary>
        private void ControlMouseLeaveEvent(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == lbl_kaofaKnowledgePoint)
            {
                if (checkType != CheckType.KAOFAKNOWLEDGEPOINT)
                {
                    lbl_kaofaKnowledgePoint.Font = normalFont;
                    lbl_kaofaKnowledgePoint.ForeColor = normalColor;
                }
            }
            else if (lbl == lbl_example)
            {
                if (checkType != CheckType.EXAMPLE)
                {
                    lbl_example.Font = normalFont;
                    lbl_example.ForeColor = normalColor;
                }
            }
            else if (lbl == lbl_exercise)
            {
                if (checkType != CheckType.EXERCISE)
                {
                    lbl_exercise.Font = normalFont;
                    lbl_exercise.ForeColor = normalColor;
                }
            }

        }

        /// <summary>
        /// Only the labels are wired to Click, and each fills its panel, so a click anywhere on a
        /// visible tab reaches this handler.
        /// </summary>
        private void ControlClickEvent(object sender, EventArgs e)
        {
            Label lbl = sender as Label;
            if (lbl == lbl_kaofaKnowledgePoint)
            {
                lbl_kaofaKnowledgePoint.Font = selectFont;
                lbl_kaofaKnowledgePoint.ForeColor = selectColor;
                checkType = CheckType.KAOFAKNOWLEDGEPOINT;

                lbl_example.Font = normalFont;
                lbl_example.ForeColor = normalColor;

                lbl_exercise.Font = normalFont;
                lbl_exercise.ForeColor = normalColor;
            }
            else if (lbl == lbl_example)
            {
                lbl_example.Font = selectFont;
                lbl_example.ForeColor = selectColor;
                checkType = CheckType.EXAMPLE;

                lbl_kaofaKnowledgePoint.Font = normalFont;
                lbl_kaofaKnowledgePoint.ForeColor = normalColor;

                lbl_exercise.Font = normalFont;
                lbl_exercise.ForeColor = normalColor;
            }
            else if (lbl == lbl_exercise)
            {
                lbl_exercise.Font = selectFont;
                lbl_exercise.ForeColor = selectColor;
                checkType = CheckType.EXERCISE;

                lbl_kaofaKnowledgePoint.Font = normalFont;
                lbl_kaofaKnowledgePoint.ForeColor = normalColor;

                lbl_example.Font = normalFont;
                lbl_example.ForeColor = normalColor;
            }
            // Raised after checkType is updated, so a handler can call GetCheckType for the new
            // choice; it fires even when the clicked label was already selected, and sender is the
            // clicked label, not this control.
            if (ClickedHander != null)
            {
                ClickedHander.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Same highlighting as the label handlers, keyed by the containing panel instead of the
        /// label.
        /// </summary>
        private void PanelControlMouseEnterEvent(object sender, EventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel == panel_kaofaKnowledgePoint)
            {
                lbl_kaofaKnowledgePoint.Font = selectFont;
                lbl_kaofaKnowledgePoint.ForeColor = selectColor;
            }
            else if (panel == panel_example)
            {
                lbl_example.Font = selectFont;
                lbl_example.ForeColor = selectColor;
            }
            else if (panel == panel_exercise)
            {
                lbl_exercise.Font = selectFont;
                lbl_exercise.ForeColor = selectColor;
            }
        }

        /// <summary>
        /// Same rule as the label leave handler: the selected tab keeps its highlight.
        /// </summary>
        private void PanelControlMouseLeaveEvent(object sender, EventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel == panel_kaofaKnowledgePoint)
            {
                if (checkType != CheckType.KAOFAKNOWLEDGEPOINT)
                {
                    lbl_kaofaKnowledgePoint.Font = normalFont;
                    lbl_kaofaKnowledgePoint.ForeColor = normalColor;
                }
            }
            else if (panel == panel_example)
            {
                if (checkType != CheckType.EXAMPLE)
                {
                    lbl_example.Font = normalFont;
                    lbl_example.ForeColor = normalColor;
                }
            }
            else if (panel == panel_exercise)
            {
                if (checkType != CheckType.EXERCISE)
                {
                    lbl_exercise.Font = normalFont;
                    lbl_exercise.ForeColor = normalColor;
                }
            }

        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container when disposing; the child panels and labels are disposed
        /// through the base class as members of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_exercise = new System.Windows.Forms.Panel();
            this.lbl_exercise = new System.Windows.Forms.Label();
            this.panel_example = new System.Windows.Forms.Panel();
            this.lbl_example = new System.Windows.Forms.Label();
            this.panel_kaofaKnowledgePoint = new System.Windows.Forms.Panel();
            this.lbl_kaofaKnowledgePoint = new System.Windows.Forms.Label();
            this.panel_exercise.SuspendLayout();
            this.panel_example.SuspendLayout();
            this.panel_kaofaKnowledgePoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_exercise
            // 
            this.panel_exercise.BackColor = System.Drawing.Color.White;
            this.panel_exercise.Controls.Add(this.lbl_exercise);
            this.panel_exercise.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_exercise.Location = new System.Drawing.Point(250, 0);
            this.panel_exercise.Name = "panel_exercise";
            this.panel_exercise.Size = new System.Drawing.Size(100, 30);
            this.panel_exercise.TabIndex = 0;
            this.panel_exercise.MouseEnter += new System.EventHandler(this.PanelControlMouseEnterEvent);
            this.panel_exercise.MouseLeave += new System.EventHandler(this.PanelControlMouseLeaveEvent);
            // 
            // lbl_exercise
            // 
            this.lbl_exercise.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_exercise.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_exercise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_exercise.Location = new System.Drawing.Point(0, 0);
            this.lbl_exercise.Name = "lbl_exercise";
            this.lbl_exercise.Size = new System.Drawing.Size(100, 30);
            this.lbl_exercise.TabIndex = 0;
            this.lbl_exercise.Text = "习题";
            this.lbl_exercise.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_exercise.Click += new System.EventHandler(this.ControlClickEvent);
            this.lbl_exercise.MouseEnter += new System.EventHandler(this.ControlMouseEnterEvent);
            this.lbl_exercise.MouseLeave += new System.EventHandler(this.ControlMouseLeaveEvent);
            // 
            // panel_example
            // 
            this.panel_example.BackColor = System.Drawing.Color.White;
            this.panel_example.Controls.Add(this.lbl_example);
            this.panel_example.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_example.Location = new System.Drawing.Point(150, 0);
            this.panel_example.Name = "panel_example";
            this.panel_example.Size = new System.Drawing.Size(100, 30);
            this.panel_example.TabIndex = 1;
            this.panel_example.MouseEnter += new System.EventHandler(this.PanelControlMouseEnterEvent);
            this.panel_example.MouseLeave += new System.EventHandler(this.PanelControlMouseLeaveEvent);
            // 
            // lbl_example
            // 
            this.lbl_example.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_example.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_example.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_example.Location = new System.Drawing.Point(0, 0);
            this.lbl_example.Name = "lbl_example";
            this.lbl_example.Size = new System.Drawing.Size(100, 30);
            this.lbl_example.TabIndex = 1;
            this.lbl_example.Text = "例题";
            this.lbl_example.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_example.Click += new System.EventHandler(this.ControlClickEvent);
            this.lbl_example.MouseEnter += new System.EventHandler(this.ControlMouseEnterEvent);
            this.lbl_example.MouseLeave += new System.EventHandler(this.ControlMouseLeaveEvent);
            // 
            // panel_kaofaKnowledgePoint
            // 
            this.panel_kaofaKnowledgePoint.BackColor = System.Drawing.Color.White;
            this.panel_kaofaKnowledgePoint.Controls.Add(this.lbl_kaofaKnowledgePoint);
            this.panel_kaofaKnowledgePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_kaofaKnowledgePoint.Location = new System.Drawing.Point(0, 0);
            this.panel_kaofaKnowledgePoint.Name = "panel_kaofaKnowledgePoint";
            this.panel_kaofaKnowledgePoint.Size = new System.Drawing.Size(150, 30);
            this.panel_kaofaKnowledgePoint.TabIndex = 2;
            this.panel_kaofaKnowledgePoint.MouseEnter += new System.EventHandler(this.PanelControlMouseEnterEvent);
            this.panel_kaofaKnowledgePoint.MouseLeave += new System.EventHandler(this.PanelControlMouseLeaveEvent);
            // 
            // lbl_kaofaKnowledgePoint
            // 
            this.lbl_kaofaKnowledgePoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_kaofaKnowledgePoint.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_kaofaKnowledgePoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_kaofaKnowledgePoint.Location = new System.Drawing.Point(0, 0);
            this.lbl_kaofaKnowledgePoint.Name = "lbl_kaofaKnowledgePoint";
            this.lbl_kaofaKnowledgePoint.Size = new System.Drawing.Size(150, 30);
            this.lbl_kaofaKnowledgePoint.TabIndex = 1;
            this.lbl_kaofaKnowledgePoint.Text = "考法知识点";
            this.lbl_kaofaKnowledgePoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_kaofaKnowledgePoint.Click += new System.EventHandler(this.ControlClickEvent);
            this.lbl_kaofaKnowledgePoint.MouseEnter += new System.EventHandler(this.ControlMouseEnterEvent);
            this.lbl_kaofaKnowledgePoint.MouseLeave += new System.EventHandler(this.ControlMouseLeaveEvent);
            // 
            // CheckThreeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_kaofaKnowledgePoint);
            this.Controls.Add(this.panel_example);
            this.Controls.Add(this.panel_exercise);
            this.Name = "CheckThreeButton";
            this.Size = new System.Drawing.Size(350, 30);
            this.panel_exercise.ResumeLayout(false);
            this.panel_example.ResumeLayout(false);
            this.panel_kaofaKnowledgePoint.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The exercise panel is docked right first and so sits at the far right, the example panel
        /// docks to its left, and the knowledge-point panel fills what remains, 150 pixels at the
        /// default width of 350.
        /// </summary>
        private System.Windows.Forms.Panel panel_exercise;
        private System.Windows.Forms.Label lbl_exercise;
        private System.Windows.Forms.Panel panel_example;
        private System.Windows.Forms.Label lbl_example;
        private System.Windows.Forms.Panel panel_kaofaKnowledgePoint;
        private System.Windows.Forms.Label lbl_kaofaKnowledgePoint;
    }
}
