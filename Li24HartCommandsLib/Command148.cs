/*
 * Reads or writes one point of the device's 60-entry output table with command 0x94 (148). The
 * zero-based entry index is sent one-based; subcommand 3 also sends the X and Y floats, and for
 * subcommands 1 and 3 the returned point is stored in OutTable. Every reply of at least 15 bytes
 * also refreshes OutTableInfo and OutTableStatus.
 */
using System;

namespace Li24HartCommandsLib
{
    public class Command148 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private byte subCmd;
        private byte entry;
        private float x;
        private float y;

        public Command148(Li24HartDevice device, byte subCmd, byte entry, float x, float y) 
            : base(0x94, device, StringRes.Command148Description)
        {
            this.subCmd = subCmd;
            this.entry = entry;
            this.x = x;
            this.y = y;
        }

        public override byte[] GetData()
        {
            var data = new byte[10];
            data[0] = subCmd;
            // Entry 0 goes out as 1; entry 255 wraps to 0 through the byte cast.
            data[1] = (byte)(entry + 1);

            // Any other subcommand leaves bytes 2–9 at zero.
            if (IsWriteSubCmd)
            {
                ConvertersLib.Converters.SetFloat(x, data, 2);
                ConvertersLib.Converters.SetFloat(y, data, 6);
            }

            return data;
        }

        private bool IsReadSubCmd
        {
            get { return subCmd == 1; }
        }

        private bool IsWriteSubCmd
        {
            get { return subCmd == 3; }
        }

        public override bool SetData(byte[] data)
        {
            // Reply layout: subcommand at 0, entry at 1, X at 2–5, Y at 6–9, table info from 10,
            // status at 14.
            if (data.Length >= 15)
            {
                if (IsReadSubCmd || IsWriteSubCmd)
                {
                    // Validate the entry number matches
                    if (entry == (data[1] - 1))
                    {
                        // Update the specific entry in the device's output table
                        if (entry < device.OutTable.Length)
                        {
                            device.OutTable[entry] = new CommonsLib.Point(
                                ConvertersLib.Converters.GetFloat(data, 2),
                                ConvertersLib.Converters.GetFloat(data, 6));
                        }
                    }
                    else
                    {
                        // A reply for another entry throws instead of returning false, so the
                        // table info and status below keep their old values.
                        throw new Exception(Resource.InvalidReplyEntryMismatch);
                    }
                }

                // Update the output table info and status
                device.OutTableInfo = new UserTableInfo(data, 10);
                device.OutTableStatus = (UserTableStatusFlags)data[14];
                return true;
            }
            return false;
        }

        public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
        {
            status.AddDescription(11, StringRes.Command148StatusDescription);
        }
    }
}
