/*
 * Drives the video side of an Agora session for WinForms controls: it starts and stops local
 * capture into one control, binds a remote user's stream to another control, and forwards remote
 * camera and video state changes to the last listener in a shared list. The constructor hooks
 * three engine callbacks, and SetupLocalVideo must run before Open for local video to start.
 * Controls are held through weak references, so a collected control turns the related step into a
 * no-op. Callbacks may run off the UI thread, so control work is marshalled with Invoke when
 * InvokeRequired says so, and the state flags are volatile.
 */
using AgoraClrLibrary;
using System.Linq;
using System.Windows.Forms;

namespace FenvaTix.Core.RTC {
    public class VideoImpl : Video {
        private AgoraClr agoraRTC;
        private System.WeakReference<Control> localVideoRef;
        private System.WeakReference<Control> remoteVideoRef;

        private System.Collections.Generic.LinkedList<RTCListener> onRTCListeners;
        /// <summary>
        /// Set by Open and by remote video events; it gates userEnableLocalVideo and suppresses
        /// repeated notifications.
        /// </summary>
        private volatile bool lastEnabledVideo = false;
        private volatile bool lastEnableLocalVideo = false;
        /// <summary>
        /// Makes Open and Close run their body once per open/close cycle.
        /// </summary>
        private volatile bool isOpened = false;

        public VideoImpl(
            AgoraClr agoraRTC,
            System.Collections.Generic.LinkedList<RTCListener> onRTCListeners) {
            this.agoraRTC = agoraRTC;
            this.onRTCListeners = onRTCListeners;

            // Handlers are combined with +, so any handlers already on the engine stay attached.
            agoraRTC.onUserEnableVideo = agoraRTC.onUserEnableVideo
                + new onUserEnableVideo(userEnableVideo);

            agoraRTC.onCameraReady = agoraRTC.onCameraReady
                + new onCameraReady(onCameraReady);

            agoraRTC.onUserEnableLocalVideo = agoraRTC.onUserEnableLocalVideo
                + new onUserEnableLocalVideo(userEnableLocalVideo);
        }

        public void Open() {
            // The opened flag is set before the local control is checked, so if no control is
            // available this Open does nothing and later Opens return early until Close resets the
            // flag.
            if (isOpened)
                return;
            isOpened = true;
            if (localVideoRef == null)
                return;
            Control localVideo = null;
            localVideoRef.TryGetTarget(out localVideo);
            if (localVideo == null)
                return;

            //开启视频
            lastEnabledVideo = true;
            var ve = new ClrVideoEncoderConfiguration(360, 240, FrameRate.FRAME_RATE_FPS_15, -1, OrientationMode.ORIENTATION_MODE_ADAPTIVE);
            agoraRTC.setVideoEncoderConfiguration(ve); //分辨率360x240,帧率15
            agoraRTC.setupLocalVideo(localVideo.Handle, 3, 0);
            agoraRTC.muteLocalVideoStream(false);
            agoraRTC.enableDualStreamMode(false);
            agoraRTC.enableVideo();
            agoraRTC.enableLocalVideo(true);
        }

        private void userEnableLocalVideo(int uid, bool enabled) {
            MethodInvoker d1 = null;
            // Remote local-video events are ignored until video has been enabled, either by Open
            // or by a remote enable event.
            if (!lastEnabledVideo) {
                FenvaTixLogger.Debug("还未开启视频功能");
                return;
            }

            Control remoteVideo = null;
            if (remoteVideoRef != null)
                remoteVideoRef.TryGetTarget(out remoteVideo);
            if (remoteVideo != null) {
                // Refresh has to run on the control's UI thread, so from another thread it is
                // invoked synchronously on that thread.
                if (remoteVideo.InvokeRequired) {
                    remoteVideo.Invoke(d1 ?? (d1 = new MethodInvoker(delegate() {
                        remoteVideo.Refresh();
                    })));
                } else {
                    remoteVideo.Refresh();
                }
            }

            // Only a change of state is logged and forwarded; two enabled=true events in a row
            // notify the listener once.
            if (lastEnableLocalVideo == enabled)
                return;
            lastEnableLocalVideo = enabled;

            FenvaTixStaticLog.Log(string.Format("rtc camera remote enable={0}", enabled));

            var lockHandle = false;
            try {
                // The lock is taken on the shared listener list itself, only the last listener is
                // called, and finally releases the lock only if it was acquired.
                System.Threading.Monitor.Enter((onRTCListeners), ref lockHandle);
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null) {
                    listener.OnRTCRemoteUserEnableCamera(uid, enabled);
                }
            } finally {
                if (lockHandle) {
                    System.Threading.Monitor.Exit((onRTCListeners));
                }
            }
        }

