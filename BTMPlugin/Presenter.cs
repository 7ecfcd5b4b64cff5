/*
 * Binds a configuration control to a Modem. It fills the port list, selects the modem's port and
 * refreshes the list each time the drop-down opens. It writes the chosen name to the modem both
 * when the selection changes and on OK. The device settings panel gets its own presenter over a
 * BTMModem built on the same modem.
 */
using System;
using BtmConfigLib;
using CommandTransactionLib;

namespace BTMPlugin
{
    class Presenter
    {
        private readonly Modem _modem;
        private readonly PluginConfigControl _gui;
        private BtmConfigLib.Presenter _btmPresenter;

        public Presenter(Modem modem, PluginConfigControl gui)
        {
            _modem = modem;
            _gui = gui;
            var btmModem = new BTMModem(_modem);
             _btmPresenter = new BtmConfigLib.Presenter(btmModem, gui.btmConfigPanel);           

            gui.SerialPortsList = SerialInterface.SerialPort.GetPortNames();
            gui.SerialPortName = modem.PortName;
            gui.ComPortComboOpen += delegate
            {
                gui.SerialPortsList = SerialInterface.SerialPort.GetPortNames();
            };

            gui.Accept += on_Accept;
            gui.ComPortChanged += on_ComPortChanged;     
        }

        private void on_ComPortChanged(object sender, EventArgs e)
        {
            // Skips an empty selection, so clearing or refilling the list does not wipe the
            // modem's port name.
            if (!string.IsNullOrEmpty(_gui.SerialPortName))
            {
                _modem.PortName = _gui.SerialPortName;
            }
        }

        void on_Accept(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_gui.SerialPortName))
            {
                _modem.PortName = _gui.SerialPortName;
            }
        }
    }
}
