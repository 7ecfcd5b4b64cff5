/*
 * Backs a write-protect page whose list shows three codes in the order of values, and maps the
 * selected index to and from the device's write-protect byte. Device must be assigned before
 * UpdateView, DataChanged or a list change, because IsWriteProtectedChanged reads it directly.
 * Button clicks open modal code dialogs. On OK the entered codes are stored in fields first and
 * the matching event is raised afterwards, so subscribers can read CustomerSecurityCode or the old
 * and new code properties. GetReportSection runs the same initialization and update against a
 * report proxy instead of the live view.
 */
using System;
using System.Linq;
using HartUniversalCommandsLib;
using CommonsLib;

namespace WriteProtectPlugin
{
    /// <summary>
    /// Page presenter: keeps the list selection in step with the device's write-protect code, and
    /// turns accepted dialog results into SetProtectionClicked and ChangePasswordClicked events.
    /// </summary>
    class Presenter
    {
        /// <summary>
        /// NotUsed is absent from values, so it is never listed; it serves only as the byte
        /// returned for an invalid selection. The Description texts are resolved through the
        /// plugin's resource manager to build the list item names.
        /// </summary>
        public enum WriteProtectCodes : byte
        {
            [System.ComponentModel.Description("Unblocked")]
            Unblocked = 0x00,
            [System.ComponentModel.Description("Blocked")]
            Blocked = 0x01,

            [System.ComponentModel.Description("Not used")]
            NotUsed = 0xFA,
            [System.ComponentModel.Description("Blocked (spec)")]
            Special = 0xFD,
        }

        private readonly IPluginView view;
        public EventHandler OnDataChanged;
        public event EventHandler SetProtectionClicked;
        public event EventHandler ChangePasswordClicked;

        private WriteProtectCommandsLib.CustomerSecurityCode customerSecurityCode;
        private WriteProtectCommandsLib.CustomerSecurityCode customerSecurityCodeNewPsw;
        private WriteProtectCommandsLib.CustomerSecurityCode customerSecurityCodeOldPsw;

        private WriteProtectCommandsLib.BrasatraDevice device;

        /// <summary>
        /// Array position equals list position: index 0 is 0x00, 1 is 0x01 and 2 is 0xFD.
        /// </summary>
        private WriteProtectCodes[] values = new WriteProtectCodes[]
        {
            WriteProtectCodes.Unblocked,
            WriteProtectCodes.Blocked,
            WriteProtectCodes.Special
        };

        public Presenter(IPluginView v)
        {
            view = v;
            InitializeView(view);
        }
        public WriteProtectCommandsLib.CustomerSecurityCode CustomerSecurityCode
        {
            get { return customerSecurityCode; }
        }

        /// <summary>
        /// A selection of -1, or one past the end of values, yields 0xFA instead of throwing.
        /// </summary>
        public byte ProtectCode
        {
            get
            {
                int index = view.SelectedItem;
                return GetCodeByIndex(index);
            }
        }
        public WriteProtectCommandsLib.CustomerSecurityCode CustomerSecurityCodeOldPsw
        {
            get { return this.customerSecurityCodeOldPsw; }            
        }

        public WriteProtectCommandsLib.CustomerSecurityCode CustomerSecurityCodeNewPsw
        {
            get { return customerSecurityCodeNewPsw; }
        }
        public WriteProtectCommandsLib.BrasatraDevice Device
        {
            set { device = value; }
        }
        internal bool DataValid
        {
            get { return true; }
        }
        internal bool DataChanged
        {
            get
            {
                return IsWriteProtectedChanged;
            }
        }
        
        /// <summary>
        /// Updates the fields that are devices specific
        /// </summary>
        public void UpdateView()
        {
            this.UpdateView((IHartUniversalDevice)this.device);
        }

        private void InitializeView(IPluginView view)
        {
            view.ListItems = GetValueNames();
            // выберем первую запись
            view.SelectedItem = 0;

            // Handlers are attached after the initial selection, so setting index 0 above does not
            // reach View_WriteProtectCodeChanged, which needs a device.
            view.SetProtectionClicked += new EventHandler(View_SetProtectionClicked);
            view.ChangePasswordClicked += new EventHandler(View_ChangePasswordClicked);
            view.WriteProtectCodeChanged += View_WriteProtectCodeChanged;

            this.view.WriteProtectedTag = WriteProtectPlugin.Resources.Resource.EnableDisableWriteProtect;
            this.view.BtnSetProtectionTag = WriteProtectPlugin.Resources.Resource.SetProtectCode;
            this.view.BtnChangePasswordTag = WriteProtectPlugin.Resources.Resource.ChangeProtectCode;
        }
        private string[] GetValueNames()
        {
            return values.Select(v => ConvertersLib.Enum.GetDescription(v, WriteProtectPlugin.Resources.Resource.ResourceManager)).ToArray();
        }

