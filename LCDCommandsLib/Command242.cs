/*
 * Only forwards to Command244, whose device check picks the number, so non-MPT3/MPT5 devices still
 * get 244.
 */
namespace LCDCommandsLib
{
	using ConvertersLib;
	using CommandTransactionLib;
	using HartUniversalCommandsLib;
	
	public class Command242 : Command244 {
		public Command242(BrasatraDeviceWithLCD device, string userUnit , float rearrangeShift, float rearrangeAmpl) : base(device, userUnit, rearrangeShift, rearrangeAmpl)
		{
		}
	}
}
