/*
 * Holds a device's identity fields in the order the constructor takes them, plus the poll address
 * and the status byte of the last reply. The constructor stores the raw bytes and casts three of
 * them into enums. HartCommandTransaction reads Preambles and Address to build long frames, and
 * replaces FieldDeviceStatus after each reply. DeviceStubBase matches requests against Address or
 * PollAddress.
 */
using System;
using Hart.CommandTransaction;
using Hart.Universal.Statuses;
using Hart.Universal.Tables;

namespace Hart.Universal
{
    /// <summary>
    /// Identity of a HART device as command 0 reports it, in the order of the HART 7 reply fields.
    /// </summary>
    public class Device : IDevice
    {
        public Device(byte manufacturerId, byte deviceType, uint deviceId, byte preambles,
            byte universalCommandRevision, byte transmitterSpecificCmdRevision, byte softwareRevisionLevel,
            byte hardwareRevisionLevel, byte physicalSignalingCode, byte flags,
            byte minimumSlavePreambles, byte maximumDeviceVariables, ushort configurationChangeCounter,
            byte extendedFieldDeviceStatus, ushort manufacturerCode, ushort privateLabelDistributorCode,
            byte deviceProfile)
        {
            ManufacturerId = manufacturerId;
            DeviceType = deviceType;
            // Only the low 24 bits reach Address. For example, 0x01ABCDEF gives the address bytes
            // AB CD EF after the manufacturer id and the device type, so the top byte is ignored.
            DeviceId = deviceId;
            Preambles = preambles;
            UniversalCommandRevision = universalCommandRevision;
            TransmitterSpecificCmdRevision = transmitterSpecificCmdRevision;
            SoftwareRevisionLevel = softwareRevisionLevel;
            HardwareRevisionLevel = hardwareRevisionLevel;
            // The casts keep any byte value, even one that is not a named member of the enum.
            PhysicalSignalingCode = (PhysicalSignalingCodes)physicalSignalingCode;
            Flags = (FlagAssignments)flags;
            MinimumSlavePreambles = minimumSlavePreambles;
            MaximumDeviceVariables = maximumDeviceVariables;
            ConfigurationChangeCounter = configurationChangeCounter;
            ExtendedFieldDeviceStatus = (ExtendedFieldDeviceStatusCodes)extendedFieldDeviceStatus;
            ManufacturerCode = manufacturerCode;
            PrivateLabelDistributorCode = privateLabelDistributorCode;
            DeviceProfile = deviceProfile;
        }

        /// <summary>
        /// PollAddress is not set by the constructor and starts at 0. DeviceStubBase answers a
        /// short frame only when the frame's address equals this value.
        /// </summary>
        public byte PollAddress { get; set; }

        /// <summary>
        /// Second status byte of the last reply.
        /// </summary>
        public FieldDeviceStatus FieldDeviceStatus { get; internal set; } = new FieldDeviceStatus(0);

        /// <summary>
        /// DeviceStatus returns the same object as FieldDeviceStatus, so it follows each
        /// replacement.
        /// </summary>
        public IFormattable DeviceStatus => FieldDeviceStatus;

        public byte ManufacturerId { get; }
        public byte DeviceType { get; }
        public uint DeviceId { get; }
        public byte Preambles { get; }
        public byte UniversalCommandRevision { get; }
        public byte TransmitterSpecificCmdRevision { get; }
        public byte SoftwareRevisionLevel { get; }
        public byte HardwareRevisionLevel { get; }
        public PhysicalSignalingCodes PhysicalSignalingCode { get; }
        public FlagAssignments Flags { get; }
        public byte MinimumSlavePreambles { get; }
        public byte MaximumDeviceVariables { get; }
        public ushort ConfigurationChangeCounter { get; }
        public ExtendedFieldDeviceStatusCodes ExtendedFieldDeviceStatus { get; }
        public ushort ManufacturerCode { get; }
        public ushort PrivateLabelDistributorCode { get; }
        public byte DeviceProfile { get; }

        /// <summary>
        /// Long frame address: manufacturer, device type, then the 24-bit device id, most
        /// significant first.
        /// </summary>
        internal byte[] Address => new[] { ManufacturerId, DeviceType, (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId };
    }
}
