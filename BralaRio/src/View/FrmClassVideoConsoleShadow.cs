/*
 * Provides the translucent strip under the console bar: a borderless black 300x40 form at 0.6
 * opacity with no controls. Having no buttons, it maps mouse clicks onto the console's button
 * positions by coordinates. It raises the same classVideoVisible and classVideoClose events, which
 * ClassUserVideoFrm routes to the same handlers as the console's.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BralaRio.View
{
    public class FrmClassVideoConsoleShadow : Form
    {
        /// <summary>
        /// These have the same signatures as the console's delegates, so one handler method serves
        /// both bars.
        /// </summary>
        public delegate void ClassVideoVisible(object sender, EventArgs e);
        public delegate void ClassVideoClose(object sender, EventArgs e);

        //可见按钮变化事件
        private ClassVideoVisible classVideoVisibleHandler;
        //关闭按钮变化事件
        private ClassVideoClose classVideoCloseHandler;

        private System.ComponentModel.IContainer components = null;

        #region 公有属性
        /// <summary>
        /// Add and remove use the same compare-and-swap retry loop as FrmClassVideoConsole: a new
        /// delegate list is stored only if the field is unchanged since it was read.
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
        public FrmClassVideoConsoleShadow()
        {
            InitializeComponent();
        }

        //鼠标单击事件控制
        private void FrmClassVideoConsoleShadow_MouseClick(object sender, MouseEventArgs e)
        {
            // The bounds are strict, so visibility fires only for x 14–32 and y 13–30. e is in
            // client coordinates, which match the console's because ClassUserVideoFrm gives both
            // bars the same size and location.
            if (e.X > 13 && e.X < 33)//划分可见点击的范围
            {
                if (e.Y > 12 && e.Y < 31)
                {
                    //自定义可建议事件
                    classVideoVisibleHandler(sender, e);
                }
            }

            // Close fires for x 259–287 and y 13–30. A click at (270, 20) raises close and one at
            // (40, 20) raises nothing. The two regions never overlap, so one click raises at most
            // one event.
            if (e.X > 258 && e.X < 288)//划分关闭点击的范围
            {
                if (e.Y > 12 && e.Y < 31)
                {
                    //自定义关闭窗口事件
                    classVideoCloseHandler(sender, e);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 0.6 opacity set here makes the strip translucent, while the console above it draws
        /// only its buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmClassVideoConsoleShadow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(300, 40);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmClassVideoConsoleShadow";
            this.Opacity = 0.6D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FrmClassVideoConsoleShadow_MouseClick);
            this.ResumeLayout(false);

        }
    }
}
