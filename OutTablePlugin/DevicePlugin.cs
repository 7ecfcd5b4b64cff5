/*
 * Plugin that reads, edits, writes and reports a Hart device's output point table through a
 * presenter and its GUI. The host supplies the device and plugin host; GetReadCommands arms a flag
 * and returns one Command148 transaction for the table info. When the host then raises OnEndRead,
 * ReadTable queues the presenter's table read commands if the info reports any records, and
 * refreshes the view afterwards. Writes come from the presenter only while its data is both
 * changed and valid. The report and device proxy read the same device object, so Device must be
 * set before either is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using InterfacesLib;
using CommonsLib;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using TablePluginGui;
using OutTablePlugin.Resources;
using Resource = OutTablePlugin.Resources.Resource;
using SerializeHelper;

namespace OutTablePlugin
{
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)122)]
    [PluginAssignment("DeviceType", (byte)121)]
    [PluginAssignment("DeviceType", (byte)117)]
    [PluginAssignment("DeviceType", (byte)116)]
    [PluginAssignment("Priority", 16)]
    public class DevicePlugin : IDevicePlugin
    {
        private Li24HartDevice device;
        private static ICommand[] EmptyCommandList = new ICommand[0];
        private IPluginHost host;
        private PluginGui myGUI;
        private Presenter presenter;
        private Dictionary<string, string> lConfigValues;

        /// <summary>
        /// Set by GetReadCommands and cleared by the next OnEndRead, so only the end of a read pass
        /// that this plugin joined triggers the table read.
        /// </summary>
        private bool readTable;


        public DevicePlugin()
        {
            this.myGUI = new PluginGui();
            this.presenter = new Presenter(this.myGUI);
            this.lConfigValues = new Dictionary<string, string>();
            this.myGUI.TabLabel = Resource.TabLabel;
            this.myGUI.Icon = Resource.format_indent_less;
        }

        #region IDevicePlugin Members
        #region Properties

        IDevice IDevicePlugin.Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null here, while a
                // HartUniversalDevice that is not an Li24HartDevice makes the cast throw
                // InvalidCastException.
                this.device = (Li24HartDevice)(value as HartUniversalDevice);
                this.presenter.Device = this.device;
                this.presenter.UpdateView();
            }
        }

        private IModem modem
        {
            get
            {
                if (this.host == null)
                    return null;

                return this.host.Modem;
            }
        }

        #endregion

        #region Public Methods

        ICollection<ICommand> IDevicePlugin.GetReadCommands()
        {
            SetupReadTable();

            return new[] { this.GetCommandForReadTableInfo() };
        }

        ICollection<ICommand> IDevicePlugin.GetWriteCommands()
        {
            // Otherwise CommandsCollection.Empty is returned, so nothing is written.
            return this.presenter.IsDataChanged && this.presenter.IsDataValid ? this.presenter.GetCommandsForWriteTable() : CommandsCollection.Empty;
        }

        ReportSection IDevicePlugin.GetReportSection()
        {
            var elements = new List<ReportElement>();
            // Rows are labelled from 1, and display and value carry the same text: record 0 with X
            // 4 and Y 20 gives "1" and "x:4 y:20".
            for (int pointNumber = 0; pointNumber < device.OutTableInfo.NoOfRecords; pointNumber++)
            {
                elements.Add(
                    new ReportElement((pointNumber + 1).ToString(), "", 
                    "x:" + device.OutTable[pointNumber].X + " y:" + "" + device.OutTable[pointNumber].Y,
                    "x:" + device.OutTable[pointNumber].X + " y:" + "" + device.OutTable[pointNumber].Y)
                );
            }

            // The summary rows follow the point rows.
            elements.Add(new ReportElement(Resource.StatusInfo, "StatusInfo", device.OutTableInfo.Status.ToString(), device.OutTableInfo.Status));
            elements.Add(new ReportElement(Resource.Status, "Status", device.OutTableStatus.ToString(), device.OutTableStatus));
            elements.Add(new ReportElement(Resource.Dimensions, "Dimensions", device.OutTableInfo.NoOfRecords.ToString(), device.OutTableInfo.NoOfRecords));

            return new ReportSection(myGUI.TabLabel, "", elements);
        }

        void IDevicePlugin.SetPluginHost(IPluginHost pluginHost)
        {
            // Unhooking from the old host first keeps ReadTable from being subscribed twice when
            // the host is replaced or set again.
            if (this.host != null)
            {
                host.OnEndRead -= ReadTable;
            }

            this.host = pluginHost;
            this.presenter.Host = pluginHost;


            // A null host leaves the plugin detached, and later reads fail on host.
            if (pluginHost != null)
            {
                host.OnEndRead += ReadTable;
            }
        }

        public event EventHandler DataChanged
        {
            // Subscribers are stored on the presenter, which raises the event.
            add { this.presenter.OnDataChanged += value; }
            remove { this.presenter.OnDataChanged -= value; }
        }

        bool IDevicePlugin.IsDataValid
        {
            get { return this.presenter.IsDataValid; }
        }

        bool IDevicePlugin.IsDataChanged
        {
            get { return this.presenter.IsDataChanged; }
        }
        #endregion

        #region IAcceptable Members
        public void Accept(PluginVisitor visitor)
        {
        }
        #endregion
        #endregion


        #region IPlugin Members

        public Object Gui
        {
            get
            {
                return this.myGUI;
            }
        }
        Dictionary<string, string> IPlugin.SaveConfig()
        {
            // A new empty dictionary is returned each time, so no settings are saved.
            var saveValues = new Dictionary<string, string>();
            return saveValues;
        }

        void IPlugin.LoadConfig(Dictionary<string, string> dValues)
        {
        }

        string IPlugin.Name
        {
            get
            {
                return "OutTablePlugin";
            }
        }

        #endregion

        private ICommand GetCommandForReadTableInfo()
        {
            // host.Modem is used directly, so the plugin host must be set before GetReadCommands.
            Command148 command = new Command148(device, (byte)0, (byte)0,0f,0f);
            return new HartLongCommandTransaction(host.Modem, device, command);

        }
        
        private void SetupReadTable()
        {
            readTable = true;
        }

        private void ReadTable(object sender)
        {
            if (readTable)
            {
                readTable = false;
                // NoOfRecords comes from the info just read; at zero no further commands are sent
                // and the view is not refreshed.
                if (device.OutTableInfo.NoOfRecords > 0)
                {
                    // presenter.UpdateView is passed as the callback that runs after the queued
                    // commands.
                    host.DoCommands(presenter.GetCommandsForReadTable(), presenter.UpdateView);
                }
            }
        }

        public object DeviceProxy
        {
            get
            {
                return this.presenter.GetDeviceProxy();
            }
            set
            {
                // The value must be a ProxyViewKeeper or the cast throws; each
                // OutTableDeviceSerializeProxy among its views is passed to the presenter in
                // order.
                foreach (SerializeProxyDevice proxy in ((ProxyViewKeeper)value).Views)
                {
                    if (proxy is OutTableDeviceSerializeProxy)
                        this.presenter.SetDeviceProxy(proxy);
                }
            }
        }
    }
}
