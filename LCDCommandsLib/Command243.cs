/*
 * Forwards to Command245, which picks 243 or 245 from the device.
 */
namespace LCDCommandsLib
{
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command243 : Command245 {
		public Command243(BrasatraDeviceWithLCD device) : base(device)
		{
		}
	}
}
