using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>MyQueue's frame rules, as FrmMain's frame loop takes frames from it.</summary>
    public class MyQueueTests
    {
        private static readonly MyQueue Queue = MyQueue.GetQueue();

        private static List<byte[]> Frames(params byte[][] chunks)
        {
            Queue.ClearByteBuf();
            foreach (var chunk in chunks)
            {
                Queue.EnqueueByte(chunk);
            }
            var frames = new List<byte[]>();
            for (int i = 0; i < 50 && Queue.ByteCount() > 0; i++)
            {
                if (Queue.FindByByte())
                {
                    var frame = new byte[Queue.GetLenByByte()];
                    Queue.DequeueByte(frame, 0, frame.Length);
                    frames.Add(frame);
                }
            }
            return frames;
        }

        internal static byte[] F1(byte action, byte value)
        {
            var frame = new byte[16];
            frame[0] = 0xF1;
            frame[1] = action;
            frame[2] = value;
            frame[3] = 0xFF;
            frame[14] = CRC.CountCRC(frame.Take(14).ToArray());
            frame[15] = 0xEF;
            return frame;
        }

        private static byte[] With(byte[] head, byte[] crc) => head.Concat(crc).ToArray();

        private static byte[] Head(int length, params byte[] start) => start.Concat(new byte[length - start.Length]).ToArray();

        public static IEnumerable<object[]> GoodFrames()
        {
            var param = new byte[] { 0x01, 0x17, 0x00, 0x00, 0x04, 1, 2, 3, 4 };
            yield return new object[] { With(param, CRC.CalcCRC(param)) };
            yield return new object[] { With(param, CRC.Calculate16(param, 0, param.Length)) };
            var scan = new byte[] { 0xA0, 3, 1, 0, 0, 0, 0, 0, 0 }.Concat(Encoding.ASCII.GetBytes("a,b")).ToArray();
            yield return new object[] { With(scan, CRC.Calculate16(scan, 0, scan.Length)) };
            yield return new object[] { new byte[] { 0xA5, 1, 2, 0x5A } };
            yield return new object[] { Head(7, 0xA6).Concat(new byte[] { 0x6A }).ToArray() };
            yield return new object[] { Head(23, 0xA8).Concat(new byte[] { 0x8A }).ToArray() };
            var short9B = Head(30, 0x9B, 0x1E, 7);
            yield return new object[] { With(short9B, CRC.CountCRC8(short9B)) };
            var mid9B = Head(83, 0x9B, 0x53, 7);
            yield return new object[] { With(mid9B, CRC.GetKey(mid9B)) };
            var long9B = Head(158, 0x9B, 0x9E, 7);
            yield return new object[] { With(long9B, CRC.GetKey(long9B)) };
            var tiny9B = Head(22, 0x9B, 0x16, 7);
            yield return new object[] { With(tiny9B, CRC.CalcCRC(tiny9B)) };
            yield return new object[] { F1(2, 1) };
            var answer = new byte[] { 0xF5, 0x81, 0x7E, 0x09, 0x06 };
            yield return new object[] { With(answer, CRC.Calculate16(answer, 0, 5)) };
        }

        [Theory]
        [MemberData(nameof(GoodFrames))]
        public void EachStartByteTakesItsWholeCheckedFrame(byte[] frame)
        {
            var frames = Frames(new byte[] { 0x00, 0x33 }, frame);
            Assert.Single(frames);
            Assert.Equal(frame, frames[0]);
        }

        /// <summary>The good frames but the A5 to A8 markers, which carry no checksum.</summary>
        public static IEnumerable<object[]> CheckedFrames() => GoodFrames().Where(f => ((byte[])f[0])[0] < 0xA5 || ((byte[])f[0])[0] > 0xA8);

        [Theory]
        [MemberData(nameof(CheckedFrames))]
        public void AFrameWithABadChecksumIsNotTaken(byte[] frame)
        {
            var bad = frame.ToArray();
            bad[bad.Length - 2] ^= 0x55;
            Assert.Empty(Frames(bad).Where(f => f[0] == frame[0] && f.Length == frame.Length));
        }

        [Fact]
        public void AnAnswerWithABadChecksumIsDroppedAndTheNextFrameTaken()
        {
            var bad = new byte[] { 0xF5, 0x81, 0x7E, 0x09, 0x06, 0x00, 0x00 };
            Assert.Equal(F1(2, 1), Assert.Single(Frames(bad, F1(2, 1))));
        }

        [Fact]
        public void WhileLoadingAFrameThatArrivesInPartsIsAwaited()
        {
            var head = Head(30, 0x9B, 0x1E, 7);
            var frame = With(head, CRC.CountCRC8(head));
            Queue.IsLoad = true;
            try
            {
                Queue.ClearByteBuf();
                Queue.ClearLoadBuf();
                Queue.EnqueueByte(frame.Take(10).ToArray());
                Queue.EnqueueLoad(frame.Take(10).ToArray());
                Assert.False(Queue.FindByByte());
                Assert.False(Queue.FindByLoad());
                Queue.EnqueueByte(frame.Skip(10).ToArray());
                Queue.EnqueueLoad(frame.Skip(10).ToArray());
                Assert.True(Queue.FindByByte());
                Assert.True(Queue.FindByLoad());
            }
            finally
            {
                Queue.IsLoad = false;
            }
        }

        [Fact]
        public void TwoCommandEchoesBufferedTogetherComeAsOneUnit()
        {
            var frames = Frames(F1(1, 2).Concat(F1(2, 2)).ToArray());
            Assert.Equal(32, Assert.Single(frames).Length);
        }

        [Fact]
        public void BytesWithoutAStartByteAreDropped()
        {
            Frames(new byte[] { 0x10, 0x20, 0x30 });
            Assert.Equal(0, Queue.ByteCount());
        }

        [Fact]
        public void AnUnknownParameterHeaderWaitsUntilAHundredBytesPileUp()
        {
            Queue.ClearByteBuf();
            Queue.EnqueueByte(Head(100, 0x01, 0x02));
            Assert.False(Queue.FindByByte());
            Assert.Equal(100, Queue.ByteCount());
            Queue.EnqueueByte(new byte[] { 0x77 });
            Assert.False(Queue.FindByByte());
            Assert.Equal(100, Queue.ByteCount());
        }

        [Fact]
        public void ABacklogOver320DropsOneFrameSizedChunkAfterATake()
        {
            Queue.ClearByteBuf();
            Queue.EnqueueByte(F1(1, 1).Concat(Head(400, 0x9B)).ToArray());
            Assert.True(Queue.FindByByte());
            Queue.DequeueByte(new byte[16], 0, Queue.GetLenByByte());
            Assert.Equal(400 - 160, Queue.ByteCount());
            // A firmware frame still arriving is left whole.
            Queue.ClearByteBuf();
            Queue.EnqueueByte(F1(1, 1).Concat(Head(400, 0xF5, 0x81, 0x7E, 0x06)).ToArray());
            Assert.True(Queue.FindByByte());
            Queue.DequeueByte(new byte[16], 0, Queue.GetLenByByte());
            Assert.Equal(400, Queue.ByteCount());
        }

        [Fact]
        public void OverTheCapOfA1024ByteBufferEachPassDropsOneByte()
        {
            Queue.ClearByteBuf();
            Queue.EnqueueByte(Head(1100, 0xA5));
            Assert.False(Queue.FindByByte());
            Assert.Equal(1099, Queue.ByteCount());
            Queue.ClearByteBuf();
            Queue.EnqueueByte(Head(1000, 0xA5));
            Assert.False(Queue.FindByByte());
            Assert.Equal(1000, Queue.ByteCount());
        }
    }
}
