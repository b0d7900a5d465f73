using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>The gate's protobuf bodies as both ends encode and decode them.</summary>
    public class GateProtocolTests
    {
        [Fact]
        public void AuthRoundTripKeepsTokenAndLeavesMissingInfoNull()
        {
            var ms = new MemoryStream();
            ProtoBuf.Serializer.Serialize(ms, new Gate.Auth { Token = "t-1" });
            ms.Position = 0;
            var back = ProtoBuf.Serializer.Deserialize<Gate.Auth>(ms);
            Assert.Equal("t-1", back.Token);
            Assert.Null(back.Info);
        }
    }
}
