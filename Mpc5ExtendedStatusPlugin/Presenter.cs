/*
 * Connects the status view to the device: a button click on the view sends one HART long command
 * through the host's modem, and the host calls back into UpdateView when the command work is done.
 * UpdateView rebuilds every status object from the device's latest response data, keeps them in
 * fields for the public getters, and pushes their flag names and bitmask values to the view. Host
 * and Device are set from outside after construction, and both must be assigned before the first
 * read, since building the command uses the host's modem and the device.
 */
using System;

using CommandTransactionLib;
using InterfacesLib;

using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using Mpc5StatusExtensionLib;

namespace Mpc5ExtendedStatusPlugin
{
    /// <summary>
    /// Presenter to UpdateView and GetStatusCommand into IPluginView.
    /// </summary>
    internal class Presenter
    {
        /// <summary>
        /// The view, the device holding the latest response, and the host that runs commands; the
        /// last two are assigned through properties rather than the constructor.
        /// </summary>
        private IPluginView view;
        private Mpc5Device device;
        private IPluginHost host;

        /// <summary>
        /// Rebuilt on every UpdateView; until the first update with a device they stay unset.
        /// </summary>
        private BlockMemoryDiagnostics _aiMemoryDiagnostics;
        private BlockMemoryDiagnostics _pbMemoryDiagnostics;
        private BlockMemoryDiagnostics _tbMemoryDiagnostics;
        private BlockMemoryDiagnostics _sbMemoryDiagnostics;

        private SSMod _ssMod;
        private PBDiagnostics _pbDiagnostics;
        private SBDiagnostics _sbDiagnostics;
        private ConfigurationChangesCounter _configurationChangesCounter;
        private AIBDiagnostics _aiDiagnostics;
        private TBDiagnostics _tbDiagnostics;

        public IPluginHost Host { set { host = value; } }

        /// <summary>
        /// Only the analog output names are fixed here; the other flag-name lists depend on the
        /// device and are sent in UpdateView.
        /// </summary>
        internal Presenter(IPluginView v)
        {
            view = v;

            string[] testOutputNames = GetOutputNames();
            view.AnalogOutputFixedFlagsNames = testOutputNames;
            view.AnalogOutputSaturatedFlagsNames = testOutputNames;
            // This subscription is the only path from the view into the command flow.
            view.OnReadBtnClicked += new EventHandler(view_OnReadBtnClicked);
        }

        private void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            // UpdateView is handed to the host as the callback, so the view refreshes from the
            // device after the commands are processed.
            host.DoCommands(GetReadStatusCommand(), UpdateView);
        }

        /// <summary>
        /// An array with a single transaction: Command48 sent as a long-frame HART transaction over
        /// the host's modem to the current device.
        /// </summary>
        private ICommand[] GetReadStatusCommand()
        {
            return new ICommand[]
               {
                   new HartLongCommandTransaction(host.Modem, device, new Command48(device)),
               };
        }

        internal Mpc5Device Device { get { return device; } set { device = value; } }
        public SSMod SSMod { get { return _ssMod; } }
        public PBDiagnostics PbDiagnostics { get { return _pbDiagnostics; } }
        public SBDiagnostics SbDiagnostics { get { return _sbDiagnostics; } }
        public BlockMemoryDiagnostics AiMemoryDiagnostics { get { return _aiMemoryDiagnostics; } }
        public BlockMemoryDiagnostics PbMemoryDiagnostics { get { return _pbMemoryDiagnostics; } }
        public BlockMemoryDiagnostics TbMemoryDiagnostics { get { return _tbMemoryDiagnostics; } }
        public BlockMemoryDiagnostics SbMemoryDiagnostics { get { return _sbMemoryDiagnostics; } }
        /// <summary>
        /// Returns the counter as a number through an explicit cast; UpdateView uses the same cast
        /// and formats it as text for the view.
        /// </summary>
        public uint ConfigurationChangesCounter { get { return (uint)_configurationChangesCounter; } }

        #region Methods

