/*
 * Starts the Windows Forms client. It first sets up log4net and sends exceptions that nothing else
 * catches, on the UI thread and on other threads, to an error log. It then claims a named system
 * mutex so that only one running instance reaches the login form. GetExceptionMsg turns an
 * exception into a timestamped text block, used by the startup catch and by both handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using BralaRio.UtilityHelper;
using System.Reflection;
using System.IO;
using System.Threading;
using BralaRio.Properties;

namespace BralaRio
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the mutex object stays referenced for as long as the message
        /// loop runs.
        /// </summary>
        public static Mutex mutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                //初始化log4net
                log4net.Config.XmlConfigurator.Configure();
                // CatchException sends exceptions from UI-thread event handlers to the
                // ThreadException event. It has to be set before any control is created.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                // Covers exceptions raised on non-UI threads; the handler only logs, and the
                // runtime still ends the process afterwards.
                System.AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            }
            catch (Exception ex)
            {
                // If the logging or handler setup throws, the user sees the report and startup
                // goes on without the handlers.
                string str = GetExceptionMsg(ex, string.Empty);
                MessageBox.Show(str, "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These two calls must come before the first window is created, because they only
            // affect windows made afterwards.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With initiallyOwned set to false, the constructor only opens or creates the named
            // mutex; WaitOne below is what takes ownership.
            mutex = new Mutex(false, "pelrozo");
            bool flag = false;
            try
            {
                // A zero timeout tests without blocking: true only when no other process holds
                // "pelrozo", and this process then owns it.
                flag = mutex.WaitOne(0, false);
            }
            catch (ObjectDisposedException ob)
            {
                LogManager.WriteError(ob.ToString());
                Process p = new Process();
                p.StartInfo.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                p.Start();
            }
            catch (AbandonedMutexException ex)
            {
                // In this case flag stays false, so after this message the already-running branch
                // below also runs and exits.
                MessageBox.Show("程序异常退出!" + ex.ToString(), "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Only the instance that acquired the mutex shows the login form; Application.Run
            // blocks until that form closes.
            if (flag)
            {
                Utility.PrintInfo("Application start at:" + DateTime.Now + " with version:" + Utility.GetAppVersion(), true);
                FrmLogin frmLogin = new FrmLogin();
                Application.Run(frmLogin);
            }
            else
            {
                MessageBox.Show("程序已运行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Ends this second instance with exit code 0 without starting a message loop.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 捕获主窗口异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string str = GetExceptionMsg(e.Exception, e.ToString());
            LogManager.WriteError(str);
        }

        /// <summary>
        /// 系统异常
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="backStr"></param>
        /// <returns></returns>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder();
            st.AppendLine("[Occur time]:" + System.DateTime.Now.ToString());

            // The timestamp is always written. Type, message and stack trace follow only when ex
            // is not null; otherwise only backStr is added.
            if (ex != null)
            {
                st.AppendLine("[Exception type]:" + ex.GetType().Name);
                st.AppendLine("[Exception info]:" + ex.Message);
                st.AppendLine("[Stack call]:" + ex.StackTrace);
            }
            else
            {
                st.AppendLine("[Unhandled exception]:" + backStr);
            }
            return st.ToString();
        }

        /// <summary>
        /// 系统异常
        /// </summary><param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case the as cast yields null and
            // the report falls back to e.ToString().
            string str = GetExceptionMsg(e.ExceptionObject as Exception, e.ToString());
            LogManager.WriteError(str);
        }
    }
}
