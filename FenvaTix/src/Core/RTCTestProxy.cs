/*
 * Wraps another RTCTest and passes each of its callbacks on through the UI thread. Start
 * subscribes the proxy to the wrapped test before starting it, and Stop unsubscribes it after
 * stopping, so the proxy receives callbacks only between these calls. Each callback picks the
 * proxy's own most recently added listener and hands the call to uiThread.Invoke.
 */
using FenvaTix.Core.RTC;
using System.Collections.Generic;
using System.Linq;

namespace FenvaTix.Core
{
    public class RTCTestProxy : RTCTest,RTCTestListener
    {
        private UIThread uiThread;

        /// <summary>
        /// The underlying test whose listener list this proxy joins. The proxy's own list below is
        /// separate from it.
        /// </summary>
        private RTCTest test;

        private LinkedList<RTCTestListener> rtcTestListeners = new LinkedList<RTCTestListener>();

        public RTCTestProxy(RTCTest test, UIThread uiThread)
        {
            this.test = test;
            this.uiThread = uiThread;
        }
        
        public void Start(int timeout)
        {
            // Subscribing before Start means callbacks raised while the wrapped Start runs are not
            // missed.
            test.AddRTCTestListener(this);
            test.Start(timeout);
        }

        public void Stop()
        {
            // The wrapped test is stopped before the proxy unsubscribes, so anything reported
            // while it stops still reaches the proxy.
            test.Stop();
            test.RemoveRTCTestListener(this);
        }

        public void OnRTCTestStartRecord()
        {
            // The listener is read under the lock but called outside it, so the UI-thread call
            // never holds the list lock. The lambda captures this local, so a listener removed
            // after the read still receives this one call.
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener!=null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestStartRecord();
                });
            }
        }

        public void OnRTCTestPlayingVolume(uint volume)
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestPlayingVolume(volume);
                });
            }
        }

        public void OnRTCTestStartPlay()
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestStartPlay();
                });
            }
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestRecordingVolume(volume);
                });
            }
        }

        public void OnRTCTestLastmileQuality(int type)
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestLastmileQuality(type);
                });
            }
        }

        public void OnRTCTestTestError(int reason)
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestTestError(reason);
                });
            }
        }

        public void OnRTCTestTestCompalted()
        {
            RTCTestListener listener;
            lock (rtcTestListeners)
            {
                listener = rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestTestCompalted();
                });
            }
        }

        /// <summary>
        /// Each added listener takes over from the previous one as the receiver. Earlier listeners
        /// receive calls again once the later ones are removed.
        /// </summary>
        public void AddRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.AddLast(listener);
            }
        }
        public void RemoveRTCTestListener(RTCTestListener listener)
        {
            lock (rtcTestListeners)
            {
                rtcTestListeners.Remove(listener);
            }
        }
    }
}
