/*
 * Contract to open, close and mute video and to attach local and remote video to Windows Forms
 * controls.
 */
using System.Windows.Forms;

namespace FenvaTix.Core.RTC
{
    public interface Video
    {
        void Open();

        void Close();

        void Mute(bool mute);
        void SetupLocalVideo(Control localVideo);
        void SetupRemoteVideo(Control remoteVideo);
    }
}
