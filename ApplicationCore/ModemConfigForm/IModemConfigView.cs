/*
 * Modem configuration dialog. It is filled with a data set and with a plugin's config control plus
 * status text, reports the selected modem plugin name and protocol, and signals acceptance through
 * a BoolEventArgs event.
 */
using InterfacesLib;
using System;
using System.Windows.Forms;

namespace ApplicationCore.ModemConfigForm
{
    public interface IModemConfigView
    {
        event EventHandler OnConfig;
        event EventHandler OnModem;
        event EventHandler<BoolEventArgs> OnAccept;
        DialogResult ShowDialog();
        void SetData(ModemConfigDataSet dataset);
        void ClearConfigGui();
        void SetConfigGui(Control GUI, string status);
        void SetStatus(string status);
        string GetSelectedModemPlugin();
        void SelectModemPlugin(IModemPlugin plugin);


        void SelectProtocol(string protocol);
        string GetSelectedProtocol();

        bool BtnOkEnabled { set; }
    }
}
