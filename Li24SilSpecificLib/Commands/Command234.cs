/*
 * Reads one 18-byte EEPROM page. GetData sends a five-byte access key followed by the page number.
 * SetData accepts only a 19-byte reply, storing its first byte in Page and the rest in Data.
 */
using System;
using HartUniversalCommandsLib;
using Li24SilSpecificLib.Properties;

namespace Li24SilSpecificLib.Commands
{
    /// <summary>
    /// Команда № 234 "Чтение 18-байт данных EEPROM" — чтение одной 18-байт страницы памяти EEPROM устройства
    /// </summary>
    public class Command234 : HartCommand
    {
        private readonly byte _page;
        private readonly byte[] _accessKey;

        #region Properties

        public byte Page { get; private set; }

        public byte[] Data { get; }

        #endregion

        public Command234(HartUniversalDevice device, byte page) : base(234, device, Resources.Command234Description)
        {
            _page = page;
            _accessKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 }; // ACCESS_KEY placeholder
            // Data is allocated once and overwritten in place by each accepted reply, so a
            // rejected reply leaves earlier contents as they were.
            Data = new byte[18];
        }

        public override byte[] GetData()
        {
            var data = new byte[6];

            _accessKey.CopyTo(data, 0);
            data[5] = _page;

            return data;
        }

        public override bool SetData(byte[] data)
        {
            if (data.Length == 19)
            {
                // Page holds the page number echoed in the reply, kept apart from the requested
                // _page.
                Page = data[0];

                Array.Copy(data, 1, Data, 0, 18);

                return true;
            }
            return false;
        }
    }
}
