using HartFrameLib;
using Xunit;

namespace HartLibraries.Tests
{
    public class HartFrameTests
    {
        [Fact]
        public void ShortRequestIsFramedAndItsReplyParsedBackWithStatusAndData()
        {
            var request = new ShortFrame(5) { Address = 3, Command = 0 };
            byte[] tx = request.Buffer;
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x03, 0x00, 0x00, 0x02 ^ 0x03 }, tx);

            var reply = new ShortReplyFrame(5) { Address = 3, Command = 0, Data = new byte[] { 0xFE, 0x0E, 0x7A } };
            reply.Status = new ResponseStatus(0x00, 0x40);
            byte[] rx = reply.Buffer;

            Assert.True(ShortReplyFrame.TryParse(rx, rx.Length, out ShortReplyFrame parsed));
            Assert.Equal(3, parsed.Address);
            Assert.Equal(new byte[] { 0xFE, 0x0E, 0x7A }, parsed.Data);
            Assert.Equal(0x40, parsed.Status.Bytes[1]);
            Assert.False(parsed.Status.IsError);

            rx[rx.Length - 1] ^= 0xFF;
            Assert.False(ShortReplyFrame.TryParse(rx, rx.Length, out parsed));
        }
    }
}
