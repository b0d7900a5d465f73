using FenvaTix.Core.CoreApi;

namespace BralaRio.View
{
    /// <summary>The heartbeat's room state handed on to the course detail form.</summary>
    public delegate void UpdateCourseDetaiFrmHandler(RoomStatusResult roomState, bool otherReallyCorrectJoin);

    /// <summary>The net quality of the teacher and of the student (0..1), for the course detail graph.</summary>
    public delegate void UpdateCourseDetailNetQuality(float teacherQuality, float studentQuality);

    /// <summary>The classroom closed; the host shows what comes after the class.</summary>
    public delegate void CloseNewDrwaBoardMainFormDelegate();

    /// <summary>The user was logged in elsewhere; the host logs out.</summary>
    public delegate void KickOutNewDrwaBoardMainFormDelegate();
}
