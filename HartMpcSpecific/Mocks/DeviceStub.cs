using System.Collections.Generic;
using System.Linq;
using Hart.MpcSpecific.Commands;
using Hart.MpcSpecific.Mocks.CommandStubs;
using Hart.Universal;
using Hart.Universal.Mocks;

namespace Hart.MpcSpecific.Mocks
{
	/// <summary>
	/// Device stub
	/// </summary>
	public class DeviceStub : DeviceStubBase
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="device">Device parameter</param>
		public DeviceStub(Device device) : base(device)
		{
			// Only the commands listed here are answered; any other command number gets no
			// response from the stub.
			var commands = new HartCommand[]
				{
					new Command130Stub(this), new Command131Stub(this), new Command135Stub(this), new Command136Stub(this), new Command138Stub(this), new Command141Stub(this), new Command142Stub(this),
					new Command231Stub(this), new Command240Stub(this), new Command241Stub(this), new Command242Stub(this), new Command243Stub(this)
				};

			// ToDictionary throws on a duplicate command number, so each stub must carry a
			// distinct number.
			_commands = commands.ToDictionary(c => c.CmdNo, c => c);
		}

		/// <summary>
		/// Product code (default='APC-2000 Stub')
		/// </summary>
		public string ProductCode { get; set; } = "APC-2000 Stub";

		/// <summary>
		/// Raw alarms
		/// </summary>
		public byte Alarms { get; set; }

		/// <summary>
		/// Filtration
		/// </summary>
		public byte Filtration { get; set; }

		/// <summary>
		/// AIFB0
		/// </summary>
		public byte Aifb0 { get; set; }

		/// <summary>
		/// AIFB1
		/// </summary>
		public byte Aifb1 { get; set; }

		/// <summary>
		/// Start point (rad)
		/// </summary>
		public float StartPointRad { get; set; }

		/// <summary>
		/// Long tag
		/// </summary>
		public string LongTag { get; set; }

		/// <summary>
		/// Gets the linearization table for the specified index
		/// </summary>
		/// <param name="index">The specified index</param>
		/// <returns>An array of Point</returns>
		public Point[] GetLinTable(int index)
		{
			// A table is created on first access, so reads of an unset index return three default
			// points rather than failing.
			if (!_linPoints.ContainsKey(index))
			{
				_linPoints.Add(index, new Point[3]);
			}

			// The stored array itself is returned, so callers writing into it change the stub's
			// state.
			var table = _linPoints[index];

			return table;
		}

		/// <summary>
		/// Called when the message was processed out
		/// </summary>
		/// <param name="commandNumber">Command number parameter</param>
		/// <returns>The found HartCommand based on the specified command number</returns>
		protected override HartCommand OnProcessFrame(byte commandNumber) => !_commands.ContainsKey(commandNumber) ? null : _commands[commandNumber];

		private readonly Dictionary<byte, HartCommand> _commands;
		private readonly Dictionary<int, Point[]> _linPoints = new Dictionary<int, Point[]>();
	}
}
