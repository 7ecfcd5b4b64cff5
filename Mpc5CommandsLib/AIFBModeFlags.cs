using System.ComponentModel;

namespace Mpc5CommandsLib
{
	/// <summary>
	/// Exclusive values, not bits; sent as byte 0 of command 141.
	/// </summary>
	public enum AIFBModeFlags
	{
		[Description("4..20 mA")]
		_4_20_mA = 0,
		[Description("4..9 mA")]
		_4_9_mA = 1,
		[Description("4..24 mA")]
		_4_24_mA = 2,

		/// <summary>
		/// The names the APC-2000ALW screen uses for the same three values; they carry the same
		/// texts, so the option list and the value read back always match.
		/// </summary>
		[Description("4..20 mA")]
		AIFB_DISABLED = _4_20_mA,
		[Description("4..9 mA")]
		AIFB_NORMAL = _4_9_mA,
		[Description("4..24 mA")]
		AIFB_FAST = _4_24_mA
	}
}
