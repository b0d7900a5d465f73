namespace BralaRio.View
{
    partial class CourseDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_teacher = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.lbl_CourseType = new CCWin.SkinControl.SkinLabel();
            this.lbl_TeacherUserName = new CCWin.SkinControl.SkinLabel();
            this.lbl_CourseBeginTime = new CCWin.SkinControl.SkinLabel();
            this.lbl_TodayTimeTotal = new CCWin.SkinControl.SkinLabel();
            this.lbl_StuUserName = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_student = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.pb_NetWorkStatus = new System.Windows.Forms.PictureBox();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.pb_NetWorkStatusOther = new System.Windows.Forms.PictureBox();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.lbl_Other = new CCWin.SkinControl.SkinLabel();
            this.btnMic = new System.Windows.Forms.Button();
            this.btnSpeak = new System.Windows.Forms.Button();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.colorSlider = new BralaRio.Component.ColorSlider();
            this.lbl_SessionId = new CCWin.SkinControl.SkinLabel();
            this.SessionId = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_stuDevice = new CCWin.SkinControl.SkinLabel();
            this.skinLabelStudent = new CCWin.SkinControl.SkinLabel();
            this.skinLabel_teacherDevice = new CCWin.SkinControl.SkinLabel();
            this.skinLabelTeacher = new CCWin.SkinControl.SkinLabel();
            this.colorSlider_Volume = new BralaRio.Component.ColorSlider();
            this.skinLabel_Tip = new CCWin.SkinControl.SkinLabel();
            this.p_topBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NetWorkStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NetWorkStatusOther)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(15, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 35;
            this.label1.Text = "课程详情";
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.White;
            this.p_topBar.Controls.Add(this.label1);
            this.p_topBar.Controls.Add(this.skinLine1);
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(400, 40);
            this.p_topBar.TabIndex = 36;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(238, 238, 239);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(23, 37);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(356, 2);
            this.skinLine1.TabIndex = 58;
            this.skinLine1.Text = "skinLine1";
            // 
            // skinLabel1
            // 
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel1.Location = new System.Drawing.Point(20, 60);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(68, 17);
            this.skinLabel1.TabIndex = 37;
            this.skinLabel1.Text = "辅导类型：";
            // 
            // skinLabel_teacher
            // 
            this.skinLabel_teacher.AutoSize = true;
            this.skinLabel_teacher.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_teacher.BorderColor = System.Drawing.Color.White;
            this.skinLabel_teacher.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel_teacher.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel_teacher.Location = new System.Drawing.Point(19, 86);
            this.skinLabel_teacher.Name = "skinLabel_teacher";
            this.skinLabel_teacher.Size = new System.Drawing.Size(72, 17);
            this.skinLabel_teacher.TabIndex = 38;
            this.skinLabel_teacher.Text = "老       师：";
            // 
            // skinLabel3
            // 
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel3.Location = new System.Drawing.Point(20, 164);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(68, 17);
            this.skinLabel3.TabIndex = 39;
            this.skinLabel3.Text = "开始时间：";
            // 
            // skinLabel4
            // 
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel4.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel4.Location = new System.Drawing.Point(20, 190);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(68, 17);
            this.skinLabel4.TabIndex = 40;
            this.skinLabel4.Text = "持续时长：";
            // 
            // lbl_CourseType
            // 
            this.lbl_CourseType.AutoSize = true;
            this.lbl_CourseType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CourseType.BorderColor = System.Drawing.Color.White;
            this.lbl_CourseType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_CourseType.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_CourseType.Location = new System.Drawing.Point(84, 60);
            this.lbl_CourseType.Name = "lbl_CourseType";
            this.lbl_CourseType.Size = new System.Drawing.Size(56, 17);
            this.lbl_CourseType.TabIndex = 41;
            this.lbl_CourseType.Text = "正式辅导";
            // 
            // lbl_TeacherUserName
            // 
            this.lbl_TeacherUserName.AutoSize = true;
            this.lbl_TeacherUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TeacherUserName.BorderColor = System.Drawing.Color.White;
            this.lbl_TeacherUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_TeacherUserName.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_TeacherUserName.Location = new System.Drawing.Point(85, 86);
            this.lbl_TeacherUserName.Name = "lbl_TeacherUserName";
            this.lbl_TeacherUserName.Size = new System.Drawing.Size(0, 17);
            this.lbl_TeacherUserName.TabIndex = 42;
            // 
            // lbl_CourseBeginTime
            // 
            this.lbl_CourseBeginTime.AutoSize = true;
            this.lbl_CourseBeginTime.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CourseBeginTime.BorderColor = System.Drawing.Color.White;
            this.lbl_CourseBeginTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_CourseBeginTime.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_CourseBeginTime.Location = new System.Drawing.Point(85, 164);
            this.lbl_CourseBeginTime.Name = "lbl_CourseBeginTime";
            this.lbl_CourseBeginTime.Size = new System.Drawing.Size(0, 17);
            this.lbl_CourseBeginTime.TabIndex = 43;
            // 
            // lbl_TodayTimeTotal
            // 
            this.lbl_TodayTimeTotal.AutoSize = true;
            this.lbl_TodayTimeTotal.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TodayTimeTotal.BorderColor = System.Drawing.Color.White;
            this.lbl_TodayTimeTotal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_TodayTimeTotal.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_TodayTimeTotal.Location = new System.Drawing.Point(85, 190);
            this.lbl_TodayTimeTotal.Name = "lbl_TodayTimeTotal";
            this.lbl_TodayTimeTotal.Size = new System.Drawing.Size(0, 17);
            this.lbl_TodayTimeTotal.TabIndex = 44;
            // 
            // lbl_StuUserName
            // 
            this.lbl_StuUserName.AutoSize = true;
            this.lbl_StuUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_StuUserName.BorderColor = System.Drawing.Color.White;
            this.lbl_StuUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_StuUserName.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_StuUserName.Location = new System.Drawing.Point(85, 112);
            this.lbl_StuUserName.Name = "lbl_StuUserName";
            this.lbl_StuUserName.Size = new System.Drawing.Size(0, 17);
            this.lbl_StuUserName.TabIndex = 48;
            // 
            // skinLabel_student
            // 
            this.skinLabel_student.AutoSize = true;
            this.skinLabel_student.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_student.BorderColor = System.Drawing.Color.White;
            this.skinLabel_student.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel_student.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel_student.Location = new System.Drawing.Point(19, 112);
            this.skinLabel_student.Name = "skinLabel_student";
            this.skinLabel_student.Size = new System.Drawing.Size(72, 17);
            this.skinLabel_student.TabIndex = 47;
            this.skinLabel_student.Text = "学       生：";
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel5.Location = new System.Drawing.Point(19, 216);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(92, 17);
            this.skinLabel5.TabIndex = 49;
            this.skinLabel5.Text = "当前音频稳定性";
            // 
            // pb_NetWorkStatus
            // 
            this.pb_NetWorkStatus.BackColor = System.Drawing.Color.Ivory;
            this.pb_NetWorkStatus.Location = new System.Drawing.Point(55, 266);
            this.pb_NetWorkStatus.Name = "pb_NetWorkStatus";
            this.pb_NetWorkStatus.Size = new System.Drawing.Size(324, 10);
            this.pb_NetWorkStatus.TabIndex = 50;
            this.pb_NetWorkStatus.TabStop = false;
            this.pb_NetWorkStatus.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_NetWorkStatus_Paint);
            // 
            // skinLabel7
            // 
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel7.BorderColor = System.Drawing.Color.White;
            this.skinLabel7.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel7.ForeColor = System.Drawing.Color.FromArgb(164, 164, 164);
            this.skinLabel7.Location = new System.Drawing.Point(111, 216);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(256, 17);
            this.skinLabel7.TabIndex = 53;
            this.skinLabel7.Text = "(红色不稳定，绿色稳定，灰色未加入音频通道)";
            // 
            // skinLabel6
            // 
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel6.ForeColor = System.Drawing.Color.FromArgb(164, 164, 164);
            this.skinLabel6.Location = new System.Drawing.Point(133, 190);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(52, 17);
            this.skinLabel6.TabIndex = 54;
            this.skinLabel6.Text = "(本节课)";
            // 
            // pb_NetWorkStatusOther
            // 
            this.pb_NetWorkStatusOther.BackColor = System.Drawing.Color.Ivory;
            this.pb_NetWorkStatusOther.Location = new System.Drawing.Point(55, 294);
            this.pb_NetWorkStatusOther.Name = "pb_NetWorkStatusOther";
            this.pb_NetWorkStatusOther.Size = new System.Drawing.Size(324, 10);
            this.pb_NetWorkStatusOther.TabIndex = 55;
            this.pb_NetWorkStatusOther.TabStop = false;
            this.pb_NetWorkStatusOther.Paint += new System.Windows.Forms.PaintEventHandler(this.pb_NetWorkStatusOther_Paint);
            // 
            // skinLabel8
            // 
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel8.BorderColor = System.Drawing.Color.White;
            this.skinLabel8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel8.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel8.Location = new System.Drawing.Point(20, 262);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(32, 17);
            this.skinLabel8.TabIndex = 56;
            this.skinLabel8.Text = "老师";
            // 
            // lbl_Other
            // 
            this.lbl_Other.AutoSize = true;
            this.lbl_Other.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Other.BorderColor = System.Drawing.Color.White;
            this.lbl_Other.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_Other.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_Other.Location = new System.Drawing.Point(20, 290);
            this.lbl_Other.Name = "lbl_Other";
            this.lbl_Other.Size = new System.Drawing.Size(32, 17);
            this.lbl_Other.TabIndex = 57;
            this.lbl_Other.Text = "学生";
            // 
            // btnMic
            // 
            this.btnMic.FlatAppearance.BorderSize = 0;
            this.btnMic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMic.Image = BralaRio.Properties.Resources.录音;
            this.btnMic.Location = new System.Drawing.Point(20, 378);
            this.btnMic.Name = "btnMic";
            this.btnMic.Size = new System.Drawing.Size(25, 28);
            this.btnMic.TabIndex = 58;
            this.btnMic.UseVisualStyleBackColor = true;
            this.btnMic.Visible = false;
            this.btnMic.Click += new System.EventHandler(this.btnMic_Click);
            this.btnMic.MouseEnter += new System.EventHandler(this.btnMic_MouseEnter);
            this.btnMic.MouseLeave += new System.EventHandler(this.btnMic_MouseLeave);
            // 
            // btnSpeak
            // 
            this.btnSpeak.FlatAppearance.BorderSize = 0;
            this.btnSpeak.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSpeak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpeak.Image = BralaRio.Properties.Resources.声音;
            this.btnSpeak.Location = new System.Drawing.Point(22, 343);
            this.btnSpeak.Name = "btnSpeak";
            this.btnSpeak.Size = new System.Drawing.Size(25, 22);
            this.btnSpeak.TabIndex = 59;
            this.btnSpeak.UseVisualStyleBackColor = true;
            this.btnSpeak.Click += new System.EventHandler(this.btnSpeak_Click);
            this.btnSpeak.MouseEnter += new System.EventHandler(this.btnSpeak_MouseEnter);
            this.btnSpeak.MouseLeave += new System.EventHandler(this.btnSpeak_MouseLeave);
            // 
            // skinLabel9
            // 
            this.skinLabel9.AutoSize = true;
            this.skinLabel9.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel9.BorderColor = System.Drawing.Color.White;
            this.skinLabel9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel9.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel9.Location = new System.Drawing.Point(20, 319);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Size = new System.Drawing.Size(68, 17);
            this.skinLabel9.TabIndex = 60;
            this.skinLabel9.Text = "音量控制：";
            // 
            // colorSlider
            // 
            this.colorSlider.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider.BarInnerColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider.BarOuterColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider.BarPenColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider.DrawFocusRectangle = false;
            this.colorSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider.ElapsedOuterColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider.LargeChange = ((uint)(5u));
            this.colorSlider.Location = new System.Drawing.Point(55, 349);
            this.colorSlider.MouseEffects = false;
            this.colorSlider.Name = "colorSlider";
            this.colorSlider.Size = new System.Drawing.Size(324, 16);
            this.colorSlider.SmallChange = ((uint)(1u));
            this.colorSlider.TabIndex = 61;
            this.colorSlider.Text = "colorSlider1";
            this.colorSlider.ThumbInnerColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider.ThumbOuterColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider.ThumbPenColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSlider_Scroll);
            // 
            // lbl_SessionId
            // 
            this.lbl_SessionId.AutoSize = true;
            this.lbl_SessionId.BackColor = System.Drawing.Color.Transparent;
            this.lbl_SessionId.BorderColor = System.Drawing.Color.White;
            this.lbl_SessionId.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbl_SessionId.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.lbl_SessionId.Location = new System.Drawing.Point(85, 138);
            this.lbl_SessionId.Name = "lbl_SessionId";
            this.lbl_SessionId.Size = new System.Drawing.Size(56, 17);
            this.lbl_SessionId.TabIndex = 63;
            this.lbl_SessionId.Text = "正式辅导";
            // 
            // SessionId
            // 
            this.SessionId.AutoSize = true;
            this.SessionId.BackColor = System.Drawing.Color.Transparent;
            this.SessionId.BorderColor = System.Drawing.Color.White;
            this.SessionId.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.SessionId.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.SessionId.Location = new System.Drawing.Point(18, 138);
            this.SessionId.Name = "SessionId";
            this.SessionId.Size = new System.Drawing.Size(72, 17);
            this.SessionId.TabIndex = 62;
            this.SessionId.Text = "课  程  号：";
            // 
            // skinLabel_stuDevice
            // 
            this.skinLabel_stuDevice.AutoEllipsis = true;
            this.skinLabel_stuDevice.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_stuDevice.BorderColor = System.Drawing.Color.White;
            this.skinLabel_stuDevice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel_stuDevice.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel_stuDevice.Location = new System.Drawing.Point(239, 112);
            this.skinLabel_stuDevice.Name = "skinLabel_stuDevice";
            this.skinLabel_stuDevice.Size = new System.Drawing.Size(159, 17);
            this.skinLabel_stuDevice.TabIndex = 65;
            // 
            // skinLabelStudent
            // 
            this.skinLabelStudent.AutoSize = true;
            this.skinLabelStudent.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelStudent.BorderColor = System.Drawing.Color.White;
            this.skinLabelStudent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabelStudent.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabelStudent.Location = new System.Drawing.Point(195, 112);
            this.skinLabelStudent.Name = "skinLabelStudent";
            this.skinLabelStudent.Size = new System.Drawing.Size(44, 17);
            this.skinLabelStudent.TabIndex = 64;
            this.skinLabelStudent.Text = "设备：";
            // 
            // skinLabel_teacherDevice
            // 
            this.skinLabel_teacherDevice.AutoEllipsis = true;
            this.skinLabel_teacherDevice.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_teacherDevice.BorderColor = System.Drawing.Color.White;
            this.skinLabel_teacherDevice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabel_teacherDevice.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabel_teacherDevice.Location = new System.Drawing.Point(239, 86);
            this.skinLabel_teacherDevice.Name = "skinLabel_teacherDevice";
            this.skinLabel_teacherDevice.Size = new System.Drawing.Size(159, 17);
            this.skinLabel_teacherDevice.TabIndex = 67;
            // 
            // skinLabelTeacher
            // 
            this.skinLabelTeacher.AutoSize = true;
            this.skinLabelTeacher.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelTeacher.BorderColor = System.Drawing.Color.White;
            this.skinLabelTeacher.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinLabelTeacher.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.skinLabelTeacher.Location = new System.Drawing.Point(195, 86);
            this.skinLabelTeacher.Name = "skinLabelTeacher";
            this.skinLabelTeacher.Size = new System.Drawing.Size(44, 17);
            this.skinLabelTeacher.TabIndex = 66;
            this.skinLabelTeacher.Text = "设备：";
            // 
            // colorSlider_Volume
            // 
            this.colorSlider_Volume.BackColor = System.Drawing.Color.Transparent;
            this.colorSlider_Volume.BarInnerColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider_Volume.BarOuterColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider_Volume.BarPenColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.colorSlider_Volume.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_Volume.DrawFocusRectangle = false;
            this.colorSlider_Volume.ElapsedInnerColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider_Volume.ElapsedOuterColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider_Volume.LargeChange = ((uint)(5u));
            this.colorSlider_Volume.Location = new System.Drawing.Point(55, 386);
            this.colorSlider_Volume.Maximum = 400;
            this.colorSlider_Volume.Minimum = 100;
            this.colorSlider_Volume.MouseEffects = false;
            this.colorSlider_Volume.Name = "colorSlider_Volume";
            this.colorSlider_Volume.Size = new System.Drawing.Size(324, 16);
            this.colorSlider_Volume.SmallChange = ((uint)(1u));
            this.colorSlider_Volume.TabIndex = 68;
            this.colorSlider_Volume.Text = "colorSlider1";
            this.colorSlider_Volume.ThumbInnerColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider_Volume.ThumbOuterColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider_Volume.ThumbPenColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.colorSlider_Volume.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.colorSlider_Volume.Value = 150;
            this.colorSlider_Volume.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colorSlider_Volume_Scroll);
            // 
            // skinLabel_Tip
            // 
            this.skinLabel_Tip.AutoSize = true;
            this.skinLabel_Tip.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel_Tip.BorderColor = System.Drawing.Color.White;
            this.skinLabel_Tip.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.skinLabel_Tip.ForeColor = System.Drawing.Color.FromArgb(164, 164, 164);
            this.skinLabel_Tip.Location = new System.Drawing.Point(20, 238);
            this.skinLabel_Tip.Name = "skinLabel_Tip";
            this.skinLabel_Tip.Size = new System.Drawing.Size(195, 16);
            this.skinLabel_Tip.TabIndex = 69;
            this.skinLabel_Tip.Text = "注：双方同时在课堂后才加入音频通道";
            // 
            // CourseDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 420);
            this.Controls.Add(this.skinLabel_Tip);
            this.Controls.Add(this.colorSlider_Volume);
            this.Controls.Add(this.skinLabel_teacherDevice);
            this.Controls.Add(this.skinLabelTeacher);
            this.Controls.Add(this.skinLabel_stuDevice);
            this.Controls.Add(this.skinLabelStudent);
            this.Controls.Add(this.lbl_SessionId);
            this.Controls.Add(this.SessionId);
            this.Controls.Add(this.colorSlider);
            this.Controls.Add(this.skinLabel9);
            this.Controls.Add(this.btnSpeak);
            this.Controls.Add(this.btnMic);
            this.Controls.Add(this.lbl_Other);
            this.Controls.Add(this.skinLabel8);
            this.Controls.Add(this.pb_NetWorkStatusOther);
            this.Controls.Add(this.skinLabel6);
            this.Controls.Add(this.skinLabel7);
            this.Controls.Add(this.pb_NetWorkStatus);
            this.Controls.Add(this.skinLabel5);
            this.Controls.Add(this.lbl_StuUserName);
            this.Controls.Add(this.skinLabel_student);
            this.Controls.Add(this.lbl_TodayTimeTotal);
            this.Controls.Add(this.lbl_CourseBeginTime);
            this.Controls.Add(this.lbl_TeacherUserName);
            this.Controls.Add(this.lbl_CourseType);
            this.Controls.Add(this.skinLabel4);
            this.Controls.Add(this.skinLabel3);
            this.Controls.Add(this.skinLabel_teacher);
            this.Controls.Add(this.skinLabel1);
            this.Controls.Add(this.p_topBar);
            this.MaximumSize = new System.Drawing.Size(400, 420);
            this.MinimumSize = new System.Drawing.Size(400, 420);
            this.Name = "CourseDetailForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.CourseDetailForm_Load);
            this.Shown += new System.EventHandler(this.CourseDetailForm_Shown);
            this.VisibleChanged += new System.EventHandler(this.CourseDetailForm_VisibleChanged);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NetWorkStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_NetWorkStatusOther)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel p_topBar;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel_teacher;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel lbl_CourseType;
        private CCWin.SkinControl.SkinLabel lbl_TeacherUserName;
        private CCWin.SkinControl.SkinLabel lbl_CourseBeginTime;
        private CCWin.SkinControl.SkinLabel lbl_TodayTimeTotal;
        private CCWin.SkinControl.SkinLabel lbl_StuUserName;
        private CCWin.SkinControl.SkinLabel skinLabel_student;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private System.Windows.Forms.PictureBox pb_NetWorkStatus;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private System.Windows.Forms.PictureBox pb_NetWorkStatusOther;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        private CCWin.SkinControl.SkinLabel lbl_Other;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Button btnMic;
        private System.Windows.Forms.Button btnSpeak;
        private CCWin.SkinControl.SkinLabel skinLabel9;
        private BralaRio.Component.ColorSlider colorSlider;
        private CCWin.SkinControl.SkinLabel lbl_SessionId;
        private CCWin.SkinControl.SkinLabel SessionId;
        private CCWin.SkinControl.SkinLabel skinLabel_stuDevice;
        private CCWin.SkinControl.SkinLabel skinLabelStudent;
        private CCWin.SkinControl.SkinLabel skinLabel_teacherDevice;
        private CCWin.SkinControl.SkinLabel skinLabelTeacher;
        private BralaRio.Component.ColorSlider colorSlider_Volume;
        private CCWin.SkinControl.SkinLabel skinLabel_Tip;
    }
}
