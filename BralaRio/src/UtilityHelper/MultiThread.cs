/*
 * Keeps a shared last-operation time guarded by lockTime. It also offers a test that starts
 * background threads, which run one at a time at least three seconds apart. Each thread holds the
 * lock while it sleeps, so LastOperyTime reads and writes wait until that thread finishes.
 */
using System;
using System.Linq;
using System.Media;
using System.Threading;
using System.Net.NetworkInformation;
namespace BralaRio.UtilityHelper
{
    public class MultiThread
    {
        //操作时间
        private static  DateTime lastOperyTime = DateTime.Now;
        private static object lockTime = new object();
        public static DateTime LastOperyTime
        {
            get
            {
                lock (lockTime)
                {
                    return lastOperyTime;
                }
            }
            set
            {
                lock (lockTime)
                {
                    lastOperyTime = value;
                }
            }
        }
        public static System.Media.SoundPlayer player;
       
        public void Start(int times)  //测试多线程
        {
            for (int i = 0; i < times; i++)
            {
                System.Threading.Thread testThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoSomeThing));
                testThread.Name = i.ToString();
                testThread.SetApartmentState(System.Threading.ApartmentState.MTA);
                testThread.IsBackground = true;
                testThread.Start();
            }
        }
     
        private void DoSomeThing()
        {
            lock (lockTime)
            {
                var minInterval = 3000;
                // Sleeps for whatever remains of the 3000 ms gap since the last run. With 1200 ms
                // elapsed it sleeps 1800 ms; with 5000 ms elapsed, Min caps the elapsed time at
                // 3000 and the sleep is 0.
                System.Threading.Thread.Sleep(Math.Max(0, minInterval - (int)Math.Min(minInterval, (DateTime.Now - lastOperyTime).TotalMilliseconds)));
                var msg = string.Format("线程ID:{0},执行时间：{1}", System.Threading.Thread.CurrentThread.Name, DateTime.Now.ToString("yyyy-MM-dd-HH:mm:ss:ffff"));
                System.Console.WriteLine(msg);
                lastOperyTime = DateTime.Now;
            }
        }
    }
}
