/*
 * Hosts a teacher whiteboard and a student whiteboard side by side in one maximized window for
 * local testing. Global.IsLocalTest is set before either board is created. Each board fills one
 * half of the split container, and both are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BralaRio.SynerelApi;

namespace BralaRio.View
{
    public class TestDrawBoardForm:Form
    {
        DrawBoardMainForm teacherDb;//老师端白板
        DrawBoardMainForm stuDb;//学生端

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.SplitContainer spc;
        private System.Windows.Forms.Panel panel_tool;
        
        public TestDrawBoardForm()
        {
            InitializeComponent();
        }

        private void TestDrawBoardForm_Load(object sender, EventArgs e)
        {
            Global.IsLocalTest = true;//设置为测试模式
            teacherDb = new DrawBoardMainForm(UserType.teacher,"");//创建教师白板
            teacherDb.Dock = DockStyle.Fill;
            this.spc.Panel1.Controls.Add(teacherDb);//添加到左侧
            //学生端
            stuDb = new DrawBoardMainForm(UserType.student,"");//创建学生白板
            stuDb.Dock = DockStyle.Fill;
            this.spc.Panel2.Controls.Add(stuDb);//添加到右侧
            // This is set after both boards are added, and since the splitter is fixed, users
            // cannot drag it.
            spc.SplitterDistance = 800;
        }

        private void stuDb_sendTestCmdCallBack(object cmd, WhiteBoardDll.SycDrawCmdType type)
        {
        }

        private void teacherDb_sendTestCmdCallBack(object cmd, WhiteBoardDll.SycDrawCmdType  type)
        {
        }

        private void TestDrawBoardForm_Shown(object sender, EventArgs e)
        {
            Size size = new Size(1974 / 2, 1536 / 2);
        }

        private void TestDrawBoardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The boards are disposed in FormClosing, before the form's own Dispose runs.
            stuDb.Dispose();
            teacherDb.Dispose();
        }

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
            this.spc = new System.Windows.Forms.SplitContainer();
            this.panel_tool = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.spc)).BeginInit();
            this.spc.SuspendLayout();
            this.SuspendLayout();
            // 
            // spc
            // 
            this.spc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spc.IsSplitterFixed = true;
            this.spc.Location = new System.Drawing.Point(0, 41);
            this.spc.Name = "spc";
            this.spc.Size = new System.Drawing.Size(664, 352);
            this.spc.SplitterDistance = 400;
            this.spc.TabIndex = 0;
            // 
            // panel_tool
            // 
            this.panel_tool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tool.Location = new System.Drawing.Point(0, 0);
            this.panel_tool.Name = "panel_tool";
            this.panel_tool.Size = new System.Drawing.Size(664, 41);
            this.panel_tool.TabIndex = 0;
            // 
            // TestDrawBoardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 393);
            this.Controls.Add(this.spc);
            this.Controls.Add(this.panel_tool);
            this.Name = "TestDrawBoardForm";
            this.Text = "TestDrawBoardForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestDrawBoardForm_FormClosing);
            this.Load += new System.EventHandler(this.TestDrawBoardForm_Load);
            this.Shown += new System.EventHandler(this.TestDrawBoardForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spc)).EndInit();
            this.spc.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
