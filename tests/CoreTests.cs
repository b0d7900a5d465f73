using System.Collections.Generic;
using System.Drawing;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;
using FenvaTix.Core.RTM;
using WhiteBoardDll;
using Xunit;

namespace Tests
{
    public class CoreTests
    {
        // J20: a stroke encoded by one client decodes on the other as the same stroke, scaled
        // from the sender's page to the receiver's through the server page.
        [Fact]
        public void StrokeSurvivesEncodeAndDecode()
        {
            var server = new Size(1000, 1414);
            var meta = new DrawMeta
            {
                drawPen = new Pen(Color.Red, 3f),
                drawType = DrawOpType.DrawLine,
                pointLsit = new List<PointF> { new PointF(10, 20), new PointF(30, 40), new PointF(50, 45) },
            };
            Packet packet = new WhiteboardEncoder(new Size(500, 707), server).EncodeDrawLine(meta, 0, 707, 1000001);
            Packet received = PacketBase64.Decode(PacketBase64.Encode(packet));
            Assert.Equal("22200", received.Head());

            var decoder = new WhiteboardDecoder(new Size(1000, 1414), server);
            var ops = decoder.DecodePacket(received);
            Assert.Equal(1000001, ops.opsID);
            WhiteboardData data = decoder.DecodeBoardOps(ops);
            Assert.Equal(SycDrawCmdType.SyncLineCmd, data.type);
            var drawn = (DrawMeta)data.data;
            Assert.Equal(new PointF(20, 40), drawn.pointLsit[0]);
            Assert.Equal(new PointF(100, 90), drawn.pointLsit[2]);
            Assert.Equal(Color.Red.ToArgb(), drawn.drawPen.Color.ToArgb());
        }

        // The server's answer codes become the start errors the screens explain; an unknown code
        // keeps the caller's default, and a missing reason is derived from the error.
        [Fact]
        public void ApiCodesBecomeStartErrors()
        {
            Assert.Equal(ClassCallStartErrorCode.ClassIdError, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(5001, ClassCallStartErrorCode.JOIN_ROOM_ERROR));
            Assert.Equal(ClassCallStartErrorCode.InvalidCookie, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(1101, ClassCallStartErrorCode.JOIN_ROOM_ERROR));
            Assert.Equal(ClassCallStartErrorCode.CHECK_CALL_ERROR, ErrorCodeConverter.ApiErrorCode2ClassCallStartErrorCode(4242, ClassCallStartErrorCode.CHECK_CALL_ERROR));
            Assert.Equal((int)ClassCallStartErrorCode.START_TIMEOUT + 9999, ErrorCodeConverter.GetClassCallNetErrorReason(ClassCallStartErrorCode.START_TIMEOUT, -1));
            Assert.Equal(ClassSessionErrorCode.RTC_TOKEN_ERROR, ErrorCodeConverter.ApiErrorCode2ClassSessionErrorCode(2003, ClassSessionErrorCode.RTC_TOKEN_ERROR));
        }
    }
}
