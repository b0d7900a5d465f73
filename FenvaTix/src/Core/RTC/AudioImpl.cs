/*
 * Wraps an Agora engine handle to control local audio: it mutes the outgoing stream, clamps and
 * applies playback and recording volumes, and turns audio on with a speech profile or off. Every
 * call is skipped when the engine passed to the constructor is null.
 */
using AgoraClrLibrary;

namespace FenvaTix.Core.RTC {

    public class AudioImpl : Audio {
        private AgoraClr agoraRTC;

        public AudioImpl(AgoraClr agoraRTC) {
            this.agoraRTC = agoraRTC;
        }

        public void Mute(bool mute) {
            if (agoraRTC != null) {
                agoraRTC.muteLocalAudioStream(mute);
            }
        }

        /// <summary>
        /// Playback volume is clamped to 0..255 before it reaches the engine; for example 300 is
        /// sent as 255 and -5 as 0.
        /// </summary>
        public void SetPlayingVolume(int value) {
            if (value < 0)
                value = 0;
            else if (value > 255) value = 255;
            if (agoraRTC != null) {
                agoraRTC.adjustPlaybackSignalVolume(value);
            }
        }

        /// <summary>
        /// Recording volume allows a wider range, 0..400, so 500 is sent as 400.
        /// </summary>
        public void SetRecordingVolume(int value) {
            if (value < 0)
                value = 0;
            else if (value > 400) value = 400;
            if (agoraRTC != null) {
                agoraRTC.adjustRecordingSignalVolumne(value);
            }
        }

        public void Open() {
            if (agoraRTC != null) {
                // The profile and scenario are set before audio is enabled.
                agoraRTC.setAudioProfile(AudioProfileType.SPEECH_STANDARD, AudioScenarioType.EDUCATION);
                agoraRTC.enableAudio();
            }
        }

        public void Close() {
            if (agoraRTC != null) {
                agoraRTC.disableAudio();
            }
        }
    }
}
