/*
 * Keeps the device plugin, its host and the device wrappers that other models read. The Host
 * setter moves the OnStartRead and OnEndRead handlers to the new host, so PublishIsEnable turns
 * false when a read starts and true when it ends. UniversalDevice, Li24HartDevice and SsMods stay
 * null until SetDevice runs.
 */
using CommandTransactionLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Li24HartCommandsLib;
using SerializeHelper;

namespace ZaltaTor.Devices
{
    public class DeviceModel
    {
        public DeviceModel(IDevicePlugin devicePlugin)
        {
            DevicePlugin = devicePlugin;
        }

        public IDevicePlugin DevicePlugin { get;  }

        private IPluginHost _host;

        public IPluginHost Host
        {
            get => _host;
            set
            {
                // Detaching from the previous host first stops an old host's read events from
                // still toggling PublishIsEnable.
                if (_host != null)
                {
                    _host.OnStartRead -= DisablePublish;
                    _host.OnEndRead -= EnablePublish;
                }
                _host = value;
                // Assigning null only detaches.
                if (_host== null)
                    return;
               _host.OnStartRead += DisablePublish;
               _host.OnEndRead += EnablePublish;
            }
        }

        public bool PublishIsEnable { get; set; }

        public HartUniversalDevice UniversalDevice { get; private set; }

        public Li24HartDevice Li24HartDevice { get; private set; }

        public SsMod SsMods { get; private set; }

        /// <summary>
        /// Each call builds a new chain in which Li24HartDevice wraps UniversalDevice and SsMods
        /// wraps Li24HartDevice, replacing all three.
        /// </summary>
        public void SetDevice(IDevice device)
        {
            UniversalDevice = device as HartUniversalDevice;
            Li24HartDevice = new Li24HartDevice(UniversalDevice);
            SsMods = new SsMod(Li24HartDevice);
        }

        private void DisablePublish(object sender)
        {
            PublishIsEnable = false;
        }

        private void EnablePublish(object sender)
        {
            PublishIsEnable = true;
        }

    }
}
