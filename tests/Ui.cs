using System;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>The tests' wait for the program: pumps this thread's messages (the program and the core post to it).</summary>
    internal static class Ui
    {
        /// <summary>True once cond holds; false when ms pass first.</summary>
        public static bool Until(Func<bool> cond, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return cond();
        }
    }
}
