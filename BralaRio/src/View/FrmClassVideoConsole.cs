/*
 * Draws the button bar over the bottom of ClassUserVideoFrm. It is a 300x40 borderless form whose
 * black background is also its transparency key, so only the picture-box buttons show above the
 * translucent shadow form beneath. Clicks on the visibility and close boxes are raised again as
 * classVideoVisible and classVideoClose. ChangeImage lets the owner swap the visibility button's
 * image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public class FrmClassVideoConsole : Form
    {
        public delegate void ClassVideoVisible(object sender, EventArgs e);
        /// <summary>
        /// Both delegate types have EventHandler's signature, so the owner's handler methods
        /// subscribe directly.
        /// </summary>
        public delegate void ClassVideoClose(object sender, EventArgs e);

        #region 私有属性
        //可见按钮变化事件
        private ClassVideoVisible classVideoVisibleHandler;
        //关闭按钮变化事件
        private ClassVideoClose classVideoCloseHandler;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picBtn_VisualChange;
        private System.Windows.Forms.PictureBox picBtn_Close;
        private System.Windows.Forms.PictureBox picBtn_IsVisible;
        #endregion
        #region 公有属性
        /// <summary>
        /// Lock-free add: read the current delegate, build the combined one, and store it with
        /// CompareExchange only if the field still holds what was read. If another thread changed
        /// the field in between, retry with the new value.
        /// </summary>
        public event ClassVideoVisible classVideoVisible
        {
            add
            {
                ClassVideoVisible classVideoVisible = this.classVideoVisibleHandler;
                ClassVideoVisible classVideoVisible2;
                do
                {
                    classVideoVisible2 = classVideoVisible;
                    ClassVideoVisible value2 =
                        (ClassVideoVisible)Delegate.Combine(classVideoVisible2, value);
                    classVideoVisible =
                        System.Threading.Interlocked.CompareExchange<ClassVideoVisible>(ref classVideoVisibleHandler, value2,
                                                                                        classVideoVisible2);
                }
                while ((classVideoVisible != classVideoVisible2));
            }
            // Uses the same retry loop as add but with Delegate.Remove. Removing a handler that is
            // not subscribed leaves the list unchanged.
            remove
            {
                ClassVideoVisible classVideoVisible = this.classVideoVisibleHandler;
                ClassVideoVisible classVideoVisible2;
                do
                {
                    classVideoVisible2 = classVideoVisible;
                    ClassVideoVisible value2 =
                        (ClassVideoVisible)Delegate.Remove(classVideoVisible2, value);
                    classVideoVisible =
                        System.Threading.Interlocked.CompareExchange<ClassVideoVisible>(ref classVideoVisibleHandler, value2,
                                                                                        classVideoVisible2);
                }
                while ((classVideoVisible != classVideoVisible2));
            }
        }
        /// <summary>
        /// Uses the same compare-and-swap pattern as classVideoVisible, for the close handler
        /// field.
        /// </summary>
        public event ClassVideoClose classVideoClose
        {
            add
            {
                ClassVideoClose classVideoClose = this.classVideoCloseHandler;
                ClassVideoClose classVideoClose2;
                do
                {
                    classVideoClose2 = classVideoClose;
                    ClassVideoClose value2 =
                        (ClassVideoClose)Delegate.Combine(classVideoClose2, value);
                    classVideoClose =
                        System.Threading.Interlocked.CompareExchange<ClassVideoClose>(ref classVideoCloseHandler, value2,
                                                                                      classVideoClose2);
                }
                while ((classVideoClose != classVideoClose2));
            }
            remove
            {
                ClassVideoClose classVideoClose = this.classVideoCloseHandler;
                ClassVideoClose classVideoClose2;
                do
                {
                    classVideoClose2 = classVideoClose;
                    ClassVideoClose value2 =
                        (ClassVideoClose)Delegate.Remove(classVideoClose2, value);
                    classVideoClose =
                        System.Threading.Interlocked.CompareExchange<ClassVideoClose>(ref classVideoCloseHandler, value2,
                                                                                      classVideoClose2);
                }
                while ((classVideoClose != classVideoClose2));
            }
        }
        #endregion
        //构造函数
        public FrmClassVideoConsole()
        {
            InitializeComponent();

            //隐藏管理按钮
            this.picBtn_VisualChange.Visible = false;

            // Starts with the default image, the one ChangeImage(true) restores.
            picBtn_IsVisible.Image = BralaRio.Properties.Resources.课堂视频对方可见;
        }

        #region 私有方法

        //可见状态改变时
        private void picBtn_IsVisible_Click(object sender, EventArgs e)
        {
            //自定义可建议事件
            classVideoVisibleHandler(sender, e);
        }
        //关闭窗口时
        private void picBtn_Close_Click(object sender, EventArgs e)
        {
            //自定义关闭窗口事件
            classVideoCloseHandler(sender, e);
        }

        //外部接口
        public void ChangeImage( bool status)
        {
            // true selects the default image and false the alternate. ClassUserVideoFrm passes
            // true on show and on close, and its mute flag as it was before the toggle on clicks.
            if (status)
            {
                this.picBtn_IsVisible.Image = BralaRio.Properties.Resources.课堂视频对方可见;
            }
            else
            {
                this.picBtn_IsVisible.Image = BralaRio.Properties.Resources.课堂视频不可见;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FrmClassVideoConsoleShadow hit-tests by coordinates at these button positions, (13,12)
        /// and (258,12), so moving a button here needs a matching change there.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBtn_VisualChange = new System.Windows.Forms.PictureBox();
            this.picBtn_Close = new System.Windows.Forms.PictureBox();
            this.picBtn_IsVisible = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_VisualChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_IsVisible)).BeginInit();
            this.SuspendLayout();
            // 
            // picBtn_VisualChange
            // 
            this.picBtn_VisualChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picBtn_VisualChange.BackColor = System.Drawing.Color.Transparent;
            this.picBtn_VisualChange.Image = BralaRio.Properties.Resources.课堂视频切换镜头;
            this.picBtn_VisualChange.Location = new System.Drawing.Point(68, 12);
            this.picBtn_VisualChange.Name = "picBtn_VisualChange";
            this.picBtn_VisualChange.Size = new System.Drawing.Size(30, 19);
            this.picBtn_VisualChange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBtn_VisualChange.TabIndex = 20;
            this.picBtn_VisualChange.TabStop = false;
            // 
            // picBtn_Close
            // 
            this.picBtn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picBtn_Close.BackColor = System.Drawing.Color.Transparent;
            this.picBtn_Close.Image = BralaRio.Properties.Resources.课堂视频窗体关闭;
            this.picBtn_Close.Location = new System.Drawing.Point(258, 12);
            this.picBtn_Close.Name = "picBtn_Close";
            this.picBtn_Close.Size = new System.Drawing.Size(30, 19);
            this.picBtn_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBtn_Close.TabIndex = 19;
            this.picBtn_Close.TabStop = false;
            this.picBtn_Close.Click += new System.EventHandler(this.picBtn_Close_Click);
            // 
            // picBtn_IsVisible
            // 
            this.picBtn_IsVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picBtn_IsVisible.BackColor = System.Drawing.Color.Transparent;
            this.picBtn_IsVisible.Image = BralaRio.Properties.Resources.课堂视频对方可见;
            this.picBtn_IsVisible.Location = new System.Drawing.Point(13, 12);
            this.picBtn_IsVisible.Name = "picBtn_IsVisible";
            this.picBtn_IsVisible.Size = new System.Drawing.Size(30, 19);
            this.picBtn_IsVisible.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBtn_IsVisible.TabIndex = 18;
            this.picBtn_IsVisible.TabStop = false;
            this.picBtn_IsVisible.Click += new System.EventHandler(this.picBtn_IsVisible_Click);
            // 
            // FrmClassVideoConsole
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 40);
            this.ControlBox = false;
            this.Controls.Add(this.picBtn_VisualChange);
            this.Controls.Add(this.picBtn_Close);
            this.Controls.Add(this.picBtn_IsVisible);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClassVideoConsole";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.Black;
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_VisualChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBtn_IsVisible)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
