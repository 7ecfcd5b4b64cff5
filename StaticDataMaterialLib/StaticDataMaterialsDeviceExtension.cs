/*
 * Wraps a HartUniversalDevice and holds what the material commands decode. Command128 fills the
 * fifteen coded properties, Command233 the SeparatorCode and Command235 the ManifoldCode, all
 * through internal setters. Conversion operators move between the wrapper and the device it was
 * built from.
 */
using System;
using CommandTransactionLib;
using HartUniversalCommandsLib;

namespace StaticDataMaterialLib
{
    public class StaticDataMaterialsDeviceExtension : HartUniversalDeviceWrapper, IDevice
    {
        /// <summary>
        /// This is the same device passed to the base constructor; the implicit conversion returns
        /// this reference.
        /// </summary>
        HartUniversalDevice universalDevice;

        public StaticDataMaterialsDeviceExtension(HartUniversalDevice device)
            : base(device)
        {
            Byte manCode = device.ManufacturerIdentificationCode;
            universalDevice = device;
        }

        public static implicit operator HartUniversalDevice(StaticDataMaterialsDeviceExtension lcdDevice)
        {
            return lcdDevice.universalDevice;
        }

        /// <summary>
        /// Each explicit cast builds a new wrapper. Two casts of one device therefore give separate
        /// objects that do not share decoded values.
        /// </summary>
        public static explicit operator StaticDataMaterialsDeviceExtension(HartUniversalDevice universal)
        {
            return new StaticDataMaterialsDeviceExtension(universal);
        }

        /// <summary>
        /// Until a command writes them, the enum properties hold 0, which no member of these enums
        /// defines, and the two strings are null.
        /// </summary>
        public ProcessConnectionType ProcessConnectionType { get; internal set; }
        public MaterialCodes ProcessConnectionMaterial { get; internal set; }
        public ORingMaterial ORingMaterial { get; internal set; }
        public FillingFluidCodes SensorFillingFluid { get; internal set; }

        public NominalMeasuringRange NominalMeasuringRange { get; internal set; }
        public StaticPressure StaticPressure { get; internal set; }
        public DiaphragmSealSize DiaphragmSealSize { get; internal set; }
        public FlangeType FlangeType { get; internal set; }
        public MaterialCodes SealDiaphragmMaterial { get; internal set; }

        public MaterialCodes SealContactFaceMaterial { get; internal set; }
        public FillingFluidCodes SealFillingFluid { get; internal set; }
        public NominalPressure NominalPressure { get; internal set; }
        public LengthCapillaryCodes LengthCapillaryH { get; internal set; }
        public LengthCapillaryCodes LengthCapillaryL { get; internal set; }

        public ConfigurationOfSeal ConfigurationOfSeal { get; internal set; }
        public string SeparatorCode { get; internal set; }

        public string ManifoldCode { get; internal set; }

    }
}
