/*
 * Wraps any IHartUniversalDevice and exposes each of its values through a property that forwards
 * to the wrapped object. Nothing is cached: every read goes to the wrapped device, so later
 * changes there show through the wrapper. An implicit conversion turns the wrapper back into the
 * HartUniversalDevice it holds.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class HartUniversalDeviceWrapper : IHartUniversalDevice, IDevice
    {
        /// <summary>
        /// Set once, in the constructor, with no null check; every property reads through it.
        /// </summary>
        private readonly IHartUniversalDevice _device;

        /// <summary>
        /// Only getters are declared, so code that holds the wrapper cannot assign any value
        /// through it.
        /// </summary>
        public HartUniversalDeviceWrapper(IHartUniversalDevice device)
        {
            _device = device;
        }

        /// <summary>
        /// Casts the wrapped object to HartUniversalDevice. A null wrapper gives null, and a
        /// wrapped object of another IHartUniversalDevice type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static implicit operator HartUniversalDevice(HartUniversalDeviceWrapper extendedDevice)
        {
            return (HartUniversalDevice)extendedDevice?._device;
        }

        /// <summary>
        /// Forwards whatever array the wrapped device returns; a HartUniversalDevice builds a new
        /// five-byte array on each read.
        /// </summary>
        public byte[] Address => _device.Address;

        public byte DeviceFunctionFlags => _device.DeviceFunctionFlags;

        public int DeviceIdNumber => _device.DeviceIdNumber;

        public FieldDeviceStatus FieldDeviceStatus => _device.FieldDeviceStatus;

        public uint FinalAssemblyNumber => _device.FinalAssemblyNumber;

        public byte HardwareRevision => _device.HardwareRevision;

        public byte ManufacturerDeviceTypeCode => _device.ManufacturerDeviceTypeCode;

        public byte ManufacturerIdentificationCode => _device.ManufacturerIdentificationCode;

        public byte NumberOfPreambles => _device.NumberOfPreambles;

        public byte PollingAddress => _device.PollingAddress;

        public bool LoopCurrentEnabled => _device.LoopCurrentEnabled;

        public float PrimaryVariable => _device.PrimaryVariable;

        public UnitsCodes PVUnitsCode => _device.PVUnitsCode;

        public byte TransmitterSpecificCmdRevision => _device.TransmitterSpecificCmdRevision;

        public byte UniversalCommandRevision => _device.UniversalCommandRevision;

        public byte AlarmSelectCode => _device.AlarmSelectCode;

        public _24BitUInt AnalogOutputFixed => _device.AnalogOutputFixed;

        public _24BitUInt AnalogOutputSaturated => _device.AnalogOutputSaturated;

        public float Current => _device.Current;

        public float DampingValue => _device.DampingValue;

        public DateTime Date => _device.Date;

        /// <summary>
        /// PackedAscii is a class, so Descriptor, Message and Tag return the same instances the
        /// wrapped device holds.
        /// </summary>
        public PackedAscii Descriptor => _device.Descriptor;

        public IFormattable DeviceStatus => _device.DeviceStatus;

        public float FourthVariable => _device.FourthVariable;

        public UnitsCodes FVUnitsCode => _device.FVUnitsCode;

        public float LowerRangeValue => _device.LowerRangeValue;

        public float LowerSensorLimit => _device.LowerSensorLimit;

        public PackedAscii Message => _device.Message;

        public float MinimumSpan => _device.MinimumSpan;

        public OperatingModeCodes OperatingMode1 => _device.OperatingMode1;

        public OperatingModeCodes OperatingMode2 => _device.OperatingMode2;

        public float PercentOfRange => _device.PercentOfRange;

        public byte PrivateLabelDistributorCode => _device.PrivateLabelDistributorCode;

        public float SecondVariable => _device.SecondVariable;

        public UnitsCodes SensorLimitUnitsCode => _device.SensorLimitUnitsCode;

        public uint SensorSerialNumber => _device.SensorSerialNumber;

        public byte SoftwareRevision => _device.SoftwareRevision;

        public UnitsCodes SVUnitsCode => _device.SVUnitsCode;

        public PackedAscii Tag => _device.Tag;

        public float ThirdVariable => _device.ThirdVariable;

        public TransferFunctionCodes TransferFunctionCode => _device.TransferFunctionCode;

        /// <summary>
        /// Passes the array reference through unchanged. For a HartUniversalDevice this is its
        /// stored 17-byte array, so element writes still reach the device.
        /// </summary>
        public byte[] TransmitterSpecificStatus => _device.TransmitterSpecificStatus;

        public UnitsCodes TVUnitsCode => _device.TVUnitsCode;

        public float UpperRangeValue => _device.UpperRangeValue;

        public float UpperSensorLimit => _device.UpperSensorLimit;

        public byte WriteProtectCode => _device.WriteProtectCode;
    }
}
