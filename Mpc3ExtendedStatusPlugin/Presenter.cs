/*
 * Moves device status into an IPluginView and turns its read button into a status read.
 * Construction fills the fixed name lists, and setting Device reloads the status flag names from
 * that device's type. UpdateView copies the current values into the view. A button click sends one
 * Command48 transaction through the host and calls UpdateView when it finishes, so Host and Device
 * must be set before the first click.
 */
using System;
using CommandTransactionLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc3StatusExtensionLib;
using Mpc3ExtendedStatusPlugin.Resources;
using Enum = ConvertersLib.Enum;

namespace Mpc3ExtendedStatusPlugin
{
    public class Presenter
    {
        private readonly IPluginView view;
        private MPC3StatusExtension device;
        private IPluginHost host;

        public IPluginHost Host
        {
            set { host = value; }
        }

        /// <summary>
        /// No device exists yet, so the status flag names come from the SSModFlagsRev7 fallback
        /// until Device is set.
        /// </summary>
        internal Presenter(IPluginView v)
        {
            view = v;
            view.OnReadBtnClicked += ViewOnReadBtnClicked;

            var outputNames = GetOutputNames();
            view.AnalogOutputFixedFlagsNames = outputNames;
            view.AnalogOutputSaturatedFlagsNames = outputNames;
            view.SSModFlagsNames = GetSSModFlagsNames();
        }

        private void ViewOnReadBtnClicked(object sender, EventArgs e)
        {
            // MethodInvoker(UpdateView) calls UpdateView method to update data on the view when read is finished
            host.DoCommands(GetReadStatusCommand(), UpdateView);
        }

        private ICommand[] GetReadStatusCommand()
        {
            return new ICommand[]
            {
                new HartLongCommandTransaction(host.Modem, device, new Command48(device))
            };
        }

        /// <summary>
        /// Labels are one-based: index 0 gets the Output text followed by " 1", and index 23 gets
        /// it followed by " 24".
        /// </summary>
        private string[] GetOutputNames()
        {
            string[] outputNames = new string[24];

            for (int i = 0; i < 24; ++i)
            {
                outputNames[i] = Resources.Resource.Output + " " + (i + 1).ToString();
            }

            return outputNames;
        }

        #region Implementation of IPluginPresenter

        internal MPC3StatusExtension Device
        {
            get { return device; }
            set
            {
                device = value;
                view.SSModFlagsNames = GetSSModFlagsNames();
            }
        }

        #endregion

        #region Helper Methods

        public void UpdateView()
        {
            // With no device the view is left unchanged, so calls made before a device is assigned
            // do nothing.
            if (device != null)
            {
                // Analog flags are shown only for devices that are neither Msp1Pt nor Msp1Tt.
                view.AnalogOutputFlagsVisible = !device.IsMsp1Pt && !device.IsMsp1Tt;

                view.BtnReadEnabled = true;
                view.AnalogChannelFixed = (uint)device.AnalogOutputFixed;
                view.AnalogChannelSaturated = (uint)device.AnalogOutputSaturated;

                System.Enum deviceSpecificStatus = device.GetSsMod();
                // The status enum becomes an integer mask for the view's check box list.
                view.DeviceSpecificStatus = StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger(deviceSpecificStatus);

                // TransmitterSpecificStatus must hold at least six bytes, because bytes 0, 1, 4
                // and 5 are copied into a four-byte array.
                byte[] transmitterSpecSt = device.TransmitterSpecificStatus;
                byte[] transmitterSpecSt2Bytes = new byte[4];

                transmitterSpecSt2Bytes[0] = transmitterSpecSt[0];
                transmitterSpecSt2Bytes[1] = transmitterSpecSt[1];
                transmitterSpecSt2Bytes[2] = transmitterSpecSt[4];
                transmitterSpecSt2Bytes[3] = transmitterSpecSt[5];

                view.NoOfChanges = device.ConfigurationChangesCounter.ToString();

                view.OperateMode1 = Enum.GetDescription(device.OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager);
                view.OperateMode2 = Enum.GetDescription(device.OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager);
            }
        }

        private string[] GetSSModFlagsNames()
        {
            return Enum.GetNames(device?.GetSsModType() ?? typeof(SSModFlagsRev7), Mpc3StatusExtensionLib.Properties.Resource.ResourceManager);
        }

        #endregion
    }
}
