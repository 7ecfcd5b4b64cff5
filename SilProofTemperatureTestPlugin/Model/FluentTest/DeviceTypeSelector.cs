/*
 * A test decorator that makes sure a device type is known before a test runs. When the provider
 * reports an empty name or "-", the user picks a type in a dialog and the choice is stored on the
 * provider.
 */
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Model.FluentTest
{
    public class DeviceTypeSelector : ITestDecorate
    {
        private readonly ISilLiDeviceProvide _deviceProvide;

        public DeviceTypeSelector(ISilLiDeviceProvide deviceProvide)
        {
            _deviceProvide = deviceProvide;
        }

        public void ExecuteBeforeTest()
        {
            var deviceName = _deviceProvide.DeviceName;

            if (string.IsNullOrEmpty(deviceName) || deviceName == "-")
            {
                var selectorView = new DeviceTypeSelectorView();

                // Closing the dialog with anything other than OK leaves the type unset, and the
                // test still proceeds.
                if (selectorView.ShowDialog() == DialogResult.OK)
                {
                    _deviceProvide.SetType(selectorView.DeviceType);
                }
            }
        }

        public void ExecuteAfterTest()
        {
        }
    }
}
