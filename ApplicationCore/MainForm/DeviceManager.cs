/*
 * Keeps the current device under up to two interface keys and tells listeners when it is replaced.
 * SetDevice always stores the device under CommandTransactionLib.IDevice. When it is a
 * HartUniversalDevice, SetDevice also builds a Hart.Universal.Device from its identity fields and
 * stores that under Hart.CommandTransaction.IDevice. GetDevice then looks up an entry by the
 * requested type.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Hart.CommandTransaction;
using Hart.Universal;

namespace ApplicationCore.MainForm
{
    public class DeviceManager
    {
        public delegate void DeviceChanged(DeviceManager deviceManager);
        /// <summary>
        /// Entries are keyed by the interface type they were registered under, not by the object's
        /// runtime type. GetDevice&lt;T&gt; must therefore ask for exactly one of those two
        /// interfaces, and any other T returns null.
        /// </summary>
        private readonly Dictionary<Type, object> _devices;
        private DeviceChanged _onDeviceChanged;

        public DeviceManager()
        {
            _devices = new Dictionary<Type, object>();
        }

        public event DeviceChanged OnDeviceChanged
        {
            add
            {
                _onDeviceChanged += value;
            }
            remove
            {
                _onDeviceChanged -= value;
            }
        }

        public TDevice GetDevice<TDevice>() where TDevice : class
        {
            object device;
            // The stored object was registered under typeof(TDevice), so the cast matches whenever
            // the key is found.
            return _devices.TryGetValue(typeof(TDevice),out device) ? (TDevice)device : null;
        }

        public void SetDevice(CommandTransactionLib.IDevice device)
        {
            // Clearing first makes sure a core device from the previous device does not remain
            // when the new device is not a HartUniversalDevice.
            _devices.Clear();
            _devices.Add(typeof(CommandTransactionLib.IDevice), device);
            var coreDevice = InitCoreDevice(device);
            if (coreDevice != null)
            {
                _devices.Add(typeof(Hart.CommandTransaction.IDevice), coreDevice);
            }
            // Listeners are called synchronously after both entries are in place, so they can read
            // either device from the handler.
            _onDeviceChanged?.Invoke(this);
        }

        /// <summary>
        /// Returns null for any device that is not a HartUniversalDevice, including a null device.
        /// </summary>
        private static Hart.CommandTransaction.IDevice InitCoreDevice(CommandTransactionLib.IDevice device)
        {
            HartUniversalDevice universalDevice;
            if ((universalDevice = device as HartUniversalDevice) != null)
            {
                // The hardware revision byte of command 0 holds the revision level in bits 7-3 and
                // the physical signaling code in bits 2-0. For example 0x9A gives 0x13 and 0x02.
                // The remaining arguments are fixed at zero.
                return new Hart.Universal.Device(
                        universalDevice.ManufacturerIdentificationCode,    // ManufacturerIdentCode
                        universalDevice.ManufacturerDeviceTypeCode,        // ManufacturerDeviceTypeCode
                        (uint)universalDevice.DeviceIdNumber,                // DeviceIDNumber
                        universalDevice.NumberOfPreambles,
                        universalDevice.UniversalCommandRevision,
                        universalDevice.TransmitterSpecificCmdRevision,
                        universalDevice.SoftwareRevision,
                        (byte)(universalDevice.HardwareRevision >> 3),
                        (byte)(universalDevice.HardwareRevision & 7),
                        universalDevice.DeviceFunctionFlags,
                        0,
                        0,
                        0x00,
                        0x00,
                        0x00,
                        0x00,
                        0x00);
            }
            // A null result means SetDevice adds no Hart.CommandTransaction.IDevice entry.
            return null;
        }
    }
}