        public void Close() {
            if (!isOpened)
                return;
            isOpened = false;
            lastEnabledVideo = false;
            lastEnableLocalVideo = false;
            // Clearing both remote flags above means that after reopening, the next remote event
            // counts as a change and is forwarded.
            agoraRTC.muteLocalVideoStream(true);
            agoraRTC.enableLocalVideo(false);
            agoraRTC.disableVideo();
        }

        public void Mute(bool mute) {

            // Muting here turns local capture off rather than muting the stream; the engine's
            // return code is logged.
            var ret = agoraRTC.enableLocalVideo(!mute);

            FenvaTixStaticLog.Log(string.Format("rtc enableLocalVideo {0} result= {1}", mute, ret));

            Control localVideo = null;
            // After the change the local control is refreshed if it is still alive.
            localVideoRef.TryGetTarget(out localVideo);
            if (localVideo == null)
                return;

            localVideo.Refresh();
        }

        private void userEnableVideo(int uid, bool enabled) {
            MethodInvoker d1 = null;
            // When a remote user enables video, its uid is bound to the remote control's window
            // handle, on the UI thread because Handle is read there.
            if (enabled && remoteVideoRef != null) {
                Control remoteVideo = null;
                remoteVideoRef.TryGetTarget(out remoteVideo);
                if (remoteVideo != null) {
                    if (remoteVideo.InvokeRequired) {
                        remoteVideo.Invoke(d1 ?? (d1 = new MethodInvoker(delegate() {
                            int ret = agoraRTC.setupRemoteVideo(remoteVideo.Handle, 3, uid);
                            FenvaTixStaticLog.Log(string.Format("rtc enableLocalVideo result= {0}", ret));
                        })));
                    } else {
                        int ret = agoraRTC.setupRemoteVideo(remoteVideo.Handle, 3, uid);
                        FenvaTixStaticLog.Log(string.Format("rtc enableLocalVideo result= {0}", ret));
                    }
                }
            }

            // This is the same flag Open sets, so a remote disable clears it and
            // userEnableLocalVideo then ignores events until video is enabled again.
            if (lastEnabledVideo == enabled)
                return;
            lastEnabledVideo = enabled;

            FenvaTixStaticLog.Log(string.Format("rtc video remote enable={0}", enabled));

            var lockHandle = false;
            try {
                System.Threading.Monitor.Enter((onRTCListeners), ref lockHandle);
                var listener = onRTCListeners.LastOrDefault();
                if (listener != null) {
                    listener.OnRTCRemoteUserEnableVideo(uid, enabled);
                }
            } finally {
                if (lockHandle) {
                    System.Threading.Monitor.Exit((onRTCListeners));
                }
            }
        }

        private void onCameraReady() {
            var lockHandle = false;

            try {
                System.Threading.Monitor.Enter((onRTCListeners), ref lockHandle);
                // Last() throws on an empty list, hence the count check; returning inside try
                // still releases the lock in finally.
                if (onRTCListeners.Count() == 0)
                    return;
                var listener = onRTCListeners.Last();
                if (listener != null) {
                    listener.OnRTCCameraReady();
                }
            } finally {
                if (lockHandle) {
                    System.Threading.Monitor.Exit((onRTCListeners));
                }
            }
        }

        public void SetupLocalVideo(Control localVideo) {
            // Only a weak reference is kept, so the control's lifetime stays with its owner.
            localVideoRef = new System.WeakReference<Control>(localVideo);
        }

        public void SetupRemoteVideo(Control remoteVideo) {
            remoteVideoRef = new System.WeakReference<Control>(remoteVideo);
        }
    }
}
