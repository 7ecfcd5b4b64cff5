/*
 * Provides a table-editing plugin for HART devices, in which DevicePlugin reads a device's
 * LinTable and writes edits back, leaving the view and command building to a Presenter bound to a
 * PluginGui. The host should call SetPluginHost and set Device before asking for commands, because
 * command building uses host.Modem and the device. GetReadCommands returns one table-info command
 * and arms a flag. When the host then raises OnEndRead, the handler queues the presenter's
 * table-read commands once and refreshes the view. Writes are offered only while the presenter
 * reports data that is both changed and valid. InTableSerializeProxyDevice is an ILi24HartDevice
 * snapshot used for saving and loading, and only its linTable points are marked for XML output.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using CommandTransactionLib;
using CommonsLib;
using SerializeHelper;
using InterfacesLib;
using TablePluginGui;
using Li24HartCommandsLib;
using HartUniversalCommandsLib;

namespace InTablePlugin
{
    /// <summary>
    /// These attributes tell the host which devices the plugin serves: the Hart protocol,
    /// manufacturer id 14, any of the three listed device types, and priority 15.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)122)]
    [PluginAssignment("DeviceType", (byte)117)]
    [PluginAssignment("DeviceType", (byte)116)]
    [PluginAssignment("Priority", 15)]
    public class DevicePlugin : IDevicePlugin, IPlugin, IAcceptable
    {
        /// <summary>
        /// The device is set through the Device property. It is null until that setter runs, or if
        /// the value given is not a HartUniversalDevice.
        /// </summary>
        Li24HartDevice device;
        IPluginHost host;
        PluginGui myGUI;
        Presenter presenter;
        Dictionary<string, string> lConfigValues;
        /// <summary>
        /// This is a one-shot flag that ties the end of the read cycle to a follow-up table read.
        /// GetReadCommands sets it and ReadTable clears it.
        /// </summary>
        bool readTable;

        public DevicePlugin()
        {
            //инициализируем форму, презентор, конф. параметры
            myGUI = new PluginGui();
            // The presenter holds the view for the plugin's whole life, so Device, Host and proxy
            // data are all routed to it rather than to the form.
            presenter = new Presenter(myGUI);
            // This dictionary is filled nowhere in the shown code. SaveConfig returns a new empty
            // dictionary instead of this one.
            lConfigValues = new System.Collections.Generic.Dictionary<string, string>();

            myGUI.TabLabel = Resources.Resource.TabLabel;
            myGUI.Icon = Resources.Resource.format_indent_more;
        }

        #region IDevicePlugin Members

        public CommandTransactionLib.IDevice Device
        {
            set
            {
                //преобразуем устройство в Li24HartDevice
                device = (Li24HartDevice)(value as HartUniversalDevice);
                presenter.Device = device;
            }
        }


        /// <summary>
        /// Builds the single command issued at the start of a read. Command149 is given zeros for
        /// all its arguments, and the transaction needs host.Modem, so SetPluginHost must have run
        /// with a non-null host first.
        /// </summary>
        private CommandTransactionLib.ICommand GetCommandForReadTableInfo()
        {
            //параметры передачи - пустышка
            return new HartLongCommandTransaction(host.Modem, device,
                new Command149(device, 0, 0, 0f, 0f));
        }

        private void SetupReadTable()
        {
            readTable = true;
        }

        /// <summary>
        /// Handles host.OnEndRead, which fires for every finished read, so the readTable flag
        /// limits the follow-up to reads armed by GetReadCommands.
        /// </summary>
        void ReadTable(object sender)
        {
            if (readTable)
            {
                // The flag is cleared before anything is queued. Any later OnEndRead, including
                // the one raised after the table-read commands themselves finish, then returns at
                // once instead of starting the read again.
                readTable = false;
                // With zero records in LinTableInfo, nothing is queued and the view is not
                // refreshed, but the flag stays cleared. The presenter's commands run first, then
                // UpdateView is called as the completion callback.
                if (device.LinTableInfo.NoOfRecords>0)
                host.DoCommands(presenter.GetCommandsForReadTable(),
                    new MethodInvoker(presenter.UpdateView));
            }

        }

        ICollection<ICommand> IDevicePlugin.GetReadCommands()
        {
            // The flag is armed before the info command is returned. This lets ReadTable fetch the
            // table entries after the host finishes running that command.
            SetupReadTable();
            return new ICommand[] { GetCommandForReadTableInfo() };
        }

        ICollection<ICommand> IDevicePlugin.GetWriteCommands()
        {
            // Both checks must pass, so unchanged data, or changed data that fails validation,
            // produces no commands at all.
            if (presenter.IsDataChanged
                && presenter.IsDataValid)
            {
                return presenter.GetWriteTableCommands();
            }

            // An empty collection is returned rather than null, so callers can always enumerate
            // the result.
            return CommandsCollection.Empty;
        }

        ReportSection IDevicePlugin.GetReportSection()
        {
            // Builds one entry per table record, then three summary entries. For example, with
            // NoOfRecords 2 the section holds entries labelled "1" and "2", then StatusInfo,
            // Status and Dimensions, five in all.
            List<ReportElement> parameters = new List<ReportElement>();

            // The loop trusts device.LinTable to hold at least NoOfRecords points. Labels start at
            // 1 while indexes start at 0.
            for (int i = 0; i < device.LinTableInfo.NoOfRecords; i++)
            {
                // The text value and the raw value are the same "x:… y:…" string, so a report
                // shows one point per row.
                parameters.Add(new ReportElement((i + 1).ToString(), "", "x:" + device.LinTable[i].X.ToString() + " y:" + device.LinTable[i].Y.ToString(), "x:" + device.LinTable[i].X.ToString() + " y:" + device.LinTable[i].Y.ToString()));
            }
            parameters.Add(new ReportElement(Resources.Resource.StatusInfo, "StatusInfo", device.LinTableInfo.Status.ToString(), device.LinTableInfo.Status));
            parameters.Add(new ReportElement(Resources.Resource.Status, "Status", device.LinTableStatus.ToString(), device.LinTableStatus));
            parameters.Add(new ReportElement(Resources.Resource.Dimensions, "Dimensions", device.LinTableInfo.NoOfRecords.ToString(), device.LinTableInfo));

            return new ReportSection(myGUI.TabLabel, "", parameters);
        }

        void IDevicePlugin.SetPluginHost(IPluginHost pluginHost)
        {
            //взаимосязываем прошлый/новый хосты
            if (host != null)
            {
                // The handler is detached from the old host first. Otherwise switching hosts would
                // leave ReadTable subscribed to both, and one armed read could trigger table reads
                // on the stale host.
                host.OnEndRead -= ReadTable;
            }

            host = pluginHost;
            // The presenter gets the new host even when it is null, so it always holds the same
            // host as the plugin.
            presenter.Host = pluginHost;

            if (pluginHost != null)
            {
                host.OnEndRead += ReadTable;
            }
        }


        public event EventHandler DataChanged
        {
            // The event has no backing field of its own. Subscriptions are forwarded to the
            // presenter, which raises it when the table data changes.
            add { presenter.OnDataChanged += value; }
            remove { presenter.OnDataChanged -= value; }
        }

        bool IDevicePlugin.IsDataValid
        {
            get { return presenter.IsDataValid; }
        }

        bool IDevicePlugin.IsDataChanged
        {
            get { return presenter.IsDataChanged; }
        }

        #endregion

        #region IPlugin Members
       
        public object Gui
        {
            get
            {
                
                return myGUI;
            }
        }

        /// <summary>
        /// No settings are stored: SaveConfig always returns a new empty dictionary, and LoadConfig
        /// ignores whatever it is given.
        /// </summary>
        Dictionary<string, string> IPlugin.SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        void IPlugin.LoadConfig(Dictionary<string, string> dValues)
        {

        }

        string IPlugin.Name
        {
            get { return "InTablePlugin"; }
        }
        #endregion

        #region IDevicePlugin Members


        public object DeviceProxy
        {
            get
            {
                // The presenter builds the proxy from its current table state, so each read may
                // return a different snapshot.
                return presenter.GetProxyDevice();
            }
            set
            {
                //перебор всего со всех таблиц
                foreach (SerializeProxyDevice pd in ((ProxyViewKeeper)value).Views)
                {
                    if (pd is InTableSerializeProxyDevice)
                    {
                        // If several views match, each one is passed to the presenter in order.
                        presenter.SetProxyDevice(pd);
                    }
                }


            }
        }

        #endregion

        /// <summary>
        /// The visitor is not used here: Accept does nothing.
        /// </summary>
        public void Accept(PluginVisitor visitor)
        {
        }
    }

    public class InTableSerializeProxyDevice : SerializeProxyDevice, ILi24HartDevice
    {
        /// <summary>
        /// This field and the others of the same form below are kept only in memory. They let the
        /// type implement ILi24HartDevice, but they are neither saved nor loaded by XML.
        /// </summary>
        [XmlIgnore]
        public string deviceStatus;
        [XmlIgnore]
        public string DeviceStatus
        {
            get { return deviceStatus; }
            set { deviceStatus = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.InputRanges inputRange;
        [XmlIgnore]
        public Li24HartCommandsLib.InputRanges InputRange
        {
            get { return inputRange; }
            set { inputRange = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.SensorConnections sensorConnection;
        [XmlIgnore]
        public Li24HartCommandsLib.SensorConnections SensorConnection
        {
            get { return sensorConnection; }
            set { sensorConnection = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.CJCTypes cJCType;
        [XmlIgnore]
        public Li24HartCommandsLib.CJCTypes CJCType
        {
            get { return cJCType; }
            set { cJCType = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.SensorTypes sensorType;
        [XmlIgnore]
        public Li24HartCommandsLib.SensorTypes SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.MeasureTypeCodes measureType;
        [XmlIgnore]
        public Li24HartCommandsLib.MeasureTypeCodes MeasureType
        {
            get { return measureType; }
            set { measureType = value; }
        }

        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes externalCJCUnit;
        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes ExternalCJCUnit
        {
            get { return externalCJCUnit; }
            set { externalCJCUnit = value; }
        }


        [XmlIgnore]
        public float externalCJCValue;
        [XmlIgnore]
        public float ExternalCJCValue
        {
            get { return externalCJCValue; }
            set { externalCJCValue = value; }
        }

        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes biasUnit;
        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes BiasUnit
        {
            get { return biasUnit; }
            set { biasUnit = value; }
        }

        [XmlIgnore]
        public float biasChan0;
        [XmlIgnore]
        public float BiasChan0
        {
            get { return biasChan0; }
            set { biasChan0 = value; }
        }

        [XmlIgnore]
        public float biasChan1;
        [XmlIgnore]
        public float BiasChan1
        {
            get { return biasChan1; }
            set { biasChan1 = value; }
        }

        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes wireResCompUnit;
        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes WireResCompUnit
        {
            get { return wireResCompUnit; }
            set { wireResCompUnit = value; }
        }

        [XmlIgnore]
        public float wireResComp0;
        [XmlIgnore]
        public float WireResComp0
        {
            get { return wireResComp0; }
            set { wireResComp0 = value; }
        }

        [XmlIgnore]
        public float wireResComp1;
        [XmlIgnore]
        public float WireResComp1
        {
            get { return wireResComp1; }
            set { wireResComp1 = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.IMode iMode;
        [XmlIgnore]
        public Li24HartCommandsLib.IMode IMode
        {
            get { return iMode; }
            set { iMode = value; }
        }

        [XmlIgnore]
        public ushort alarmMask;
        [XmlIgnore]
        public ushort AlarmMask
        {
            get { return alarmMask; }
            set { alarmMask = value; }
        }

        [XmlIgnore]
        public float customAlarmCurrent;
        [XmlIgnore]
        public float CustomAlarmCurrent
        {
            get { return customAlarmCurrent; }
            set { customAlarmCurrent = value; }
        }
        
        [XmlIgnore]
        public float lowCurrentLimit;
        [XmlIgnore]
        public float LowCurrentLimit
        {
            get { return lowCurrentLimit; }
            set { lowCurrentLimit = value; }
        }

        [XmlIgnore]
        public float highCurrentLimit;
        [XmlIgnore]
        public float HighCurrentLimit
        {
            get { return highCurrentLimit; }
            set { highCurrentLimit = value; }
        }

        [XmlIgnore]
        public ushort sSMod;
        [XmlIgnore]
        public ushort SSMod
        {
            get { return sSMod; }
            set { sSMod = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status pVStatus;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status PVStatus
        {
            get { return pVStatus; }
            set { pVStatus = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status sV1Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status SV1Status
        {
            get { return sV1Status; }
            set { sV1Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status sV2Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status SV2Status
        {
            get { return sV2Status; }
            set { sV2Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status iStatus;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status IStatus
        {
            get { return iStatus; }
            set { iStatus = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status compBlockCh1Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status CompBlockCh1Status
        {
            get { return compBlockCh1Status; }
            set { compBlockCh1Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status compBlockCh2Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status CompBlockCh2Status
        {
            get { return compBlockCh2Status; }
            set { compBlockCh2Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status inputBlockCh1Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status InputBlockCh1Status
        {
            get { return inputBlockCh1Status; }
            set { inputBlockCh1Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status inputBlockCh2Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status InputBlockCh2Status
        {
            get { return inputBlockCh2Status; }
            set { inputBlockCh2Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status inputBlockCJCStatus;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status InputBlockCJCStatus
        {
            get { return inputBlockCJCStatus; }
            set { inputBlockCJCStatus = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status cJCBlockCh1Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status CJCBlockCh1Status
        {
            get { return cJCBlockCh1Status; }
            set { cJCBlockCh1Status = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status cJCBlockCh2Status;
        [XmlIgnore]
        public Li24HartCommandsLib.ds33Status CJCBlockCh2Status
        {
            get { return cJCBlockCh2Status; }
            set { cJCBlockCh2Status = value; }
        }

        /// <summary>
        /// OutTable has only a getter, so outTable can be set only through the public field.
        /// </summary>
        [XmlIgnore]
        public CommonsLib.Point[] outTable;
        [XmlIgnore]
        public CommonsLib.Point[] OutTable
        {
            get { return outTable; }
        }

        /// <summary>
        /// This is the one member marked XmlElement, so the saved data consists of this point array
        /// alone.
        /// </summary>
        [XmlElement]
        public CommonsLib.Point[] linTable;
        [XmlIgnore]
        public CommonsLib.Point[] LinTable
        {
            get 
            {
                if (linTable != null)
                {
                    return linTable;
                }
                // With no table loaded, a new 60-element array is returned on each call, so
                // anything written into it is lost. The length 60 matches the third byte that
                // LinTableInfo builds.
                return new CommonsLib.Point[60];
            }
        }

        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes pVUnitsCode;
        [XmlIgnore]
        public HartUniversalCommandsLib.UnitsCodes PVUnitsCode
        {
            get { return pVUnitsCode; }
            set { pVUnitsCode = value; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.UserTableInfo linTableInfo;
        public Li24HartCommandsLib.UserTableInfo LinTableInfo
        {
            get 
            {
                if (linTable != null)
                {
                    // The info is built fresh from four bytes, with the table's point count in the
                    // second byte. For example, 12 points give {0, 12, 60, 2}. The count is cast
                    // to byte, so in the default unchecked context a length of 300 becomes 44. The
                    // linTableInfo field is not read here.
                    return new UserTableInfo(new byte[] { 0, (byte)linTable.GetLength(0), 60, 2 }, 0);
                }
                else
                {
                    // With no table, the count byte is 0, so a caller checking NoOfRecords sees an
                    // empty table.
                    return new UserTableInfo(new byte[] { 0, 0, 60, 2 }, 0);
                }
            }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.UserTableInfo outTableInfo;
        /// <summary>
        /// OutTableInfo simply returns its field, which this class never assigns. Like the status
        /// properties below it, it has no setter.
        /// </summary>
        public Li24HartCommandsLib.UserTableInfo OutTableInfo
        {
            get { return outTableInfo; }
        }

        [XmlIgnore]
        public Li24HartCommandsLib.UserTableStatusFlags outTableStatus;
        public Li24HartCommandsLib.UserTableStatusFlags OutTableStatus
        {
            get { return outTableStatus; }
        }


        [XmlIgnore]
        public Li24HartCommandsLib.UserTableStatusFlags linTableStatus;
        /// <summary>
        /// LinTableStatus returns its field unchanged, since the class has no setter or calculation
        /// for it.
        /// </summary>
        public Li24HartCommandsLib.UserTableStatusFlags LinTableStatus
        {
            get { return linTableStatus; }
        }
     
    }
}
