/*
 * Holds the current device under several wrapper types in a dictionary keyed by type, together
 * with version information such as the device name and ALW flag. SetDevice rebuilds the dictionary
 * from a universal device. The version information is set either from a user-chosen type or from
 * QR code data that a command returns. Consumers such as the command transaction builder fetch the
 * wrapper they need through GetDevice.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using Li24SilSpecificLib;
using WriteProtectCommandsLib;
using BrasatraDevice = WriteProtectCommandsLib.BrasatraDevice;


namespace SilProofTemperatureTestPlugin.Model
{
    public class SilLiDeviceProvide : ISilLiDeviceProvide
    {
        private readonly Dictionary<Type, object> _devices;
        private readonly DeviceVersion _version;

        public SilLiDeviceProvide()
        {
            _devices = new Dictionary<Type, object>();
            _version = new DeviceVersion();
        }

        public void SetDevice(IDevice device)
        {
            // The dictionary is cleared first, so passing a device that is not a
            // HartUniversalDevice leaves it empty, and every later GetDevice call throws.
            _devices.Clear();
            var huDevice = device as HartUniversalDevice;

            if (huDevice != null)
            {
                var liDevice = new Li24HartDevice(huDevice);
                _devices.Add(typeof(HartUniversalDevice), huDevice);
                _devices.Add(typeof(Li24HartDevice), liDevice);
                // The Li24 wrapper is registered under both its class and its interface, so either
                // type resolves to the same instance.
                _devices.Add(typeof(ILi24HartDevice), liDevice);
                _devices.Add(typeof(BrasatraDevice), new BrasatraDevice(huDevice));
            }
        }

        public string DeviceName { get { return _version.DeviceName; } }

        public bool IsAlw { get { return _version.IsAlw; } }

        public TDevice GetDevice<TDevice>()
        {
            // The lookup uses the exact type, so a base type or an interface that was not
            // registered above fails and throws ArgumentNullException with "Invalid Device".
            if (_devices.TryGetValue(typeof(TDevice), out var service))
                return (TDevice)service;

            throw new ArgumentNullException("Invalid Device");
        }

        public void SetType(SilDeviceType deviceType)
        {
            _version.SetType(deviceType);
        }

        public void SetQrCodeParams(byte[] data)
        {
            // The raw bytes are parsed by QrDataStruct.Create and stored in the version object,
            // which then drives DeviceName and IsAlw.
            var qrCode = QrDataStruct.Create(data);
            _version.SetQrCode(qrCode);
        }
    }
}
