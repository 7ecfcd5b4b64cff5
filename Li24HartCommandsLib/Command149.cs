/*
 * Reads or writes one point of the device's linearization table with command 0x95 (149), mirroring
 * Command148. The entry index travels one-based, subcommand 3 carries X and Y, and a matching
 * reply for subcommands 1 or 3 is stored in LinTable. Any reply of 15 or more bytes also refreshes
 * LinTableInfo and LinTableStatus.
 */
using System;

namespace Li24HartCommandsLib
{
    public class Command149 : HartUniversalCommandsLib.HartCommandWrapper<Li24HartDevice>
    {
        private byte subCmd;
        private byte entry;
        private float x;
        private float y;

        public Command149(Li24HartDevice device, byte subCmd, byte entry, float x, float y) 
            : base(0x95, device, StringRes.Command149Description)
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
            // One-based on the wire: entry 4 is sent as 5 and must come back as 5.
            data[1] = (byte)(entry + 1);

            // Only subcommand 3 fills X at 2–5 and Y at 6–9; otherwise those bytes stay zero.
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
            // Replies under 15 bytes return false and leave the table, info and status untouched.
            if (data.Length >= 15)
            {
                if (IsReadSubCmd || IsWriteSubCmd)
                {
                    // Validate the entry number matches
                    if (entry == (data[1] - 1))
                    {
                        // Update the specific entry in the device's linearization table
                        if (entry < device.OutTable.Length) // Using OutTable length as a base, but assigning to LinTable
                        {
                            device.LinTable[entry] = new CommonsLib.Point(
                                ConvertersLib.Converters.GetFloat(data, 2),
                                ConvertersLib.Converters.GetFloat(data, 6));
                        }
                    }
                    else
                    {
                        // Throwing skips the info and status update, so a mismatched reply changes
                        // nothing on the device.
                        throw new Exception(Resource.InvalidReplyEntryMismatch);
                    }
                }

                // Update the linearization table info and status
                device.LinTableInfo = new UserTableInfo(data, 10);
                device.LinTableStatus = (UserTableStatusFlags)data[14];
                return true;
            }
            return false;
        }

        public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
        {
            // Status 11 reuses the text registered by Command148.
            status.AddDescription(11, StringRes.Command148StatusDescription);
        }
    }
}
