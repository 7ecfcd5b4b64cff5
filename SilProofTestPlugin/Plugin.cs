/*
 * HART device plugin, bound by its PluginAssignment attributes to a protocol, manufacturer and
 * device types, that hosts the SIL proof test Gui and Presenter. Setting Device converts it to an
 * Mpc5Device and builds a ReadPolyUCommand for it. GetReadCommands queues that read, and after the
 * host finishes reading, MyHostOnOnEndRead writes the PolyUData values back when the device
 * returned all zeros. Modem and both command paths go through Host, so SetPluginHost must run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandTransactionLib;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc5CommandsLib;
using Mpc5CommandsLib.Commands;
using MpcCommandsLib;
using SilProofTestPlugin.Commands;

namespace SilProofTestPlugin
{
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)0x0E)]
    [PluginAssignment("DeviceTypeWithHardwareRevisionInRange", new byte[] { 0x7B, 0x10, 0x10 })]
    [PluginAssignment("DeviceType", (byte)0x76)]
    [PluginAssignment("Priority", 255)]
    public class Plugin : IDevicePlugin, IPlugin, IAcceptable, IHartProcessVariablePluginVisitor, PluginVisitor
    {
        #region fields
        private readonly Gui _myGui;
        private readonly Presenter _presenter;

        private Mpc5Device _device;

        private ReadPolyUCommand _readPolyUCommand;

        private bool _deviceOnTheList;
        #endregion



        public Plugin()
        {
            _myGui = new Gui();
            // The initializer fills the presenter's existing ProofTestModel instead of replacing
            // it; GetProductCode reads _device on each call, so it returns null until Device is
            // set.
            _presenter = new Presenter(_myGui, this)
            {
                ProofTestModel =
                {
                    GetProductCode = () => _device == null ? null : _device.ProductCode
                }
            };
        }
        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }



        #region IPlugin

        public virtual string Name
        {
            get
            {
                return "SIL Proof Test";
            }
        }

        public virtual IDevice Device
        {
            get
            {
                return _device;
            }
            set
            {
                // Each assignment passes the converted device to the presenter and rebuilds
                // _readPolyUCommand, so the read command targets the current device.
                _device = Mpc5Device.FromObject(value);

                _presenter.Device = _device;

                _readPolyUCommand = new ReadPolyUCommand(_device, 0x00, 4);
            }
        }

        public IModem Modem
        {
            get
            {
                return Host.Modem;
            }
        }

        public IPluginHost Host { get; private set; }

        #region read commands

        // Example: type code 0x7B with the sensor serial number present in PolyUData gives four
        // transactions, ReadPolyUCommand first and then commands 15, 230 and 231; any other device
        // gets only those three.
        public virtual ICollection<ICommand> GetReadCommands()
        {
            return _device.ManufacturerDeviceTypeCode == 0x7B && PolyUData.Values.ContainsKey((Int32)_device.SensorSerialNumber)
                ? new ICommand[]
                {
                    new HartLongCommandTransaction(Host.Modem, _device, _readPolyUCommand),
                    new HartLongCommandTransaction(Host.Modem, _device, new HartUniversalCommandsLib.Command15(_device)),
                    new HartLongCommandTransaction(Host.Modem, _device, new Command230(_device)),
                    new HartLongCommandTransaction(Host.Modem, _device, new Command231(_device))
                }
                : new ICommand[]
                {
                    new HartLongCommandTransaction(Host.Modem, _device, new HartUniversalCommandsLib.Command15(_device)),
                    new HartLongCommandTransaction(Host.Modem, _device, new Command230(_device)),
                    new HartLongCommandTransaction(Host.Modem, _device, new Command231(_device))
                };
        }

        #endregion

        #region write commands

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        #endregion

        public ReportSection GetReportSection()
        {
            return default(ReportSection);
        }

        // Detaches OnEndRead from the previous host before attaching to the new one, so the
        // handler runs once per read; a null argument only detaches and leaves Host unchanged.
        public virtual void SetPluginHost(IPluginHost pluginHost)
        {
            if (Host != null)
            {
                Host.OnEndRead -= MyHostOnOnEndRead;
            }

            if (pluginHost != null)
            {
                Host = pluginHost;

                Host.OnEndRead += MyHostOnOnEndRead;

                _presenter.Host = pluginHost;
            }
        }

        public event EventHandler DataChanged;

        public bool IsDataValid
        {
            get
            {
                return true;
            }
        }

        public bool IsDataChanged
        {
            get
            {
                return false;
            }
        }

        public void Accept(PluginVisitor visitor)
        {
            return;
        }

        public virtual object Gui
        {
            get
            {
                return _myGui;
            }
        }

        public object DeviceProxy
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion


        private void MyHostOnOnEndRead(object sender)
        {
            // Other device type codes return here before _readPolyUCommand is inspected.
            if (_device.ManufacturerDeviceTypeCode != 0x7B)
            {
                return;
            }

            // Uses the PolyU values filled by the read queued in GetReadCommands; all zeros plus a
            // PolyUData entry for the serial number triggers the write.
            var isAllZero = _readPolyUCommand.PolyU.All(c => c == 0f);

            if (PolyUData.Values.ContainsKey((int)_device.SensorSerialNumber) && isAllZero)
            {
                var PolyU = PolyUData.Values[(int)_device.SensorSerialNumber];

                // The same PolyU array goes into two WritePolyUCommand instances, with second
                // arguments 0 and 4, sent in one DoCommands call.
                var transactions = new[]
                {
                    new WritePolyUCommand(_device, 0, PolyU),
                    new WritePolyUCommand(_device, 4, PolyU)
                }.Select(command => new HartLongCommandTransaction(Modem, _device, command)).ToArray();

                Host.DoCommands(transactions);
            }
        }

        public void Visit(IHartProcessVariablePluginAPI p)
        {
            // Hands the visiting process-variable plugin API to the presenter.
            _presenter.PluginContinousReading = p;
        }

        // Delegates to IsMpc5Rev21OrNewer on the current device, so Device must be set first.
        internal bool IsSil212()
        {
            return _device.IsMpc5Rev21OrNewer();
        }
    }
}
