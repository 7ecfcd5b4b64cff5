/*
 * Drives a Windows COM port through kernel32 calls for half-duplex, frame-based exchanges, and
 * adds a busy-wait high-resolution Timer used for byte-time delays. Open creates the handle, sets
 * the line to 1200 baud, 8 data bits, odd parity and one stop bit, then sets timeouts and DTR;
 * Close releases the handle. Changing PortName or SoftwareFlowControl on an open port closes and
 * reopens it. SendFrame purges input, raises RTS around the write when SoftwareFlowControl is on,
 * optionally watches the modem status lines, reads the reply, then pauses so the other side can
 * take the link. Open, Close, SendFrame and the SoftwareFlowControl setter serialize on
 * _lockObject, while the plain Read, Write and signal members don't take the lock.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Collections;
using System.Diagnostics;

namespace SerialInterface
{

  public class SerialPort
  {
    /// <summary>
    /// Mirrors the Win32 DCB bitfield word bit by bit; fDtrControl and fRtsControl are two-bit
    /// fields, so DTRControl1 alone means DTR_CONTROL_ENABLE (1) and RTSControl1 with RTSControl2
    /// means RTS_CONTROL_TOGGLE (3).
    /// </summary>
    [Flags]
    enum DCBFlags
    {
      Binary = 1,
      Parity = 2,
      OutXCTSFlow = 4,
      OutXDSRFlow = 8,
      DTRControl1 = 16,
      DTRControl2 = 32,
      DSRSensitivity = 64,
      TXContinueOnXOff = 128,
      OutX = 256,
      InX = 512,
      ErrorChar = 1024,
      Null = 2048,
      RTSControl1 = 4096,
      RTSControl2 = 8192,
      AbortOnError = 16384
    }

    /// <summary>
    /// Field order and sizes follow the Win32 DCB structure passed by reference to GetCommState and
    /// SetCommState; Open reads the current settings into it and overrides only baud rate, byte
    /// size, parity, stop bits and flags.
    /// </summary>
    struct DCB
    {
      internal int dcbLength;
      internal int baudRate;
      internal DCBFlags flags;
      internal short wReserved;
      internal short xonLim;
      internal short xoffLim;
      internal byte byteSize;
      internal byte prtyByte;
      internal byte stopBits;
      internal byte xonChar;
      internal byte xoffChar;
      internal byte errorChar;
      internal byte eofChar;
      internal byte evtChar;
      internal short wReserved1;
    }
    /// <summary>
    /// Kept as a field so the settings GetCommState returns in Open, with every field not
    /// overridden, are what SetCommState writes back.
    /// </summary>
    private DCB _dcb;
    /// <summary>
    /// Layout of Win32 COMMTIMEOUTS; all values are milliseconds and SetTimeOuts fills every field.
    /// </summary>
    struct COMMTIMEOUTS
    {
      public int ReadIntervalTimeout;
      public int ReadTotalTimeoutMultiplier;
      public int ReadTotalTimeoutConstant;
      public int WriteTotalTimeoutMultiplier;
      public int WriteTotalTimeoutConstant;
    }

    /// <summary>
    /// Layout of Win32 COMSTAT: Flags packs the hold-state bits, and the two counts give bytes
    /// waiting in the input and output queues; here it only serves as the out buffer for
    /// ClearCommError.
    /// </summary>
    struct COMSTAT
    {
      public uint Flags;
      public uint cbInQue;
      public uint cbOutQue;
    }

    // serial port events
    public enum EventMasks : int
    {
      RxChar = 0x0001,
      RXFlag = 0x0002,
      TxBufferEmpty = 0x0004,
      ClearToSend = 0x0008,
      DataSetReady = 0x0010,
      ReceiveLine = 0x0020,
      Break = 0x0040,
      StatusError = 0x0080,
      Ring = 0x0100
    }

    // Communication error values
    private const uint CE_BREAK = 0x0010;
    private const uint CE_FRAME = 0x0008;
    private const uint CE_IOE = 0x0400;
    private const uint CE_MODE = 0x8000;
    private const uint CE_OVERRUN = 0x0002;
    private const uint CE_RXOVER = 0x0001;
    private const uint CE_RXPARITY = 0x0004;
    private const uint CE_TXFULL = 0x0100;

    // Port purge values
    private const uint PURGE_RXABORT = 0x0002;
    private const uint PURGE_RXCLEAR = 0x0008;
    private const uint PURGE_TXABORT = 0x0001;
    private const uint PURGE_TXCLEAR = 0x0004;


    // Port purge flags
    public enum PurgeFlags : int
    {
      /// <summary>
      /// Values equal the PURGE_ constants, so any combination can be cast straight to the dwFlags
      /// of the native PurgeComm.
      /// </summary>
      TxAbort = 0x0001,
      RxAbort = 0x0002,
      TxClear = 0x0004,
      RxClear = 0x0008
    }

    //constants
    private const uint GENERIC_READ = 0x80000000;
    private const uint GENERIC_WRITE = 0x40000000;
    /// <summary>
    /// CreateFile signals failure with -1; Open and Close instead test the handle's ToInt32 for
    /// &lt;= 0, which treats both -1 and a zero handle as not open.
    /// </summary>
    private const int INVALID_HANDLE_VALUE = -1;
    private const uint IO_BUFFER_SIZE = 1024;
    private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
    private const uint ERROR_IO_PENDING = 997;
    private const uint WAIT_OBJECT_0 = 0;
    private const uint ERROR_IO_INCOMPLETE = 996;
    private const uint WAIT_TIMEOUT = 102;
    private const uint INFINITE = 0xFFFFFFFF;
    private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
    private const uint CREATE_NEW = 1;
    private const uint CREATE_ALWAYS = 2;
    private const uint OPEN_EXISTING = 3;

    //read this
    //http://support.microsoft.com/support/kb/articles/Q151/1/18.ASP&NoWebContent=1


    internal const uint DTR_CONTROL_DISABLE = 0x00;
    internal const uint DTR_CONTROL_ENABLE = 0x01;
    internal const uint DTR_CONTROL_HANDSHAKE = 0x02;

    internal const uint RTS_CONTROL_DISABLE = 0x00;
    internal const uint RTS_CONTROL_ENABLE = 0x01;
    internal const uint RTS_CONTROL_HANDSHAKE = 0x02;
    internal const uint RTS_CONTROL_TOGGLE = 0x03;

    // flags for ECSF function

    const uint CLRDTR = 6;
    /// <summary>
    /// These codes and their neighbours are what the RTSEnable and DTREnable setters pass to
    /// EscapeCommFunction.
    /// </summary>
    const uint CLRRTS = 4;
    const uint SETDTR = 5;
    const uint SETRTS = 3;
    const uint SETXOFF = 0;
    const uint SETXON = 0;
    const uint SETBREAK = 0;
    const uint CLRBREAK = 0;

    /// <summary>
    /// Bits of the status word from GetCommModemStatus: CTS, DSR, ring indicator and
    /// receive-line-signal-detect (carrier).
    /// </summary>
    const uint MS_CTS_ON = 0x0010;
    const uint MS_DSR_ON = 0x0020;
    const uint MS_RING_ON = 0x0040;
    const uint MS_RLSD_ON = 0x0080;

    //Serial port Windows function links

    [DllImport("kernel32")]
    static extern IntPtr
      CreateFile(
      string FileName,
      uint DesiredAccess,
      uint ShareMode,
      IntPtr SecurityAttributes,
      uint CreationDisposition,
      uint FlagsAndAttributes,
      IntPtr hTemplateFile
      );

    /// <summary>
    /// Pointer-based so Read and Write can pass a pinned buffer already offset by index; a zero
    /// Overlapped pointer makes the call synchronous on this non-overlapped handle.
    /// </summary>
    [DllImport("kernel32")]
    internal static extern unsafe bool ReadFile(
      IntPtr hFile,
      byte* pBuffer,
      int nNumberOfBytesToRead,
      out int lpNumberOfBytesRead,
      // pointer to number of bytes read 
      IntPtr Overlapped // pointer to structure for data 
      );

    [DllImport("kernel32")]
    internal static extern unsafe bool WriteFile(
      IntPtr hFile,
      // handle to file to write to 
      byte* pBuffer,
      // pointer to data to write to file 
      int nNumberOfBytesToWrite,
      // number of bytes to write  
      out int lpNumberOfBytesWritten,
      // pointer to number of bytes written
      IntPtr Overlapped // pointer to structure for overlapped I/O
      );

    [DllImport("kernel32")]
    private static extern bool EscapeCommFunction(IntPtr hFile, uint dwFunc);
    [DllImport("kernel32.dll")]
    private static extern bool GetCommState(IntPtr hFile, ref DCB lpDCB);
    [DllImport("kernel32.dll")]
    private static extern bool SetCommState(IntPtr hFile, [In] ref DCB lpDCB);
    [DllImport("kernel32.dll")]
    private static extern bool GetCommTimeouts(IntPtr hFile, ref COMMTIMEOUTS lpCommTimeouts);
    [DllImport("kernel32.dll")]
    private static extern bool SetCommTimeouts(IntPtr hFile, [In] ref COMMTIMEOUTS lpCommTimeouts);
    [DllImport("kernel32.dll")]
    internal static extern bool PurgeComm(IntPtr hFile, int dwFlags);
    [DllImport("kernel32.dll")]
    internal static extern bool SetCommMask(IntPtr hFile, int lpEvtMask);
    [DllImport("kernel32.dll")]
    private static extern bool WaitCommEvent(IntPtr hFile, out EventMasks Mask, IntPtr Overlap);
    [DllImport("kernel32.dll")]
    private static extern bool CloseHandle(IntPtr hFile);
    [DllImport("kernel32.dll")]
    private static extern bool GetCommModemStatus(IntPtr hFile, out uint lpModemStat);
    [DllImport("kernel32.dll")]
    private static extern uint GetLastError();
    [DllImport("kernel32.dll")]
    private static extern int FormatMessage(int dwFlags, IntPtr lsSource, int dwMessageId, int dsLanguageId, StringBuilder lpBuffer, int nSize, IntPtr[] Arguments);
    [DllImport("kernel32.dll")]
    internal static extern bool TransmitCommChar(IntPtr hFile, byte cChar);
    [DllImport("kernel32.dll")]
    internal static extern bool SetupComm(IntPtr hFile, int dwInQueue, int dwOutQueue);
    [DllImport("kernel32.dll")]
    private static extern bool ClearCommError(IntPtr hFile, out uint lpErrors, ref COMSTAT lpStat);
    [DllImport("kernel32.dll")]
    private static extern void SetLastError(uint dwErrCode);
    /// <summary>
    /// Declared with SetLastError so GetPortNames can read the failure code through
    /// Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport(@"kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern uint QueryDosDevice(
      [MarshalAs(UnmanagedType.LPTStr)] string lpDeviceName,
      [MarshalAs(UnmanagedType.LPTStr)] string lpTargetPath,
      uint ucchMax);
    /// <summary>
    /// Shared by both SendFrame overloads to time the RTS lead and hold; Wait counts from its last
    /// Start, and callers use it only while holding _lockObject.
    /// </summary>
    readonly private Timer _timer = new Timer();
    /// <summary>
    /// Monitor locks are reentrant, so the SoftwareFlowControl setter can call Close and Open,
    /// which lock the same object, without deadlocking.
    /// </summary>
    readonly private object _lockObject = new object();
    private IntPtr _portHandle = IntPtr.Zero;
    /// <summary>
    /// Used by the parameterless constructor; Open prefixes it with the \\.\ device path.
    /// </summary>
    private string _portName = "COM1";

    /// <summary>
    /// Set only after CreateFile succeeds and cleared only after CloseHandle succeeds; most members
    /// check it and throw ApplicationException when it is false.
    /// </summary>
    private bool _portOpen = false;
    private bool _rtsEnabled = false;
    private bool _dtrEnabled = false;
    /// <summary>
    /// When true, the DCB only enables RTS and SendFrame raises and lowers it by hand around each
    /// frame; when false, the driver toggles RTS itself while transmitting.
    /// </summary>
    private bool _softwareFlowControl=true;

    public string PortName
    {
      get
      {
        return _portName;
      }
      // An open port is closed and reopened under the new name, which takes at least the
      // one-second sleep in Close; if the new name fails to open, the exception propagates and the
      // port stays closed.
      set
      {
        _portName = value;

        if (_portOpen)
        {
          Close();
          Open();
        }
      }
    }


    public bool SoftwareFlowControl
    {
      get
      {
        return _softwareFlowControl;
      }
      // Reopening is how the change reaches the driver, because Open is where the DCB flags and
      // the initial RTS level are written.
      set
      {
        lock (_lockObject)
        {
          _softwareFlowControl = value;
          if (_portOpen)
          {
            Close();
            Open();
          }
        }

      }
    }

    /// <summary>
    /// When true, SendFrame checks RLSD before sending and waits for RLSD and CTS to go quiet
    /// before reading; when false, it uses a fixed 300 ms delay and a polling read.
    /// </summary>
    public bool UseCarrierDetect { get; set; }

    public bool Active
    {
      get
      {
        return _portOpen;
      }
      // Acts only on a change, so assigning the current value neither reopens nor throws.
      set
      {
        if (value != _portOpen)
        {
          if (value) Open();
          else Close();
        }
      }
    }
    /// <summary>
    /// IntPtr.Zero whenever the port is closed.
    /// </summary>
    public IntPtr Handle
    {
      get
      {
        return _portHandle;
      }
    }

    public SerialPort()
    {

    }
    /// <summary>
    /// Opens immediately, so CreateFile or setup failures surface from the constructor.
    /// </summary>
    public SerialPort(string port)
    {
      _portName = port;
      Open();
    }

    /// <summary>
    /// Releases the handle if the owner never closed it; Close's one-second sleep then runs on the
    /// finalizer thread.
    /// </summary>
    ~SerialPort()
    {
      if (_portOpen)
        Close();
    }


    public void Open()
    {
      // Proceeds if the handle isn't positive or the port isn't marked open; only a positive
      // handle with _portOpen set counts as already opened.
      if (_portHandle.ToInt32() <= 0 || !_portOpen)
      {
        lock (_lockObject)
        {
          // The \\.\ prefix is the Win32 device namespace path, required for names such as COM10
          // and above.
          _portHandle = CreateFile(
            ("\\\\.\\" + _portName),
            GENERIC_READ | GENERIC_WRITE,
            0, // comm devices must be opened w/exclusive-access 
            IntPtr.Zero, // no security attributes 
            OPEN_EXISTING, // comm devices must use OPEN_EXISTING 
            0, // not overlapped I/O 
            IntPtr.Zero // hTemplate must be NULL for comm devices 
            );

          // If the function fails, the return value is INVALID_HANDLE_VALUE.
          if (_portHandle.ToInt32() <= 0)
            throw new SerialPortException(GetLastError());
          // Marked open before the rest of the setup because SetTimeOuts and the DTREnable and
          // RTSEnable setters throw on a closed port; a throw from a later step leaves the handle
          // stored and the port marked open, so Close can still release it.
          _portOpen = true;
          // initialize the buffers to be the same for both input and output

          if (SetupComm(_portHandle, 128, 128) == false)
            throw new SerialPortException(GetLastError());

          // Get device parameters and override
          if (GetCommState(_portHandle, ref _dcb) == false)
          {
            throw new SerialPortException(GetLastError());
          }

          _dcb.baudRate = 1200; // 1200 ,3600, 9600, 57600
          _dcb.byteSize = 8;
          _dcb.prtyByte = 1; //Parity Odd
          _dcb.stopBits = 0; //OneStopBit


          // With software flow control, RTS is only enabled (RTS_CONTROL_ENABLE) and SendFrame
          // drives it; otherwise RTS_CONTROL_TOGGLE lets the driver raise RTS while bytes go out.
          // Both keep binary mode, parity checking and DTR enabled.
          if (_softwareFlowControl)
            _dcb.flags =
              DCBFlags.Binary |
              DCBFlags.Parity |
              DCBFlags.DTRControl1 |
              DCBFlags.RTSControl1;
          else
            _dcb.flags =
              DCBFlags.Binary |
              DCBFlags.Parity |
              DCBFlags.DTRControl1 |
              DCBFlags.RTSControl1 |
              DCBFlags.RTSControl2;

          // Set values
          if (SetCommState(_portHandle, ref _dcb) == false)
          {
            throw new SerialPortException(GetLastError());
          }

          // Set communication port timeouts
          SetTimeOuts();

          // Control signals:
          DTREnable = true;
          // Leaves RTS low until SendFrame raises it; in toggle mode the driver owns RTS, so it
          // isn't touched.
          if (_softwareFlowControl)
            RTSEnable = false;

        }
      }
      else
        throw new System.ApplicationException("Port is already opened.");
    }

    public void Close()
    {
      // Throws rather than doing nothing when already closed, so the finalizer and the property
      // setters check _portOpen before calling it.
      if (_portHandle.ToInt32() > 0 && _portOpen)
      {
        lock (_lockObject)
        {
          if (CloseHandle(_portHandle) == false)
            throw new SerialPortException(GetLastError());

          _portHandle = IntPtr.Zero;
          _portOpen = false;
          // Keeps the lock for a second after releasing the handle, so an immediate reopen,
          // including the one in the PortName and SoftwareFlowControl setters, waits that long.
          System.Threading.Thread.Sleep(1000);
        }

      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }

    /// <summary>
    /// Waits up to 500 ms for the reply.
    /// </summary>
    public bool SendFrame(byte[] frame, int length, byte[] reply, out int received)
    {
      //ten do sendFrame nie czyści odebranego bufora
      return SendFrame(frame, length, reply, out received, 500);
    }

    /// <summary>
    /// Sends length bytes of frame, then fills reply with the answer. Returns true only when the
    /// whole frame was written and at least one reply byte was read.
    /// </summary>
    public bool SendFrame(byte[] frame, int length, byte[] reply, out int received, int waitTimeOut)
    {
      //ten do sendFrame nie czyści odebranego bufora

      if (length > frame.Length)
        throw new ArgumentException("frame.Length < data_lenght_to_send");

      if (_portOpen)
      {
        lock (_lockObject)
        {
          try
          {
            uint dwErrorFlags;
            COMSTAT ComStat;
            ComStat = new COMSTAT();
            int bytesWritten;
            bool carrierDetected;

            //na początku czyścimy PORT CZYSZCZENIE BUFORA PORTU, a z niego bufor reply
            //tak aby do wcześniej odebranych znaków nie wkradła się nam jakaś parza.
            ClearCommError(_portHandle, out dwErrorFlags, ref ComStat);
            // With carrier detection on, sending goes ahead only if RLSD is seen on for 50 ms in a
            // row within 600 ms; otherwise WaitForNoCarrier returns false and this throws.
            if (UseCarrierDetect && !WaitForNoCarrier(600, 50))
            {
              throw new SerialPortException("Carrier detected  -OR-  Modem is not connected to this COM port!");
            }

            // Discards bytes already in the driver's input queue so the next Read returns only the
            // answer to this frame.
            PurgeComm(PurgeFlags.RxClear);
            System.Threading.Thread.Sleep(0);

            //to send the frame, first raise the request to send line if needed
            //if the sender is a deeper class, then it will also lower the request to send line
            if (_softwareFlowControl)
            {
              // RTS goes up half a byte time, about 4.6 ms, before the first byte; this Start
              // marks the moment both waits measure from.
              RTSEnable = true;
              _timer.Start();
              _timer.Wait(Bytes2Time(0.5));
            }


            bytesWritten = Write(frame, 0, length);

            //lower the request to send line if needed
            if (_softwareFlowControl)
            {
              // Measured from the same Start, so RTS stays up for the lead, the frame and one more
              // byte: for a 10-byte frame that is 11.5 × 9.213755 ≈ 106 ms after RTS rose, however
              // quickly WriteFile returned.
              _timer.Wait(Bytes2Time(length + 1.5)); // 9.213755 (=96)

              RTSEnable = false;
              System.Threading.Thread.Sleep(10); //pozwalamy urządzeniu wyłączyć nośną.

            }

            // A short write, such as one cut off by the write total timeout, is reported as
            // failure without waiting for a reply; the finally block still runs.
            if (bytesWritten != length)
            {
              received = 0;
              return false;
            }

            //oczekiwanie na nośną lub na upłynięcieczasu timeout
            if (UseCarrierDetect)
            {
              // True once RLSD and CTS are both seen low on four consecutive polls within
              // waitTimeOut ms; false means the lines never went quiet, and no read is tried.
              carrierDetected = WaitForCarrier(waitTimeOut); 
            }
            else
            {
              // Without carrier detection, the reply is expected to start within this fixed delay,
              // and the polling read below keeps trying for up to waitTimeOut ms more.
              System.Threading.Thread.Sleep(300); //czekamy na odpowiedź
              carrierDetected = true; 
            }

            if (carrierDetected)
            {
              // In carrier mode a single Read is made, bounded by the port timeouts of 300 ms
              // between bytes or 10 ms per reply byte plus 100 ms; otherwise Read polls until
              // bytes arrive or waitTimeOut elapses.
              received = UseCarrierDetect ? Read(reply, 0, reply.Length) : Read(reply, 0, reply.Length, waitTimeOut);
              Debug.WriteLine(received, "SendFrame Received bytes");
              return (received > 0);
            }
            else
            {
              received = 0;
              return false;
            }
          }
          finally
          {
            // Runs on early returns and exceptions too, so RTS is lowered again and each exchange
            // ends with the link-grant pause of about 74 ms.
            if (_softwareFlowControl)
            {
              RTSEnable = false;
            }
            WaitLinkGrantTime();

          }
        }
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");

    }

    /// <summary>
    /// Send-only variant: clears the input queue, sends the frame with the same RTS timing and
    /// returns whether every byte was written, without reading a reply.
    /// </summary>
    public bool SendFrame(byte[] frame, int length)
    {
      //ten do sendFrame czyści odebranego bufora


      if (length > frame.Length)
        throw new ArgumentException("frame.Length < data_lenght_to_send");

      if (_portOpen)
      {
        lock (_lockObject)
        {
          PurgeComm(PurgeFlags.RxClear);
          try
          {
            if (_softwareFlowControl)
            {
              RTSEnable = true;
              _timer.Start();
              _timer.Wait(Bytes2Time(0.5));
            }

            int bytesWritten = Write(frame, 0, length);
            if (_softwareFlowControl)
            {
              _timer.Wait(Bytes2Time(length + 1.5)); // 9.213755 (=96)
              RTSEnable = false;
            }
            return (bytesWritten == length);
          }
          finally
          {
            if (_softwareFlowControl)
              RTSEnable = false;
            WaitLinkGrantTime();
          }
        }
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }


    /// <summary>
    /// Pins buffer with fixed so the native call writes from buffer[index] directly. Returns the
    /// count WriteFile reports, which can be below count if the write timeout (10 ms × count + 50
    /// ms) expires.
    /// </summary>
    public unsafe int Write(byte[] buffer, int index, int count)
    {
      if (_portOpen)
      {
        int bw2 = 0;
        fixed (byte* pBuffer = buffer)
        {
          if (WriteFile(_portHandle, pBuffer + index, count, out bw2, IntPtr.Zero) == false)
          {
            throw new SerialPortException(GetLastError());
          }
        }
        return bw2;
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }

    /// <summary>
    /// Repeats the single Read until it returns any bytes or waitTimeOut ms have passed, and
    /// returns only that first non-empty batch. Each inner Read can block for its own timeout, so
    /// the total can overrun waitTimeOut by one read, e.g. up to 740 ms for a 64-byte buffer.
    /// </summary>
    public int Read(byte[] buffer, int index, int count, int waitTimeOut)
    {
      Timer timer = new Timer();
      timer.Start();
      int readed = 0;
      do
      {
        readed = Read(buffer, index, count);
        if (readed > 0)
        {
          break;
        }
      } while (timer.Duration() < waitTimeOut);
      Debug.WriteLine("Read exit after " + timer.Duration().ToString() + "ms");

      return readed;
    }
    /// <summary>
    /// Blocks until count bytes arrive, a 300 ms gap between bytes passes or the total timeout of
    /// 10 ms per byte plus 100 ms expires, and returns the number read, which may be 0.
    /// </summary>
    public unsafe int Read(byte[] buffer, int index, int count)
    {

      if (_portOpen)
      {
        int bw2 = 0;
        fixed (byte* pBuffer = buffer)
        {
          if (ReadFile(_portHandle, pBuffer + index, count, out bw2, IntPtr.Zero) == false)
          {
            // On failure it pauses 50 ms, then ClearCommError fetches and clears the CE_ error
            // bits, which become a ComErrorException; only if that call fails too is the Win32
            // error code thrown.
            System.Threading.Thread.Sleep(50);
            uint errors;
            COMSTAT stat = new COMSTAT();
            bool error_checked = ClearCommError(_portHandle, out errors, ref stat);//Czyszczenie błędu
            if (error_checked)
              throw new ComErrorException(errors);
            else
              throw new SerialPortException(GetLastError());
          }
        }
        return bw2;
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }


    /// <summary>
    /// Chooses which events WaitCommEvent waits for; the EventMasks values match the Win32 EV_
    /// bits.
    /// </summary>
    public void SetCommMask(EventMasks mask)
    {
      if (_portOpen)
      {
        if (SetCommMask(_portHandle, (int)mask) == false)
        {
          throw new SerialPortException(GetLastError());
        }
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }

    /// <summary>
    /// Blocks the calling thread without taking the lock until one of the events chosen by
    /// SetCommMask occurs, then returns the mask of events that fired.
    /// </summary>
    public EventMasks WaitCommEvent()
    {
      if (_portOpen)
      {
        EventMasks mask;
        if (WaitCommEvent(_portHandle, out mask, IntPtr.Zero) == false)
        {
          throw new SerialPortException(GetLastError());
        }

        return mask;
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }
    /// <summary>
    /// Unlike the other public operations, it doesn't check _portOpen; any native failure becomes a
    /// SerialPortException.
    /// </summary>
    public void PurgeComm(PurgeFlags flags)
    {
      if (PurgeComm(_portHandle, (int)flags) == false)
        throw new SerialPortException(GetLastError());
    }

    /// <summary>
    /// The cached value changes only after EscapeCommFunction succeeds, and the getter returns the
    /// last level set here rather than reading the line; in toggle mode, changes the driver makes
    /// to RTS aren't reflected.
    /// </summary>
    public bool RTSEnable
    {
      set
      {
        if (_portOpen)
        {
          bool r;
          if (value)
            r = EscapeCommFunction(_portHandle, SETRTS);
          else
            r = EscapeCommFunction(_portHandle, CLRRTS);

          if (!r)
            throw new SerialPortException(GetLastError());

          _rtsEnabled = value;
        }
        else
          throw new System.ApplicationException("You must call Open before using this method.");
      }
      get
      {
        return _rtsEnabled;
      }
    }
    /// <summary>
    /// Same pattern as RTSEnable, using SETDTR and CLRDTR, with the cache updated only on success.
    /// </summary>
    public bool DTREnable
    {
      get
      {
        return _dtrEnabled;
      }
      set
      {
        if (_portOpen)
        {
          bool r;
          if (value)
            r = EscapeCommFunction(_portHandle, SETDTR);
          else
            r = EscapeCommFunction(_portHandle, CLRDTR);

          if (!r)
            throw new SerialPortException(GetLastError());

          _dtrEnabled = value;
        }
        else
          throw new System.ApplicationException("You must call Open before using this method.");
      }
    }

    /// <summary>
    /// Busy-waits 8 byte times, about 73.7 ms, at the end of each SendFrame while the lock is still
    /// held, so no new frame from this object starts in that window.
    /// </summary>
    private void WaitLinkGrantTime()
    {
      //blokowanie pozwalające urządzeniu nadrzędnemu na przechwycenie linki po odebranej
      //ramce.
      var bauder = new Timer();
      bauder.Start();
      bauder.Wait(Bytes2Time(8));
    }
    /// <summary>
    /// Each status property calls this, so every property read is a fresh native query.
    /// </summary>
    private uint GetCommModemStatus()
    {
      if (_portOpen)
      {
        uint stat;
        bool r = GetCommModemStatus(_portHandle, out stat);

        if (!r)
          throw new SerialPortException(GetLastError());

        return stat;
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }
    public bool CTSEnable
    {
      get
      {
        return (GetCommModemStatus() & MS_CTS_ON) != 0;
      }
    }

    public bool DSREnable
    {
      get
      {
        return (GetCommModemStatus() & MS_DSR_ON) != 0;
      }
    }


    public bool RingIndicatorSignalOn
    {
      get
      {
        return (GetCommModemStatus() & MS_RING_ON) != 0;
      }
    }
    public bool ReceiveLineSignalDetect
    {
      get
      {
        return (GetCommModemStatus() & MS_RLSD_ON) != 0;
      }

    }

    /// <summary>
    /// Converts a character count to milliseconds at about 9.21 ms per character, close to 11 bits
    /// at 1200 baud (11 / 1200 s ≈ 9.17 ms); fractional counts are allowed, e.g. 0.5 gives about
    /// 4.61 ms.
    /// </summary>
    private double Bytes2Time(double n)
    {
      //1200bd - 11 bitów - 9.2
      //600bd - 30 bitów - 50
      const double times = 9.213755;   // <= 9.2111111
      return times * n;
    }

    /// <summary>
    /// Sends one byte ahead of any pending output and throws on failure; it lacks the _portOpen
    /// check the public members use.
    /// </summary>
    private void TransmitCommChar(byte cChar)
    {
      if (TransmitCommChar(_portHandle, cChar) == false)
        throw new SerialPortException(GetLastError());
    }

    /// <summary>
    /// Polls the modem status about every 10 ms and returns true once RLSD and CTS are both low on
    /// 4 consecutive polls, roughly 40 ms of quiet; a poll with either line high resets the count.
    /// Returns false if timeOut ms pass first.
    /// </summary>
    private bool WaitForCarrier(int timeOut)
    {
      //czeka na utratę nośnika
      //źródłem jest nadajnik który wysyła nośnik pomiędzy ramkami!

      bool carrier_lost = false;
      uint stat;
      var timer = new Timer();
      timer.Start();
      int c = 0;

      do
      {
        if (GetCommModemStatus(_portHandle, out stat) == false)
        {
          throw new SerialPortException(GetLastError());
        }
        if ((stat & MS_RLSD_ON) == 0 && (stat & MS_CTS_ON) == 0)
        {
          c++;
          if (c == 4)
          {
            carrier_lost = true;
            break;
          }
        }
        else
          c = 0;
        System.Threading.Thread.Sleep(10);
      } while (timer.Duration() < timeOut);
      var d = timer.Duration();
      System.Diagnostics.Debug.WriteLine(d, "Czekanie na nośną");
      return carrier_lost;
    }

    /// <summary>
    /// Returns true once RLSD has been on continuously for grantTime ms, and false if timeOut ms
    /// pass without that. The timer restarts at each new RLSD rise, so the timeout counts from the
    /// latest rise: RLSD rising at 100 ms and staying on ends the wait at about 150 ms with true.
    /// </summary>
    private bool WaitForNoCarrier(int timeOut, int grantTime = 50)
    {
      //czeka na upłynięcie timeout lub na utratę nośnej

      var d = new Timer();
      bool carrier_lost = false;
      bool carrierSeen = false;
      d.Start();

      do
      {
        uint stat;
        if (GetCommModemStatus(_portHandle, out stat) == false)
        {
          throw new SerialPortException(GetLastError());
        }
        // Set true while RLSD is on; the loop condition relies on this meaning.
        carrier_lost = (stat & MS_RLSD_ON) != 0;
        if (carrier_lost)
        {
          if (!carrierSeen)
            d.Start();
          carrierSeen = true;
        }
        else
          carrierSeen = false;

        // Polls about every 10 ms; the loop continues while RLSD is off and the timeout hasn't
        // passed, or while RLSD is on and hasn't yet lasted grantTime.
        System.Threading.Thread.Sleep(10);
      } while ((!carrier_lost && d.Duration() < timeOut) || (carrierSeen && d.Duration() < grantTime));

      return carrier_lost;
    }

    /// <summary>
    /// Requires the port to be marked open, which is why Open sets _portOpen first. A 20-byte write
    /// may take up to 10 × 20 + 50 = 250 ms before WriteFile gives up.
    /// </summary>
    private void SetTimeOuts()
    {
      if (_portOpen)
      {
        COMMTIMEOUTS timeouts;
        timeouts.ReadIntervalTimeout           = 300;
        timeouts.ReadTotalTimeoutConstant      = 100;
        timeouts.ReadTotalTimeoutMultiplier    =  10;
        timeouts.WriteTotalTimeoutConstant     =  50;
        timeouts.WriteTotalTimeoutMultiplier   =  10;
        if (SetCommTimeouts(_portHandle, ref timeouts) == false)
          throw new SerialPortException(GetLastError());
      }
      else
        throw new System.ApplicationException("You must call Open before using this method.");
    }

    /// <summary>
    /// Looks the code up in the system message table with language 0 into a 256-character buffer;
    /// any failure, including an unknown code, yields "Unknown error".
    /// </summary>
    public static string Error2Text(uint error)
    {
      var textMessage=new StringBuilder(256);
      const int dwFlags = 0x00001000; //FORMAT_MESSAGE_FROM_SYSTEM
      int l = FormatMessage(dwFlags, IntPtr.Zero, (int)error, 0, textMessage, 256, null);
      if (l > 0)
        return textMessage.ToString();
      else
        return "Unknown error";
    }

    /// <summary>
    /// On Windows, QueryDosDevice with a null name returns every DOS device name as NUL-separated
    /// strings. The buffer starts at 8192 characters and doubles on ERROR_INSUFFICIENT_BUFFER; the
    /// tries are 8192, 16384, 32768 and 65536, and the next doubling (131072) exceeds 100 × 1024
    /// and throws.
    /// </summary>
    public static string[] GetPortNames()
    {
      // QueryDosDevice exists only on Windows; elsewhere the list is what System.IO.Ports reports.
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        return System.IO.Ports.SerialPort.GetPortNames();
      string stringBuffer;
      uint bufSize = Consts.PortEnum_InitBufSize;
      uint res;
      int lastWin32Err;
      while (true)
      {
        stringBuffer = new string('\0', (int)bufSize);
        SetLastError(0);
        res = QueryDosDevice(null, stringBuffer, (uint)stringBuffer.Length);
        lastWin32Err = Marshal.GetLastWin32Error();
        if (res == 0)
        {
          if (lastWin32Err == Consts.Win32Err_ERROR_INSUFFICIENT_BUFFER)
          {
            bufSize *= 2;
          }
          else { throw new InvalidOperationException("QueryDosDevice error #" + lastWin32Err.ToString()); }
        }
        else
        {
          // A count larger than the buffer, together with the insufficient-buffer code, becomes
          // the next buffer size.
          if (res > bufSize)
          {
            if (lastWin32Err == Consts.Win32Err_ERROR_INSUFFICIENT_BUFFER)
              bufSize = res;
            else { throw new InvalidOperationException("QueryDosDevice error #" + lastWin32Err.ToString()); }
          }
          else
          {
            if (lastWin32Err == 0 && res == 0)
            {
              throw new InvalidOperationException("Internal error");
            }
            break;
          }
        }
        if (bufSize > Consts.PortEnum_MaxBufSize)
          throw new InvalidOperationException("Maximum buffer size exceeded");
      }
      // res is the number of characters stored, so everything after it is dropped; splitting still
      // yields empty entries, which the length check rejects.
      stringBuffer = stringBuffer.Substring(0, (int)res);
      ArrayList result = new ArrayList();
      foreach (string str in stringBuffer.Split(new Char[] { (char)0 }))
      {
        // Keeps COM plus one to three digits: COM3 and COM10 pass, COMX fails the digit check, and
        // COM1000 fails the six-character limit.
        if (str.Length >= 4 &&
          str.Length <= 6 &&
          str.StartsWith("COM") &&
          Char.IsDigit(str, 3) &&
          (str.Length < 5 || Char.IsDigit(str, 4)) &&
          (str.Length < 6 || Char.IsDigit(str, 5)))
        {
          result.Add(String.Copy(str));
        }
      }

      return (string[])result.ToArray(typeof(string));
    }
  }

  /// <summary>
  /// Stopwatch over QueryPerformanceCounter: Start records a tick, Duration reads the counter again
  /// and converts the difference to milliseconds, and Wait spins until Duration reaches the
  /// requested time. Wait measures from the last Start, so Start has to be called first.
  /// </summary>
  public class Timer
  {
    long startTime;
    long stopTime;
    long freq;
    [DllImport("Kernel32.dll")]
    private static extern bool QueryPerformanceCounter(
    out long lpPerformanceCount);

    [DllImport("Kernel32.dll")]
    private static extern bool QueryPerformanceFrequency(
    out long lpFrequency);


    /// <summary>
    /// Throws a plain Exception when the counter frequency can't be read, since Duration divides by
    /// it.
    /// </summary>
    public Timer()
    {
      if (!QueryPerformanceFrequency(out freq))
        throw new Exception();
    }

    public bool Start()
    {
      return QueryPerformanceCounter(out startTime);

    }
    public bool Stop()
    {
      return QueryPerformanceCounter(out stopTime);

    }

    /// <summary>
    /// Each call overwrites stopTime, so the result is elapsed time up to now; a counter failure
    /// returns +infinity, which also ends Wait. E.g. 3,000,000 ticks at 10,000,000 ticks per second
    /// gives 300 ms.
    /// </summary>
    public double Duration()
    {
      if (!Stop())
        return double.PositiveInfinity;
      else
        return ((double)(stopTime - startTime) / (double)freq) * 1000.0;

    }

    /// <summary>
    /// Spins instead of sleeping, which keeps sub-millisecond byte timing but keeps a CPU core busy
    /// for the whole wait.
    /// </summary>
    public void Wait(double waitTime)
    {
      while (Duration() < waitTime) ;
    }
  }
}
