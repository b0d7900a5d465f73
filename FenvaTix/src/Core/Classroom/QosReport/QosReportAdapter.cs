/*
 * Defines the shapes that Newtonsoft.Json serializes for quality reports. QosEntity holds the
 * shared header of time, username, channel and type, plus an arbitrary object under the "event"
 * key. QosBaseInfo is the same header without that object, and the remaining classes hold
 * per-metric numbers for remote audio, network quality, RTC totals, last-mile quality, audio
 * transport and volume.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace FenvaTix.Core.Classroom.QosReport
{
    public class QosEntity
    {
        public long time;
        public string username;
        public int channel;
        /// <summary>
        /// StringEnumConverter writes type by its enum name instead of its number, and detailEvent
        /// is written under the key "event", a name a plain C# field cannot take.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Qostype type { get; set; }

        [JsonProperty("event")]
        public object detailEvent;

    }

    /// <summary>
    /// Same header fields and the same enum-name serialization as QosEntity, without the event
    /// member.
    /// </summary>
    public class QosBaseInfo
    {
        public long time;
        public string username;
        public int channel;
        [JsonConverter(typeof(StringEnumConverter))]
        public Qostype type { get; set; }
    }



    public class QosRemoteAudioStats
    {
        public int uid;
        public int quality;
        public int networkTransportDelay;
        public int jitterBufferDelay;
        public int audioLossRate;
    }

    public class QosNetworkQuality
    {
        public int uid;
        public int txQuality;
        public int rxQuality;
    }

    public class QosRtcStats
    {
        public int duration;
        public int txBytes;
        public int rxBytes;
        public int txKBitRate;
        public int rxKBitRate;
        public int rxAudioKBitRate;
        public int txAudioKBitRate;
        public int rxVideoKBitRate;
        public int txVideoKBitRate;
        public int lastmileDelay;
        public int userCount;
        public double cpuAppUsage;
        public double cpuTotalUsage;
    }

    public class QosLastmileQuality
    {
        public int quality;
    }

    public class QosRemoteAudioTransportStats
    {
        public int uid;
        public int delay;
        public int lost;
        public int rxKBitRate;
    }


    class QosAudioVolume
    {
        //性能中的声量统计
        public int volume;

    }
}
