// Stand-in for a HART modem with a field device on its loop (hardware these machines lack; Mono
// cannot open a pseudo-terminal as a serial port): a modem plug-in whose modem answers from a
// simulated device. Choose it in the modem settings and pick the device family in its panel.
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using InterfacesLib;

namespace HartDeviceSimulator
{
    public class SimulatedModemPlugin : IModemPlugin
    {
        private const string DeviceKey = "SimulatedDevice";

        private readonly SimulatedModem modem;
        private DeviceConfigControl gui;

        public SimulatedModemPlugin()
        {
            modem = new SimulatedModem(new SimulatedDevice(DeviceIdentity.All[0]));
        }

        #region IPlugin Members

        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string> { { DeviceKey, modem.Device.Identity.Key } };
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
            if (dValues != null && dValues.TryGetValue(DeviceKey, out var key))
            {
                var identity = DeviceIdentity.Find(key);
                if (identity != null)
                    SetIdentity(identity);
            }
        }

        public string Name => "HART device simulator";

        /// <summary>
        /// The settings panel; made on first use, and again when the host has disposed it.
        /// </summary>
        public object Gui
        {
            get
            {
                if (gui == null || gui.IsDisposed)
                {
                    gui = new DeviceConfigControl { Identity = modem.Device.Identity };
                    gui.Details = Status;
                    gui.IdentityChanged += Gui_IdentityChanged;
                }
                return gui;
            }
        }

        #endregion

        #region IModemPlugin Members

        public IModem Modem => modem;

        public string Status
        {
            get
            {
                var device = modem.Device;
                var identity = device.Identity;
                return string.Format("Simulated {0}: manufacturer {1}, device type {2}, hardware revision {3}, device id {4:X6}, polling address {5}",
                    identity.Name, identity.Manufacturer, identity.DeviceType, identity.HardwareRevision, device.DeviceId, device.PollingAddress);
            }
        }

        #endregion

        private void Gui_IdentityChanged(object sender, EventArgs e)
        {
            var identity = gui.Identity;
            if (identity != null && identity != modem.Device.Identity)
                SetIdentity(identity);
        }

        private void SetIdentity(DeviceIdentity identity)
        {
            modem.Device = new SimulatedDevice(identity);
            if (gui != null && !gui.IsDisposed)
            {
                gui.Identity = identity;
                gui.Details = Status;
            }
        }
    }
}
