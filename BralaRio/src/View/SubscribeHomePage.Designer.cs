namespace BralaRio.View
{
    partial class SubscribeHomePage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_form = new System.Windows.Forms.Panel();
            this.pic_trial = new System.Windows.Forms.PictureBox();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.tb_name = new System.Windows.Forms.TextBox();
            this.lbl_grade = new System.Windows.Forms.Label();
            this.cb_grade = new System.Windows.Forms.ComboBox();
            this.lbl_subject = new System.Windows.Forms.Label();
            this.cb_subject = new System.Windows.Forms.ComboBox();
            this.bt_submit = new System.Windows.Forms.Button();
            this.lbl_error = new System.Windows.Forms.Label();
            this.panel_form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trial)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_form
            // 
            this.panel_form.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel_form.BackColor = System.Drawing.Color.White;
            this.panel_form.Controls.Add(this.lbl_error);
            this.panel_form.Controls.Add(this.bt_submit);
            this.panel_form.Controls.Add(this.cb_subject);
            this.panel_form.Controls.Add(this.lbl_subject);
            this.panel_form.Controls.Add(this.cb_grade);
            this.panel_form.Controls.Add(this.lbl_grade);
            this.panel_form.Controls.Add(this.tb_name);
            this.panel_form.Controls.Add(this.lbl_name);
            this.panel_form.Controls.Add(this.lbl_title);
            this.panel_form.Controls.Add(this.pic_trial);
            this.panel_form.Location = new System.Drawing.Point(252, 60);
            this.panel_form.Name = "panel_form";
            this.panel_form.Size = new System.Drawing.Size(480, 440);
            this.panel_form.TabIndex = 0;
            // 
            // pic_trial
            // 
            this.pic_trial.Image = global::BralaRio.Properties.Resources.约课预约体验课图片;
            this.pic_trial.Location = new System.Drawing.Point(160, 10);
            this.pic_trial.Name = "pic_trial";
            this.pic_trial.Size = new System.Drawing.Size(160, 110);
            this.pic_trial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_trial.TabIndex = 0;
            this.pic_trial.TabStop = false;
            // 
            // lbl_title
            // 
            this.lbl_title.Font = new System.Drawing.Font("Microsoft YaHei UI", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title.Location = new System.Drawing.Point(40, 126);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(400, 36);
            this.lbl_title.TabIndex = 1;
            this.lbl_title.Text = "免费预约体验课";
            this.lbl_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_name
            // 
            this.lbl_name.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_name.Location = new System.Drawing.Point(60, 180);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(80, 28);
            this.lbl_name.TabIndex = 2;
            this.lbl_name.Text = "姓名";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_name
            // 
            this.tb_name.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tb_name.Location = new System.Drawing.Point(150, 180);
            this.tb_name.MaxLength = 20;
            this.tb_name.Name = "tb_name";
            this.tb_name.Size = new System.Drawing.Size(260, 26);
            this.tb_name.TabIndex = 3;
            // 
            // lbl_grade
            // 
            this.lbl_grade.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_grade.Location = new System.Drawing.Point(60, 226);
            this.lbl_grade.Name = "lbl_grade";
            this.lbl_grade.Size = new System.Drawing.Size(80, 28);
            this.lbl_grade.TabIndex = 4;
            this.lbl_grade.Text = "年级";
            this.lbl_grade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_grade
            // 
            this.cb_grade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_grade.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cb_grade.Location = new System.Drawing.Point(150, 226);
            this.cb_grade.Name = "cb_grade";
            this.cb_grade.Size = new System.Drawing.Size(260, 28);
            this.cb_grade.TabIndex = 5;
            // 
            // lbl_subject
            // 
            this.lbl_subject.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_subject.Location = new System.Drawing.Point(60, 272);
            this.lbl_subject.Name = "lbl_subject";
            this.lbl_subject.Size = new System.Drawing.Size(80, 28);
            this.lbl_subject.TabIndex = 6;
            this.lbl_subject.Text = "科目";
            this.lbl_subject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_subject
            // 
            this.cb_subject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_subject.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cb_subject.Location = new System.Drawing.Point(150, 272);
            this.cb_subject.Name = "cb_subject";
            this.cb_subject.Size = new System.Drawing.Size(260, 28);
            this.cb_subject.TabIndex = 7;
            // 
            // bt_submit
            // 
            this.bt_submit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_submit.ForeColor = System.Drawing.Color.White;
            this.bt_submit.Location = new System.Drawing.Point(150, 330);
            this.bt_submit.Name = "bt_submit";
            this.bt_submit.Size = new System.Drawing.Size(180, 40);
            this.bt_submit.TabIndex = 8;
            this.bt_submit.Text = "立即预约";
            this.bt_submit.UseVisualStyleBackColor = false;
            this.bt_submit.Click += new System.EventHandler(this.bt_submit_Click);
            // 
            // lbl_error
            // 
            this.lbl_error.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.lbl_error.Location = new System.Drawing.Point(60, 384);
            this.lbl_error.Name = "lbl_error";
            this.lbl_error.Size = new System.Drawing.Size(360, 24);
            this.lbl_error.TabIndex = 9;
            this.lbl_error.Text = "";
            this.lbl_error.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SubscribeHomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BralaRio.Properties.Resources.约课预约体验课背景;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.panel_form);
            this.Name = "SubscribeHomePage";
            this.Size = new System.Drawing.Size(984, 560);
            this.panel_form.ResumeLayout(false);
            this.panel_form.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_trial)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_form;
        private System.Windows.Forms.PictureBox pic_trial;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox tb_name;
        private System.Windows.Forms.Label lbl_grade;
        private System.Windows.Forms.ComboBox cb_grade;
        private System.Windows.Forms.Label lbl_subject;
        private System.Windows.Forms.ComboBox cb_subject;
        private System.Windows.Forms.Button bt_submit;
        private System.Windows.Forms.Label lbl_error;
    }
}
