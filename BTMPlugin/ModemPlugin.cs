/*
 * Exposes one Modem as a plugin and connects it to a configuration control through a Presenter,
 * which applies the chosen port name to the modem. The configuration is a string dictionary that
 * holds only the port name. LoadConfig applies a saved name to the modem and then shows the
 * modem's name in the control. Gui rebuilds the control and its Presenter when the host has
 * disposed the old one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommandTransactionLib;
using InterfacesLib;

namespace BTMPlugin
{
    public class ModemPlugin : IPlugin, IModemPlugin
    {
        private readonly Modem modem;
        private PluginConfigControl gui;
        private Presenter presenter;

        public ModemPlugin()
        {
            modem = new Modem();
            gui = new PluginConfigControl();
            presenter = new Presenter(modem, gui);
        }
        #region IPlugin Members

        /// <summary>
        /// The key is left out when nothing is selected, so a later LoadConfig keeps the modem's
        /// current port.
        /// </summary>
        public Dictionary<string, string> SaveConfig()
        {
            Dictionary<string, string> dValues = new Dictionary<string, string>();
            if (gui.SerialPortName != string.Empty)
            {
                dValues.Add("SerialPortName", gui.SerialPortName);
            }
            return dValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
            if (dValues.ContainsKey("SerialPortName"))
            {
                // Goes through Modem.PortName, which closes an open port before renaming it.
                modem.PortName = dValues["SerialPortName"];
            }
            gui.SerialPortName = modem.PortName;
        }

        private bool GetBoolValue(string name, bool defaultValue)
        {
            bool result = defaultValue;
            if (!bool.TryParse(name, out result))
            {
                result = defaultValue;
            }
            return result;
        }

        public string Name
        {
            get { return "HUBC Plugin"; }
        }
        #endregion

        #region IModemPlugin Members

        public IModem Modem
        {
            get { return modem; }
        }

        public string Status
        {
            get { return modem.PortName; }
        }

        public object Gui
        {
            get
            {
                // The host may dispose the panel; a new one is created on demand and gets its own
                // Presenter, so it lists the ports and shows and applies the modem's port.
                if (gui.IsDisposed == false)
                {
                    return gui;
                }
                else
                {
                    gui = new PluginConfigControl();
                    presenter = new Presenter(modem, gui);
                    return gui;
                }
            }
        }

        /// <summary>
        /// Returns only the panel with the port list and device settings, without the OK and Cancel
        /// buttons. It reads Gui, so a disposed control is replaced first.
        /// </summary>
        public Control GuiWithoutButtons => ((PluginConfigControl)Gui).Panel;

        #endregion
    }
}
