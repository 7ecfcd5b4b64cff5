/*
 * Connects one family of HART devices to the host application. It builds read and write command
 * transactions for the device, drives a presenter and GUI, and adjusts sibling plugins through
 * visitor methods. SetPluginHost must come before the Device setter, because the setter copies the
 * current host into the presenter and the command methods dereference host. Read and write
 * completions from the host refresh the view from the device. Each visit that changes another
 * plugin registers an undo on the GUI's Disposed event, so disposing the GUI puts that plugin's
 * settings back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandTransactionLib;
using HartCommonPracticeDevicePlugin;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using HartUniversalDevicePlugin;
using InterfacesLib;
using MpcCommandsLib;

namespace APC2kDevicePlugin
{
    /// <summary>
    /// The host matches this plugin by these protocol, manufacturer, device-type and hardware-range
    /// assignments, together with a priority value.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)0x0E)]
	[PluginAssignment("DeviceType", (byte)0x7D)]
	[PluginAssignment("DeviceType", (byte)0x7C)]
	[PluginAssignment("DeviceType", (byte)0x7E)]
	[PluginAssignment("DeviceType", (byte)0x7F)]
	[PluginAssignment("DeviceTypeWithHardwareRevisionInRange", new byte[] { 0, 10, 10 })]
	[PluginAssignment("Priority", 10)]
    public class DevicePlugin : IDevicePlugin, ICommonPracticeDevicePluginVisitor,
        IHartUniversalDevicePluginVisitor, IStartPointRadPlugin, IHartProcessVariablePluginVisitor
    {
        private readonly PluginGui pluginGui;
        private readonly Presenter presenter;
        private MpcDevice device;
        private IPluginHost host;
        // SaveConfig returns this same instance every time, and nothing here adds entries to it.
        private Dictionary<string, string> lConfigValues;
        // Created in the Device setter, so Device must be set before the start-point methods are
        // called.
        private APC2kAlwDevicePlugin.StartPointRad _startPointRad;

        private IHartProcessVariablePluginAPI _hartProcessVariablePlugin;

        // OnDisposed is subscribed here, first, so it runs before the undo handlers the Visit
        // methods add later, since event handlers run in subscription order.
        public DevicePlugin()
        {
            pluginGui = new PluginGui();
            presenter = new Presenter(pluginGui, this);
            lConfigValues = new Dictionary<string, string>();
            pluginGui.Disposed += (sender, args) => OnDisposed();
        }

        #region IDevicePlugin implementation

        public IDevice Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null through as. A
                // HartUniversalDevice that is not an MpcDevice throws InvalidCastException.
                device = (MpcDevice)(value as HartUniversalDevice);
                presenter.Device = device;
                presenter.Host = host;
                presenter.UpdateView(device);
                // The lambda reads the device field when it is called, not when it is created, so
                // it follows later Device assignments.
                _startPointRad = new APC2kAlwDevicePlugin.StartPointRad(() => device.StartPointRad);
            }
        }

        public ICollection<ICommand> GetReadCommands()
        {
            // Requires a non-null host. With no modem or no device, the caller gets an empty
            // collection instead of transactions.
            if (host.Modem != null && device != null)
                return DoGetReadCommands()
                    .Select(c => (ICommand) new HartLongCommandTransaction(host.Modem, device, c))
                    .ToArray();
            return CommandsCollection.Empty;
        }

        IEnumerable<HartCommand> DoGetReadCommands()
        {
            if (device == null) yield break;

            // MSP1 devices skip Command142. For other devices the order is 142, 241, 129, 231,
            // 237, and the transactions keep that order.
            if (!device.IsMsp1()) yield return new Command142(device);
            yield return new Command241(device);
            yield return new Command129(device);
            yield return new Command231(device);
            yield return new Command237(device);
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            if (host.Modem != null && device != null)
                return DoGetWriteCommands()
                    .Select(c => (ICommand) new HartLongCommandTransaction(host.Modem, device, c))
                    .ToArray();
            return CommandsCollection.Empty;
        }

        private IEnumerable<HartCommand> DoGetWriteCommands()
        {
            if (device == null) yield break;

            // Command141 takes the alarm flags and filtration as currently held by the presenter.
            // It is left out for MSP1 devices, which therefore only get Command240 with the long
            // tag.
            if (!device.IsMsp1() )
                yield return new Command141(device, presenter.AlarmConfigFlags, presenter.Filtration);

            yield return new Command240(device, presenter.LongTag);
        }

        public ReportSection GetReportSection()
        {
            return presenter.GetReportSection();
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Detaching from the previous host first keeps handlers from being registered twice
            // when the host is replaced. Passing null only detaches.
            if (host != null)
            {
                host.OnStartRead -= host_OnStartRead;
                host.OnStartWrite -= host_OnStartWrite;
                host.OnEndRead -= UpdateView;
                host.OnEndWrite -= UpdateView;
            }

            host = pluginHost;
            if (host != null)
            {
                host.OnStartRead += host_OnStartRead;
                host.OnStartWrite += host_OnStartWrite;
                host.OnEndRead += UpdateView;
                host.OnEndWrite += UpdateView;
            }
        }


        private void host_OnStartWrite(object sender)
        {

        }

        private void host_OnStartRead(object sender)
        {
        }

        // Runs after every read and every write, so the GUI shows what the device now holds.
        private void UpdateView(object sender)
        {
                presenter.UpdateView(device);
        }

        // Subscribers are attached directly to the presenter's event.
        public event EventHandler DataChanged
        {
            add { presenter.OnDataChanged += value; }
            remove { presenter.OnDataChanged -= value; }
        }

        public bool IsDataValid => presenter.DataValid;
        public bool IsDataChanged => presenter.DataChanged;

        #endregion

        #region Accept implementation

        // Only visitors that implement IStartPointRadPluginVisitor see this plugin. Any other
        // visitor is ignored.
        public void Accept(PluginVisitor visitor)
        {
            var v = visitor as IStartPointRadPluginVisitor;
            v?.Visit(this);

        }
        #endregion


        #region IGUIPlugin implementation

        public object Gui => pluginGui;

        #endregion

        #region IConfigurablePlugin implementation

        // Returns the internal dictionary itself, not a copy, so a caller that modifies it changes
        // what later calls return.
        public Dictionary<string, string> SaveConfig()
        {
            return lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
            return;
        }

        #endregion

        #region IPlugin implementation

        public string Name => "APC2kDevicePlugin";

        #endregion


        // Unit codes the common-practice plugin offers while this plugin's GUI exists. The array
        // is passed as a whole, in this order.
        private static readonly UnitsCodes[] unitsSet =
        {
            UnitsCodes.InH2O,
            UnitsCodes.in_H2O_4_degrees_C,
            UnitsCodes.FtH2O,
            UnitsCodes.ft_H2O_4_degrees_C,
            UnitsCodes.mmH2O,
            UnitsCodes.mm_H2O_4_degrees_C,
            UnitsCodes.m_H2O_4_degrees_C,
            UnitsCodes.InHg,
            UnitsCodes.kPA,
            UnitsCodes.MPa,
            UnitsCodes.hPa,
            UnitsCodes.bar,
            UnitsCodes.mbar,
            UnitsCodes.mmHg,
            UnitsCodes.torr,
            UnitsCodes.psi,
            UnitsCodes.g_SqCm,
            UnitsCodes.kg_SqCm,
            UnitsCodes.ATM,
            UnitsCodes.InH2O,
            UnitsCodes.in_H2O_4_degrees_C,
            UnitsCodes.FtH2O,
            UnitsCodes.ft_H2O_4_degrees_C,
            UnitsCodes.mmH2O,
            UnitsCodes.mm_H2O_4_degrees_C,
            UnitsCodes.m_H2O_4_degrees_C,
            UnitsCodes.InHg,
            UnitsCodes.kPA,
            UnitsCodes.MPa,
            UnitsCodes.hPa,
            UnitsCodes.bar,
            UnitsCodes.mbar,
            UnitsCodes.mmHg,
            UnitsCodes.torr,
            UnitsCodes.psi,
            UnitsCodes.g_SqCm,
            UnitsCodes.kg_SqCm,
            UnitsCodes.ATM,
            UnitsCodes.InHg,
            UnitsCodes.InHg,
            UnitsCodes.cmH2O_4_degrees_C,
            UnitsCodes.dP_cmWC20C
        };

        // Every value of the enum, computed once and shared by all instances.
        private static readonly TransferFunctionCodes[] transferFunctionCodes =
            (TransferFunctionCodes[]) Enum.GetValues(typeof(TransferFunctionCodes));

        // Narrows the sibling plugin's unit and transfer-function choices, and restores its
        // defaults when this GUI is disposed.
        public void Visit(HartCommonPracticeDevicePlugin.DevicePlugin plugin) 
        {
            plugin.SetUnitCodes(unitsSet);
            plugin.SetTransferFunctionCodes(transferFunctionCodes);
            pluginGui.Disposed += (sender, eventArgs) =>
            {
                plugin.ResetUnitCodes();
                plugin.ResetTransferFunctionCodes();
            };
        }



        public object DeviceProxy
        {
            set
            {
                // The value must be a ProxyViewKeeper or the cast throws. Each
                // Apc2KDeviceSerializeProxy among its views is handed to the presenter in turn,
                // and other views are skipped.
                foreach (SerializeHelper.SerializeProxyDevice view in ((SerializeHelper.ProxyViewKeeper)value).Views)
                {
                    if (view is Apc2KDeviceSerializeProxy)
                        presenter.SetProxyDevice(view);
                }
            }
            get => presenter.GetProxyDevice();
        }


        
        private IHartUniversalDevicePluginAPI hartUniversalDevicePlugin;

        // Only a serial number that was writable is made read-only and later released, so a
        // read-only state set elsewhere is still in place after disposal.
        public void Visit(IHartUniversalDevicePluginAPI p)
        {
            hartUniversalDevicePlugin = p;
            if (!hartUniversalDevicePlugin.SensorSerialNumberReadOnly)
            {
                hartUniversalDevicePlugin.SensorSerialNumberReadOnly = true;
                pluginGui.Disposed += (a, b) => hartUniversalDevicePlugin.SensorSerialNumberReadOnly = false;
            }

        }
        public CommandTransactionLib.ICommand GetStartPointRadReadCommand()
        {
            {
                // Same guard as the read and write lists, but it returns null instead of an empty
                // collection.
                if (host.Modem != null && device != null)
                {
                    return new HartLongCommandTransaction(host.Modem, device, new Command243(device));

                }

                return null;
            }
        }

        public CommandTransactionLib.ICommand GetStartPointRadWriteCommand(string value)
        {
            if (host.Modem != null && device != null)
            {
                // Parsing the text into _startPointRad first lets the float conversion below send
                // the parsed value with Command242.
                _startPointRad.Set(value);
                return new HartLongCommandTransaction(host.Modem, device, new Command242(device, (float)_startPointRad));
            }

            return null ;
        }

        // Rounds to two decimals and formats with the current culture, so 3.14159 shows as 3.14 or
        // 3,14. Device must have been set to a non-null device.
        public string StartPointRad => Math.Round(device.StartPointRad, 2).ToString();

        // Both checks store the text in _startPointRad before reading its flag, so it holds the
        // last string checked.
        public bool StartPointRadInvalid(string value)
        {
            _startPointRad.Set(value);
            return _startPointRad.Invalid;
        }

        public bool StartPointRadIsChanged(string value)
        {
            _startPointRad.Set(value);
            return _startPointRad.IsChanged;
        }

        // The start point is shown only for the square-root transfer function.
        public bool IsStartPointRadVisibled(TransferFunctionCodes functionCode)
        {
            return functionCode == TransferFunctionCodes.Square_root;
        }


        public event EventHandler Disposed;
        


        // Keeps the API so OnDisposed can put the default names back.
        public void Visit(IHartProcessVariablePluginAPI p)
        {
            _hartProcessVariablePlugin = p;
            p.PVName = Properties.Resource.PVName;
            p.SVName = Properties.Resource.SVName;
            p.TVName = Properties.Resource.TVName; 
            p.FVName = Properties.Resource.FVName;

        }

        // Restores the plain PV, SV, TV and FV names only if a process-variable plugin has
        // visited, then raises Disposed.
        protected virtual void OnDisposed()
        {
            if (_hartProcessVariablePlugin != null)
            {
                _hartProcessVariablePlugin.PVName = "PV";
                _hartProcessVariablePlugin.SVName = "SV";
                _hartProcessVariablePlugin.TVName = "TV";
                _hartProcessVariablePlugin.FVName = "FV";
            }
            Disposed?.Invoke(this, EventArgs.Empty);
        }
    }
}
