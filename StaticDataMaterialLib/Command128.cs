/*
 * Decodes a material and construction record into fifteen properties of a
 * StaticDataMaterialsDeviceExtension, one byte per property at offsets 0 to 14. The constructor
 * gives the base class the command number, the target device and a resource description. SetData
 * then writes directly into that device's internally settable properties. A payload shorter than
 * 16 bytes does not fail: every one of the fifteen properties is reset to its Not_used member
 * instead.
 */
using HartUniversalCommandsLib;
using CommandTransactionLib;

namespace StaticDataMaterialLib
{
    public class Command128 : HartCommandWrapper<StaticDataMaterialsDeviceExtension>
    {
        /// <summary>
        /// 0x80 is 128 in decimal, the number in the class name.
        /// </summary>
        public Command128(StaticDataMaterialsDeviceExtension device)
            : base(0x80, device, StringRes.Command128Description)
        {
        }

        public override bool SetData(byte[] data)
        {
            // Byte 15 is not read, yet 16 bytes are required. The casts are unchecked, so a byte
            // with no member, such as 7 at offset 1, is stored as an undefined MaterialCodes
            // value.
            if (data.Length >= 16)
            {
                device.ProcessConnectionType = (ProcessConnectionType)data[0];
                device.ProcessConnectionMaterial = (MaterialCodes)data[1];
                device.ORingMaterial = (ORingMaterial)data[2];
                device.SensorFillingFluid = (FillingFluidCodes)data[3];

                device.NominalMeasuringRange = (NominalMeasuringRange)data[4];
                device.StaticPressure = (StaticPressure)data[5];
                device.DiaphragmSealSize = (DiaphragmSealSize)data[6];
                device.FlangeType = (FlangeType)data[7];
                device.SealDiaphragmMaterial = (MaterialCodes)data[8];

                device.SealContactFaceMaterial = (MaterialCodes)data[9];
                device.SealFillingFluid = (FillingFluidCodes)data[10];
                device.NominalPressure = (NominalPressure)data[11];
                device.LengthCapillaryH = (LengthCapillaryCodes)data[12];
                device.LengthCapillaryL = (LengthCapillaryCodes)data[13];

                device.ConfigurationOfSeal = (ConfigurationOfSeal)data[14];
                //Reserved

                return true;
            }
            else
            {
                device.ProcessConnectionType = ProcessConnectionType.Not_used;
                device.ProcessConnectionMaterial = MaterialCodes.Not_used;
                device.ORingMaterial = ORingMaterial.Not_used;
                device.SensorFillingFluid = FillingFluidCodes.Not_used;

                device.NominalMeasuringRange = NominalMeasuringRange.Not_used;
                device.StaticPressure = StaticPressure.Not_used;
                device.DiaphragmSealSize = DiaphragmSealSize.Not_used;
                device.FlangeType = FlangeType.Not_used;
                device.SealDiaphragmMaterial = MaterialCodes.Not_used;

                device.SealContactFaceMaterial = MaterialCodes.Not_used;
                device.SealFillingFluid = FillingFluidCodes.Not_used;
                device.NominalPressure = NominalPressure.Not_used;
                device.LengthCapillaryH = LengthCapillaryCodes.Not_used;
                device.LengthCapillaryL = LengthCapillaryCodes.Not_used;

                device.ConfigurationOfSeal = ConfigurationOfSeal.Not_used;
                // Returns true here too, so a caller cannot tell a short payload from one that
                // really reported Not_used (250) in every field.
                return true;
            }

        }

    }
}
