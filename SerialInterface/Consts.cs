/*
 * Holds the Win32 error code and buffer limits used by GetPortNames.
 */
namespace SerialInterface
{
	public class Consts
	{
		public const int Win32Err_ERROR_INSUFFICIENT_BUFFER = 122; 
		public const uint PortEnum_InitBufSize = 8192;
		public const uint PortEnum_MaxBufSize = 100 * 1024;
	}
}