        /// <summary>
        /// With no device assigned nothing happens, so the view keeps whatever it showed before.
        /// </summary>
        public void UpdateView()
        {
            // Make sure the host application has given us a Mpc5CommandsLib.Mpc5Device to work with!
            if (device != null)
            {
                // The device holds the response from the command we issued earlier.  It contains
                // the latest data from the Mpc5 device, so now we send that to the view so that it can
                // change the check boxes appropriately.
                _ssMod = SSMod.Create(device);
                _aiDiagnostics = AIBDiagnostics.Create(device);
                _pbDiagnostics = PBDiagnostics.Create(device);
                _sbDiagnostics = SBDiagnostics.Create(device);
                _tbDiagnostics = TBDiagnostics.Create(device);
                _aiMemoryDiagnostics = BlockMemoryDiagnostics.CreateAI(device);
                _pbMemoryDiagnostics = BlockMemoryDiagnostics.CreatePB(device);
                _tbMemoryDiagnostics = BlockMemoryDiagnostics.CreateTB(device);
                _sbMemoryDiagnostics = BlockMemoryDiagnostics.CreateSB(device);

                _configurationChangesCounter = new ConfigurationChangesCounter(device);
               
                // The view has one name list for the memory diagnostics of all four blocks, and it
                // is filled from the analog input block's instance.
                view.MemoryDiagnosticsBlockFlagsNames = _aiMemoryDiagnostics.FlagNames;
                view.SSModFlagsNames = _ssMod.FlagNames;
                view.AIDiagnosticsFlagsNames = _aiDiagnostics.FlagNames;
                view.PBDiagnosticsFlagsNames = _pbDiagnostics.FlagNames;
                view.SBDiagnosticsFlagsNames = _sbDiagnostics.FlagNames;
                view.TBDiagnosticsFlagsNames = _tbDiagnostics.FlagNames;

                // Enables the read button again now that a response has been displayed.
                view.BtnReadEnabled = true;
                // Analog output states come straight from the device as uint casts, matched to the
                // 24 output names set in the constructor.
                view.AnalogChannelFixed = (uint)device.AnalogOutputFixed;
                view.AnalogChannelSaturated = (uint)device.AnalogOutputSaturated;
                view.DeviceSpecificStatus = (uint)_ssMod;
                view.NoOfChanges = ((uint)_configurationChangesCounter).ToString();
                // The diagnostics objects are cast to Enum and then turned into uint bitmasks by
                // the check-box list helper, so each bit lines up with the flag names above.
                view.MemoryDiagnosticsAnalogInputBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_aiMemoryDiagnostics);
                view.BlockDiagnosticsAnalogInputBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_aiDiagnostics);

                view.MemoryDiagnosticsPhysicalBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_pbMemoryDiagnostics);
                view.BlockDiagnosticsPhysicalBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_pbDiagnostics);

                view.MemoryDiagnosticsTransducerBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_tbMemoryDiagnostics);
                view.BlockDiagnosticsTransducerBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_tbDiagnostics);

                view.MemoryDiagnosticsSensorBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_sbMemoryDiagnostics);
                view.BlockDiagnosticsSensorBlock = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger((Enum)_sbDiagnostics);

                // Operating modes are shown as text descriptions looked up in the universal
                // commands resources, not as raw values.
                view.OperateMode1 = ConvertersLib.Enum.GetDescription(device.OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager);
                view.OperateMode2 = ConvertersLib.Enum.GetDescription(device.OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager);
            }
        }

        /// <summary>
        /// Builds 24 labels, one per analog output bit, numbered from 1: for i = 0 the entry is the
        /// resource word followed by " 1", and for i = 23 it ends in " 24".
        /// </summary>
        private string[] GetOutputNames()
        {
            string[] retVal = new string[24];
            for (int i = 0; i < 24; i++)
            {
                retVal[i] = Resources.Resource.Output + " " + (i + 1).ToString();
            }

            return retVal;
        }
        #endregion
    }
}
