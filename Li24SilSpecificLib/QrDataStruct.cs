using System;
using System.Diagnostics.CodeAnalysis;

namespace Li24SilSpecificLib
{
    /// <summary>
    /// Defines a QR-code structure of the LI-24 device.
    /// </summary>
    public class QrDataStruct
    {
        /// <summary>
        /// Do not instantiate the QrDataStruct class anywhere else but the Create method and the Empty property.
        /// </summary>
        /// <param name="data"></param>
        private QrDataStruct(byte[] data)
        {
            // Reads seven 16-bit words at offsets 0 to 12 in the machine's byte order. The data
            // must hold at least 14 bytes. A stored checksum at 14 is never read, because Crc is
            // always recomputed.
            Device = BitConverter.ToInt16(data, 0);
            Electronic = BitConverter.ToInt16(data, 2);
            Software = BitConverter.ToInt16(data, 4);
            Mechanic = BitConverter.ToInt16(data, 6);
            Technology = BitConverter.ToInt16(data, 8);
            Certificate = BitConverter.ToInt16(data, 10);
            Producer = BitConverter.ToInt16(data, 12);
        }

        /// <summary>
        /// Contains the LI24 device type.
        /// </summary>
        public short Device { get;}

        /// <summary>
        /// Electronic module type.
        /// </summary>
        public short Electronic { get; }

        /// <summary>
        /// Software module type.
        /// </summary>
        public short Software { get; }

        /// <summary>
        /// Mechanic module type.
        /// </summary>
        public short Mechanic { get;}

        /// <summary>
        /// Technology module type.
        /// </summary>
        public short Technology { get; }

        /// <summary>
        /// Calibration certificate number.
        /// </summary>
        public short Certificate { get; }

        /// <summary>
        /// Manufacturer code.
        /// </summary>
        public short Producer { get; }

        /// <summary>
        /// Checksum made by mod 97.
        /// </summary>
        public short Crc => CalcCrc(Device, Electronic, Software, Mechanic, Technology, Certificate, Producer);

        /// <summary>
        /// Each access builds a new all-zero instance, for which IsEmpty is true and Crc is 98.
        /// </summary>
        public static QrDataStruct Empty => new QrDataStruct(new byte[14]);

        /// <summary>
        /// Creates the QR-code structure object from raw data.
        /// </summary>
        /// <param name="data">7 16-bit words</param>
        /// <returns></returns>
        [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
        [SuppressMessage("ReSharper", "UnusedMember.Global")]
        public static QrDataStruct Create(byte[] data)
        {
            return new QrDataStruct(data);
        }

        public bool IsEmpty()
        {
            return Device == 0 && Electronic == 0 && Software == 0 && Mechanic == 0 && Technology == 0 && Certificate == 0 && Producer == 0;
        }

        /// <summary>
        /// Converts <see cref="QrDataStruct"/> to the array of bytes.
        /// </summary>
        /// <returns></returns>
        public byte[] ConvertToByteArray()
        {
            // Layout is 16 bytes: the seven fields at 0 to 13, then the computed checksum at 14
            // and 15.
            var data = new byte[16];

            Convert(Device, data, 0);
            Convert(Electronic, data, 2);
            Convert(Software, data, 4);
            Convert(Mechanic, data, 6);
            Convert(Technology, data, 8);
            Convert(Certificate, data, 10);
            Convert(Producer, data, 12);
            Convert(Crc, data, 14);
            
            return data;
        }

        /// <summary>
        /// Uses the same machine byte order as the constructor, so bytes written here read back
        /// unchanged.
        /// </summary>
        private static void Convert(short value, byte[] data, int startIndex)
        {
            var bytes = BitConverter.GetBytes(value);
            Array.Copy(bytes, 0, data, startIndex, bytes.Length);
        }

        private static short CalcCrc(short device, short electronic, short software, short mechanic, short technology, short certificate, short producer)
        {
            // Appends each field as four decimal digits, reducing mod 97 at every step so the
            // value stays within int. Device goes last with two zero digits, as in ISO 7064 MOD
            // 97-10. Fields above 9999 overlap their neighbours.
            var digits = (electronic % 97) * 10000 + software;
            digits = (digits % 97) * 10000 + mechanic;
            digits = (digits % 97) * 10000 + technology;
            digits = (digits % 97) * 10000 + certificate;
            digits = (digits % 97) * 10000 + producer;
            digits = ((digits % 97) * 1000000 + device * 100) % 97;

            // For non-negative fields the result is 1 to 98. All zeros give 98. Device 1 with the
            // rest zero gives 100 % 97 = 3, so 95.
            return (short)(98 - digits);
        }
    }
}
