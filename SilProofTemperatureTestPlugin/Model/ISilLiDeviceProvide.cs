/*
 * Lists the supported safety device types, each with a display Description. The provider exposes
 * the device name, an ALW flag and a typed device getter, and takes the device type and QR code
 * data.
 */
using System.ComponentModel;

namespace SilProofTemperatureTestPlugin.Model {
    public enum SilDeviceType {
        [Description("Li-24L Safety")]Li24L,
        [Description("Li-24G Safety")]Li24G,
        [Description("Li-24ALW Safety")]Li24Alw, 
        [Description("Li-24ALW Safety (Exi)")]Li24AlwExi,
        [Description("Li-24ALW Safety (Exd)")]Li24AlwExd
    }

    public interface ISilLiDeviceProvide {
        string DeviceName { get; }
        bool IsAlw { get; }
        TDevice GetDevice<TDevice>();
        void SetQrCodeParams(byte[] data);
        void SetType(SilDeviceType deviceType);
    }
}
