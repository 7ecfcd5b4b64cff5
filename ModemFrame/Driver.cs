namespace ModemFrame
{
	/// <summary>
	/// A default instance leaves Com null.
	/// </summary>
	public struct ModemComStruct
	{
		public ModemComStruct(string com)
		{
			this.Com = com;
		}
		
		public string Com { get;}
	}

	public class ModemFrameStruct
	{
		public ModemFrameStruct(byte[] txFrame, byte[] rxFrame, int responseLen)
		{
			// Arrays are stored by reference, so callers can still change the bytes after
			// construction.
			this.RxFrame = rxFrame;
			this.ResponseLen = responseLen;
			this.TxFrame = txFrame;
		}

		public byte[] TxFrame {get;}
		public byte[] RxFrame {get;}
		public int ResponseLen {get;}
	}
}

namespace ModemFrame
{
	/// <summary>
	/// Published when the modem has been opened.
	/// </summary>
	public struct OpenModem
	{
	}

	/// <summary>
	/// Published when the modem has been closed.
	/// </summary>
	public struct CloseModem
	{
	}
}
