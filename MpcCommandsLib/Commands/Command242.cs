namespace MpcCommandsLib
{
	using ConvertersLib;
	using HartUniversalCommandsLib;

	/// <summary>
	/// Writes the start point (rad) as one float; the reply echoes it.
	/// </summary>
	public class Command242 : HartCommandWrapper<MpcDevice>
	{
		private readonly float startPointRad;

		public Command242(MpcDevice device, float startPointRad)
			: base(242, device, StringRes.Command242Description)
		{
			this.startPointRad = startPointRad;
		}

		public override byte[] GetData()
		{
			var buf = new byte[4];
			Converters.SetFloat(startPointRad, buf, 0);
			return buf;
		}

		public override bool SetData(byte[] data)
		{
			return Command243.SetStartPointRad(device, data);
		}
	}
}
