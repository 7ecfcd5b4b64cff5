/*
 * Keeps a tested device's display name and whether it counts as Alw, starting at "-" and false.
 * SetType sets both values from a SilDeviceType, and SetQrCode works out the same values from the
 * fields of a decoded QR code. Each setter writes the name and the flag together, so they always
 * describe the same device type, and whichever setter runs last decides the result.
 */
using ConvertersLib;
using Li24SilSpecificLib;
namespace SilProofTemperatureTestPlugin.Model
{
    public class DeviceVersion
    {
        /// <summary>
        /// Placeholder name, used by the constructor and by SetQrCode whenever a QR code matches no
        /// known device.
        /// </summary>
        private readonly string _emptyName;

        public DeviceVersion()
        {
            _emptyName = "-";
            DeviceName = _emptyName;
            IsAlw = false;
        }

        public string DeviceName { get; private set; }

        public bool IsAlw { get; private set; }

        public void SetType(SilDeviceType deviceType)
        {
            // There is no default branch, so a type outside these five cases leaves both
            // properties as they were.
            switch (deviceType)
            {
                case SilDeviceType.Li24L:
                {
                    DeviceName = Enum.GetDescription(SilDeviceType.Li24L);
                    IsAlw = false;
                    return;
                }
                case SilDeviceType.Li24G:
                {
                    DeviceName = Enum.GetDescription(SilDeviceType.Li24G);
                    IsAlw = false;
                    return;
                }
                case SilDeviceType.Li24Alw:
                {
                    DeviceName = Enum.GetDescription(SilDeviceType.Li24Alw);
                    IsAlw = true;
                    return;
                }
                case SilDeviceType.Li24AlwExi:
                {
                    DeviceName = Enum.GetDescription(SilDeviceType.Li24AlwExi);
                    IsAlw = true;
                    return;
                }
                case SilDeviceType.Li24AlwExd:
                {
                    DeviceName = Enum.GetDescription(SilDeviceType.Li24AlwExd);
                    IsAlw = true;
                    return;
                }
            }
        }

        public void SetQrCode(QrDataStruct code)
        {
            // An empty code keeps the current values, while a non-empty code that matches nothing
            // resets them at the end of the method.
            if (code.IsEmpty())
            {
                return;
            }
            // Device picks the family, then Electronic or Certificate must also match: Device 27
            // with Certificate 2 gives Li24AlwExi and IsAlw true, but Device 3 with Electronic 4
            // breaks out and resets.
            switch (code.Device)
            {
                case 3:
                    if (code.Electronic == 5)
                    {
                        DeviceName = Enum.GetDescription(SilDeviceType.Li24L);
                        IsAlw = false;
                        return;
                    }
                    break;

                case 4:
                    if (code.Electronic == 6)
                    {
                        DeviceName = Enum.GetDescription(SilDeviceType.Li24G);
                        IsAlw = false;
                        return;
                    }
                    break;

                case 27:
                    if (code.Certificate == 1)
                    {
                        DeviceName = Enum.GetDescription(SilDeviceType.Li24Alw);
                        IsAlw = true;
                        return;
                    }
                    if (code.Certificate == 2)
                    {
                        DeviceName = Enum.GetDescription(SilDeviceType.Li24AlwExi);
                        IsAlw = true;
                        return;
                    }
                    if (code.Certificate == 3)
                    {
                        DeviceName = Enum.GetDescription(SilDeviceType.Li24AlwExd);
                        IsAlw = true;
                        return;
                    }
                    break;
            }
            // Reached after any break, or when Device matches no case.
            DeviceName = _emptyName;
            IsAlw = false;
        }
    }
}