        private void View_SetProtectionClicked(object sender, EventArgs e)
        {
            Dialogs.EnterSecurityCodeDlg securityCodeDlg = new WriteProtectPlugin.Dialogs.EnterSecurityCodeDlg();
            // The dialog presenter is kept only to wire the dialog's buttons. ShowDialog blocks
            // until that presenter closes the dialog.
            WriteProtectPlugin.Dialogs.EnterSecurityCodePresenter presenter = new Dialogs.EnterSecurityCodePresenter(securityCodeDlg);
            if (securityCodeDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                customerSecurityCode = new WriteProtectCommandsLib.CustomerSecurityCode(securityCodeDlg.CustomerSecurityCode);
                if (SetProtectionClicked != null)
                {
                    SetProtectionClicked(null, EventArgs.Empty);
                }
            }
        }

        private void View_ChangePasswordClicked(object sender, EventArgs e)
        {
            Dialogs.ChangeSecurityCodeDlg securityCodeDialog = new Dialogs.ChangeSecurityCodeDlg();
            Dialogs.ChangeSecurityCodePresenter presenter = new Dialogs.ChangeSecurityCodePresenter(securityCodeDialog);
            if (securityCodeDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Both codes are read only after the change dialog closed with OK, which its
                // presenter allows only when all three entries are eight hex digits and the new
                // code matches the retyped one.
                customerSecurityCodeOldPsw = new WriteProtectCommandsLib.CustomerSecurityCode(securityCodeDialog.OldSecurityCode);
                customerSecurityCodeNewPsw = new WriteProtectCommandsLib.CustomerSecurityCode(securityCodeDialog.NewSecurityCode);

                if (ChangePasswordClicked != null)
                {
                    ChangePasswordClicked(null, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// The view's changed flag is refreshed before OnDataChanged is raised, so listeners
        /// already see the updated flag.
        /// </summary>
        private void View_WriteProtectCodeChanged(object sender, EventArgs e)
        {
            view.IsWriteProtectCodeChanged = IsWriteProtectedChanged;
            if(OnDataChanged != null)
            {
                OnDataChanged(sender, e);
            }
        }

        private void UpdateView(IHartUniversalDevice device)
        {
            this.UpdateView(device, this.view);
        }
        private void UpdateView(IPluginView view)
        {
            this.UpdateView((IHartUniversalDevice)device, view);
        }
        private void UpdateView(IHartUniversalDevice device, IPluginView view)
        {
            if (device != null)
            {
                // A device code that is not in values, such as 0xFA, gives index -1. ProtectCode
                // then returns 0xFA, which equals the device code, so no change is reported.
                view.SelectedItem = this.GetValueIndex(device.WriteProtectCode);
                view.IsWriteProtectCodeChanged = IsWriteProtectedChanged;
            }
        }

        private int GetValueIndex(byte value)
        {
            for (int i = 0; i < values.Length; i++)
                if ((byte)(values[i]) == value)
                    return i;

            return -1;
        }
        private byte GetCodeByIndex(int index)
        {
            if (0 <= index && index < values.Length)
                return (byte)(values[index]);

            return (byte)WriteProtectCodes.NotUsed;
        }

        public InterfacesLib.ReportSection GetReportSection()
        {
            ReportGeneratorProxy reportMaker = new ReportGeneratorProxy();
            InitializeView(reportMaker);
            // The cast selects the IPluginView overload, which fills the proxy from the stored
            // device. With no device, the proxy keeps the first entry set by InitializeView.
            UpdateView((IPluginView)reportMaker);
            return reportMaker.ExportSection();
        }
        private bool IsWriteProtectedChanged
        {
            get
            {
                // Example: the device reports 0x01 and the user selects index 2, so 0xFD differs
                // from 0x01 and the page counts as changed.
                return ProtectCode != device.WriteProtectCode;
            }
        }
    }
}
