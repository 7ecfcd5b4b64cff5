using Hart.Universal;
using Converters = ConvertersLib.Converters;

namespace Hart.MpcSpecific.Commands
{
	/// <summary>
	/// Command 242: write the start point in radians, one float; the reply (and the reply of the
	/// read command 243) has the same layout.
	/// </summary>
	public class Command242 : HartCommand
	{
		public Command242(Device device, float startPointRad) : base(242, device, "Write start point")
		{
			StartPointRad = startPointRad;
		}

		public float StartPointRad { get; private set; }

		public override byte[] GetData()
		{
			var data = new byte[4];
			Converters.SetFloat(StartPointRad, data, 0);
			return data;
		}

		public override bool SetData(byte[] data)
		{
			if (data.Length < 4)
			{
				return false;
			}

			StartPointRad = GetFloatValue(data, 0);

			return true;
		}
	}
}
