// <summary>
// Command 132 parameters - control LCD locally
// </summary>
namespace LCDCommandsLib
{
	/// <summary>
	/// Byte values sent as the first byte of command 132.
	/// </summary>
	public enum LcdLocalControl : byte
	{
		Enabled = 0,
		Disabled = 1
	}
}
