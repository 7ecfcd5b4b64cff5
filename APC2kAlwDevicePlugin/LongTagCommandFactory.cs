/*
 * Chooses the HART command that reads or writes a device's long tag, based on whether the device
 * reports HART 7 mode. In that mode it uses Command20 and Command22; otherwise it uses Command241
 * and Command240.
 */
using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using MpcCommandsLib;

namespace APC2kAlwDevicePlugin
{
    internal class LongTagCommandFactory
    {
        public HartCommand GetReadCommand(Mpc5Device device)
        {
            if (IsHart7Mode(device)) { return new Command20(device);}
            return new Command241(device);
        }

        public HartCommand GetWriteCommand(Mpc5Device device, string longTag)
        {
            if (IsHart7Mode(device)) { return new Command22(device, longTag); }
            return new Command240(device, longTag);
        }

        /// <summary>
        /// Both factory methods branch on this one check, so the read and write commands always
        /// come from the same pair.
        /// </summary>
        private static bool IsHart7Mode(Mpc5Device device)
        {
            return device.IsMpc5InHart7Mode();
        }
    }
}
