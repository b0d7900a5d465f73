/*
 * Runs work on the thread that owns a given WinForms control.
 */
using System;

namespace FenvaTix.Core
{
    public class UIThread
    {
        private System.Windows.Forms.Control mainControl;

        public UIThread(System.Windows.Forms.Control control)
        {
            this.mainControl = control; 
        }

        public delegate void Func();
        public void Invoke(Func func)
        {
            // BeginInvoke queues the call and returns without waiting for it to run.
            this.mainControl.BeginInvoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                func();
            }));
        }
    }
}
