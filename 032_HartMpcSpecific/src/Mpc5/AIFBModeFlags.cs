using System.ComponentModel;

namespace Hart.MpcSpecific.Mpc5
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
		_4_24_mA = 2
	}
}
