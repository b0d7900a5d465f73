using FenvaTix.Core.Classroom;

namespace BralaRio.View.ClassRoom
{
    /// <summary>
    /// The audio quality of a side as the course detail graph draws it: a fraction that the graph
    /// turns into a percent (above 80 good, below 30 bad, between them middling).
    /// </summary>
    public static class NetQuality
    {
        public enum NetAudioQuality
        {
            Default,
            Good,
            Bad,
            Unconnected
        }

        public static NetAudioQuality AudioQuality2NetQuality(AudioQuality quality)
        {
            switch (quality)
            {
                case AudioQuality.Good:
                    return NetAudioQuality.Good;
                case AudioQuality.Bad:
                    return NetAudioQuality.Bad;
                default:
                    return NetAudioQuality.Unconnected;
            }
        }

        /// <summary>Good and no report yet draw good, bad draws middling, no connection draws bad.</summary>
        public static float enum2Float(NetAudioQuality quality)
        {
            switch (quality)
            {
                case NetAudioQuality.Bad:
                    return 0.5f;
                case NetAudioQuality.Unconnected:
                    return 0f;
                default:
                    return 1f;
            }
        }
    }
}
