/*
 * Writes the sensor serial number as three big-endian bytes and stores the echoed 24-bit serial
 * from the reply in the device.
 */
using System;
using System.Text;
using CommandTransactionLib;
using Converters = ConvertersLib.Converters;

namespace HartUniversalCommandsLib
{
    public class Command49 : HartCommand
    {
        public Command49(HartUniversalDevice device, UInt32 sensorSerialNumber)
            : base(49, device, StringRes.Command49Description)
        {
            this.sensorSerialNumber = sensorSerialNumber;
        }

        #region ICommand implementation

        public override Byte[] GetData()
        {
            // As in Command19, bytes 2, 1 and 0 of a little-endian GetBytes result send the low 24
            // bits most significant first. Higher bits are dropped.
            Byte[] buf = BitConverter.GetBytes(sensorSerialNumber);
            return new Byte[] { buf[2], buf[1], buf[0] };
        }

        public override Boolean SetData(Byte[] data)
        {
            if (data.Length >= 3)
            {
                d.SensorSerialNumber = Converters.GetInt24(data, 0);
                return true;
            }
            return false;
        }

        #endregion

        #region Implementation

        private UInt32 sensorSerialNumber;

        #endregion
    }
}
