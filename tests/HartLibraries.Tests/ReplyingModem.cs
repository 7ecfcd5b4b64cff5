using System;
using System.Collections.Generic;
using CommandTransactionLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using Xunit;

namespace HartLibraries.Tests
{
    /// <summary>
    /// Test modem: keeps the long request frame it gets and answers it with the next queued
    /// reply data, framed by HartFrameLib with status 00 00.
    /// </summary>
    internal class ReplyingModem : IModem
    {
        private readonly Queue<byte[]> _replies = new Queue<byte[]>();

        public LongFrame LastRequest { get; private set; }

        public bool Active => true;

        public void Open() { }

        public void Close() { }

        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            LongFrame request;
            if (!LongFrame.TryParse(txBuffer, out request))
                throw new InvalidOperationException("not a long request frame");
            LastRequest = request;
            var reply = new LongReplyFrame(5) { Address = request.Address, Command = request.Command, Data = _replies.Dequeue() };
            reply.Status = new ResponseStatus(0x00, 0x00);
            var buf = reply.Buffer;
            Array.Copy(buf, rxBuffer, buf.Length);
            return buf.Length;
        }

        /// <summary>
        /// Runs one command the way the plug-ins do and gives back the request data sent.
        /// </summary>
        public byte[] Execute(HartUniversalDevice device, HartCommand command, params byte[] replyData)
        {
            _replies.Enqueue(replyData);
            var transaction = new HartLongCommandTransaction(this, device, command);
            transaction.Execute();
            Assert.Equal("OK", transaction.Status.ToString());
            return LastRequest.Data;
        }
    }
}
