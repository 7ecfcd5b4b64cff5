/*
 * A serial port at 1200 baud with odd parity that sends a request frame and collects the reply by
 * polling for incoming bytes. Under a lock, SendFrame writes the frame. Read then waits up to one
 * timeout for the first byte and keeps reading while more bytes arrive within a shorter gap.
 * Closing is deferred: Close arms a SmartTimer for CloseDelay ms, Open re-arms it with -1 so the
 * close is called off, and DoClose runs when the timer fires.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using CommandTransactionLib;

namespace BTMPlugin
{
    public class Modem : SerialPort, IModem
    {
        /// <summary>
        /// SetupTimer replaces this timer once it has fired or been cancelled, because after that
        /// it no longer waits.
        /// </summary>
        private SmartTimer timer;
        private Timer msTimer = new Timer();
        /// <summary>
        /// Keeps concurrent callers from interleaving their frames or taking each other's replies.
        /// </summary>
        private readonly object _lockObject = new object();

        public Modem()
        {
            BaudRate = 1200;
            Parity = Parity.Odd;
            StopBits = StopBits.One;
            Handshake = Handshake.None;
            CloseDelay = 2000;
            ExtraCloseDelay = 500;
            ReadTotalTimeoutConstant = 750;
            ReadIntervalTimeout = 150;
            timer = new SmartTimer(DoClose, null, -1);//wait for explicit timeout
        }
       
        public int ReadTotalTimeoutConstant { get; set; }
        public int ReadIntervalTimeout { get; set; }
        public int CloseDelay { get; set; }
        public int ExtraCloseDelay { get; set; }

        #region IModem Members
       
        /// <summary>
        /// Returns the reply length, at most rxBuffer.Length, or 0 when nothing arrived within
        /// ReadTotalTimeoutConstant ms.
        /// </summary>
        public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            int received = 0;
            try
            {
                if (!SendFrame(txBuffer, txBuffer.Length, rxBuffer, out received, ReadTotalTimeoutConstant))
                {
                    return 0;
                }
            }
            catch (IOException)
            {
                throw;
            }
            return received;
        }
        #endregion

        public bool SendFrame(byte[] frame, int length, byte[] reply, out int received, int waitTimeOut)
        {
            if (length > frame.Length)
            {
                throw new ArgumentException("frame.Length < data_lenght_to_send");
            }
            bool result;
            if (Active)
            {
                lock (_lockObject)
                {
                    Write(frame, 0, length);
                    received = Read(reply, 0, reply.Length, waitTimeOut, ReadIntervalTimeout);
                    result = received > 0;
                }
            }
            else
            {
                throw new ApplicationException("You must call Open before using this method.");
            }
            return result;
        }

        /// <summary>
        /// Example: with length 10 and 4 bytes waiting, the first pass reads 4. If 6 more arrive
        /// within byteTimeOut ms, the next pass reaches 10 and returns; otherwise 4 is returned.
        /// </summary>
        public int Read(byte[] buffer, int offset, int length, int preTimeout, int byteTimeOut)
        {
            if (waitForBytes(preTimeout) == 0)
            {
                return 0;
            }
            int totalLength = 0;
            do
            {
                totalLength += base.Read(buffer, offset + totalLength, length - totalLength);
                if (totalLength == length)
                {
                    return totalLength;
                }
            } while (waitForBytes(byteTimeOut) > 0);
            return totalLength;
        }

        /// <summary>
        /// Polls every 10 ms until bytes arrive or timeout ms pass on msTimer; returns 0 on
        /// timeout, otherwise the number of bytes waiting.
        /// </summary>
        private int waitForBytes(int timeout)
        {
            long time_start = msTimer.Current + timeout;
            while (BytesToRead == 0)
            {
                if (msTimer.Current > time_start)
                {
                    return 0;
                }
                Thread.Sleep(10); 
            }
            return BytesToRead;
        }

        #region IModem Members

        public void Open()
        {
            SetupTimer();
            DoOpen();
        }

        /// <summary>
        /// A closed port means the old timer has fired or been cancelled and no longer waits, so a
        /// new one is built. On an open port, Reset(-1) replaces a pending CloseDelay countdown
        /// with an endless wait, which keeps the port open.
        /// </summary>
        private void SetupTimer()
        {
            if (!Active)
            {
                timer = new SmartTimer(DoClose, null, -1);//wait for explicit timeout
                return;
            }
            timer.Reset(-1); //wait for explicit timeout
        }

        private void DoOpen()
        {
            if (!Active)
            {
                try
                {
                    base.Open();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// An Open within CloseDelay ms keeps the port open. This hides SerialPort.Close rather
        /// than overriding it, so a call through a SerialPort reference closes the port at once.
        /// </summary>
        public new void Close()
        {
            timer.Reset(CloseDelay);
        }

        public new string PortName
        {
            get
            {
                return base.PortName;
            }
            // SerialPort rejects a name change while open, so the pending close is cancelled and
            // the port is closed right away.
            set
            {
                if (Active)
                {
                    timer.Cancel();
                    DoClose(null);
                }
                base.PortName = value;
            }
        }

        public bool Active
        {
            get { return IsOpen; }
        }
        #endregion

        /// <summary>
        /// Close errors are swallowed, and the ExtraCloseDelay pause follows only a successful
        /// close.
        /// </summary>
        private void DoClose(object state)
        {
            if (Active)
            {
                try
                {
                    base.Close();
                    Thread.Sleep(ExtraCloseDelay);
                }
                catch (Exception)
                {
                    //Ignore - Close failed
                }
            }
        }
    }
}
