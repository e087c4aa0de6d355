/*
 * Checks the byte framing on its own. EtProto builds frames, Form1.CheckDataOk judges a reply
 * frame, and ClsBase.CheckData cuts a frame out of a received buffer.
 */
using System.Linq;
using Xunit;

namespace BrineVan.Tests
{
    /// <summary>The frame rules that the board jobs rest on.</summary>
    public class ProtocolTests
    {
        [Fact]
        public void FrameHasHeaderBigEndianLengthAndBcc()
        {
            // The length 0x0005 counts the command, the subcommand, two data bytes and the check
            // byte; 0x05^0x80^0x01^0x60^0x01 gives a check byte of 0xE5.
            byte[] frame = new EtProto(0x80, 0x01, new byte[] { 0x60, 0x01 }).GetBytes();
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x00, 0x05, 0x80, 0x01, 0x60, 0x01, 0x05 ^ 0x80 ^ 0x01 ^ 0x60 ^ 0x01 }, frame);
            // With 0x100 data bytes the length is 0x0103, and its high byte comes first.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x01, 0x03 }, new EtProto(0x90, 0x01, new byte[0x100]).GetBytes().Take(4));
            Assert.Equal(frame, new EtProto().GetEtProto(0x80, 0x01, new byte[] { 0x60, 0x01 }).GetBytes());
            Assert.Equal(new EtProto(0x70, 0x01, null).GetBytes().Last(), new EtProto(0x70, 0x01, null).GetBcc());
        }

        [Fact]
        public void CheckDataOkWantsStatusZeroAndTheDeclaredLength()
        {
            Ui.Config(0, 1, 0);
            using (Form1 form = new Form1())
            {
                // This frame has status 0x00 and check byte 0xDB. The next one has a correct check
                // byte but status 0x01, and the one after declares 7 bytes where only 5 follow.
                byte[] ok = { 0xFF, 0xFF, 0x00, 0x05, 0x9F, 0x01, 0x40, 0x00, 0xDB };
                Assert.True(form.CheckDataOk(ok));
                Assert.False(form.CheckDataOk(new byte[] { 0xFF, 0xFF, 0x00, 0x05, 0x8F, 0x01, 0x20, 0x01, 0xAA }));
                Assert.False(form.CheckDataOk(new byte[] { 0xFF, 0xFF, 0x00, 0x07, 0x8F, 0x01, 0x60, 0x00, 0x01 }));
                Assert.False(form.CheckDataOk(new byte[] { 0xFF, 0xFF, 0x00, 0x05, 0x9F, 0x01, 0x40 }));
                Assert.False(form.CheckDataOk(null));
            }
        }

        [Fact]
        public void CheckDataPicksTheFrameOutOfTheBuffer()
        {
            // The two bytes before FF FF are dropped; the second buffer has no FF FF pair, so it
            // gives null.
            byte[] buffer = { 0x12, 0x00, 0xFF, 0xFF, 0x00, 0x05, 0x9F, 0x01, 0x40, 0x00, 0xDB };
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0x00, 0x05, 0x9F, 0x01, 0x40, 0x00, 0xDB }, ClsBase.CheckData(buffer));
            Assert.Null(ClsBase.CheckData(new byte[] { 0x12, 0xFF, 0x00, 0xFF }));
        }
    }
}
