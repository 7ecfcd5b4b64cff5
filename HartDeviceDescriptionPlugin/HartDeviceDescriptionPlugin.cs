/*
 * A HART device-description plugin: DevicePlugin is the object the host talks to, and it hands
 * almost all work to a Presenter that sits between a view and one shared serialize proxy. Text
 * edits in the view are written into the proxy, checked for characters above code 127 and compared
 * with the device's current values. That sets per-field invalid and changed flags, toggles the
 * write button and raises the data-changed event. Write commands take the proxy's values at the
 * moment they are requested, read commands only the device, and the host runs them and then calls
 * back to refill the view from the device. SetPluginHost has to run before commands are built or
 * buttons are clicked, since the modem and both button handlers go through the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Xml.Serialization;
using HartUniversalCommandsLib;
using CommandTransactionLib;
using InterfacesLib;
using CommonControls;
using SerializeHelper;


namespace HartDeviceDescriptionPlugin
{
    /// <summary>
    /// Apart from building command lists and managing host subscriptions, each member here forwards
    /// to the presenter or to the GUI created in the constructor.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Generic", false)]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[]{30,31})]
    [PluginAssignment("Priority", 3)]
    public class DevicePlugin : IDevicePlugin
    {
        // Shared with the presenter through the Device setter; the command builders and the
        // end-of-transaction refresh both read it.
        private HartUniversalDevice device;
        private IPluginHost host;
        private PluginGUI myGUI;
        Presenter presenter;

        // The GUI is created first because the presenter's constructor subscribes to its events
        // and sets its labels straight away.
        public DevicePlugin()
        {
            myGUI = new PluginGUI();
            presenter = new Presenter(myGUI, this);
        }

        // Looked up on every use rather than cached, so it follows whichever host was set last;
        // before SetPluginHost it is null, and commands built then carry a null modem.
        private IModem modem
        {
            get
            {
                if (host == null) return null;
                return host.Modem;
            }
        }

        public IDevice Device
        {
            set
            {
                // An as-cast: any other IDevice type, or null, leaves both the plugin and the
                // presenter without a device, and the presenter then skips view refreshes and
                // reports no field as changed.
                device = value as HartUniversalDevice;
                presenter.Device = device;
            }
        }

        // Builds new transaction objects on every call, one wrapping Command12 and one Command13,
        // each bound to the current modem and device; the presenter's read button hands this list
        // to the host.
        public ICollection<ICommand> GetReadCommands()
        {
            return new ICommand[]{
                    new HartLongCommandTransaction(modem, device, new Command12(device)),
                    new HartLongCommandTransaction(modem, device, new Command13(device))
                };
        }

        // Message, tag, descriptor and date are read from the presenter at the moment of the call,
        // so edits made after the list is built are not in it.
        public ICollection<ICommand> GetWriteCommands()
        {
            return new ICommand[]{
                    new HartLongCommandTransaction(modem, device, new Command17(device, presenter.Message)),
                    new HartLongCommandTransaction(modem, device, new Command18(device, presenter.Tag, presenter.Descriptor, presenter.Date))
                };
        }

        // Detaches from the previous host before attaching to the new one, so setting the same or
        // another host leaves no duplicate subscriptions. Passing null only detaches: the host
        // field and the presenter keep the old reference.
        public void SetPluginHost(IPluginHost pluginHost)
        {
            if (host != null)
            {
                host.OnStartRead -= host_OnStartRead;
                host.OnStartWrite -= host_OnStartWrite;
                host.OnEndRead -= UpdateView;
                host.OnEndWrite -= UpdateView;
            }
            if (pluginHost != null)
            {
                // The presenter needs the same host because its read and write buttons call
                // DoCommands on it.
                host = presenter.Host = pluginHost;
                host.OnStartRead += host_OnStartRead;
                host.OnStartWrite += host_OnStartWrite;
                host.OnEndRead += UpdateView;
                host.OnEndWrite += UpdateView;
            }
        }

        void host_OnStartWrite(object sender)
        {}

        void host_OnStartRead(object sender)
        {}

        // Bound to both end-of-read and end-of-write, so after each host transaction the view is
        // refilled from the device and the change flags are recomputed.
        private void UpdateView(object sender)
        {
            presenter.UpdateView(device);
        }

        #region IPlugin Members

        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {}

        public string Name
        {
            get { return "Hart Device Description"; }
        }

        // No event of its own: subscribers go straight onto the presenter's delegate, which fires
        // after each field edit.
        public event EventHandler DataChanged
        {
            add
            {
                presenter.OnDataChanged += value;
            }
            remove
            {
                presenter.OnDataChanged -= value;
            }
        }

        // Reflects the flags left by the last edit or refresh; since all flags start false, this
        // is true before any edit.
        public bool IsDataValid
        {
            get { return presenter.DataValid; }
        }

        public bool IsDataChanged
        {
            get { return presenter.DataChanged; }
        }

        // Built from a separate non-visual view, so generating a report leaves the on-screen
        // controls untouched.
        public ReportSection GetReportSection()
        {
            return presenter.GetReportSection();
        }

        public void Accept(PluginVisitor visitor)
        {
        }

        public object Gui
        {
            get { return myGUI; }
        }

        // Hands out the presenter's single proxy, the same instance that field edits write into.
        public object DeviceProxy
        {
            get
            {
                return presenter.GetDeviceProxy();
            }
            // Expects a ProxyViewKeeper, and the direct cast throws for any other type. Each
            // HartDeviceDescriptionSerializeProxy among its views refreshes the view, so with
            // several the last one's values stay shown; the proxy itself is not stored.
            set
            {
                foreach (SerializeProxyDevice sd in ((ProxyViewKeeper)value).Views)
                {
                    if (sd is HartDeviceDescriptionSerializeProxy)
                    {
                        presenter.SetDeviceProxy(sd);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Keeps one serialize proxy that holds the user's pending values. That proxy feeds the write
    /// commands and DeviceProxy, while the device supplies the values the pending ones are compared
    /// against.
    /// </summary>
    class Presenter
    {
        /// <summary>
        /// Always the view given to the constructor; report generation passes its own temporary
        /// view to UpdateView instead of replacing this one.
        /// </summary>
        IPluginView view;
        HartUniversalDevice device;
        /// <summary>
        /// Created once and never replaced; every edit writes into it, and Tag, Descriptor, Date
        /// and Message read from it.
        /// </summary>
        HartDeviceDescriptionSerializeProxy _deviceSerializeProxy;
        IDevicePlugin plugin;
        IPluginHost host;

        /// <summary>
        /// A public delegate field; DevicePlugin's DataChanged event adds and removes handlers
        /// here.
        /// </summary>
        public System.EventHandler OnDataChanged;

        public IPluginHost Host
        {
            set
            {
                host = value;
            }
        }
        

        /// <summary>
        /// The proxy is created after InitializeView, so nothing InitializeView does may touch it.
        /// </summary>
        public Presenter(IPluginView view, IDevicePlugin devicePlugin)
        {
            this.view = view;
            plugin = devicePlugin;
            InitializeView(view);
            _deviceSerializeProxy = new HartDeviceDescriptionSerializeProxy();
        }

        /// <summary>
        /// Only the real GUI gets event handlers; the proxy view used for reports just receives
        /// values and labels. Both kinds get their labels from the resource file.
        /// </summary>
        private void InitializeView(IPluginView view)
        {
            if (!(view is HartDeviceDescriptionProxyView))
            {
                view.TagChange += view_TagChange;
                view.DescriptorChange += view_DescriptorChange;
                view.DateChange += view_DateChange;
                view.MessageChange += view_MessageChange;
                view.OnWriteBtnClicked += view_OnWriteBtnClicked;
                view.OnReadBtnClicked += view_OnReadBtnClicked;
            }
            view.lblDate = Properties.Resource.LabelDate;
            view.lblDescriptor = Properties.Resource.LabelDescriptor;
            view.lblMessage = Properties.Resource.LabelMessage;
            view.lblTag = Properties.Resource.LabelTag;
        }

        /// <summary>
        /// Throws if no host has been set; the plugin builds a fresh command list on every click.
        /// </summary>
        void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(plugin.GetReadCommands(), UpdateView);
        }

        void view_OnWriteBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(plugin.GetWriteCommands(), UpdateView);
        }

        #region Validators

        /// <summary>
        /// Per-field flags shared by the edit handlers, the refresh in UpdateView and the DataValid
        /// and DataChanged summaries; all start false.
        /// </summary>
        bool tagInvalid, tagChanged;
        bool descriptorInvalid, descriptorChanged;
        bool dateInvalid, dateChanged;
        bool messageInvalid, messageChanged;

        /// <summary>
        /// True only when no text field holds a character above code 127 and the date was accepted;
        /// after an edit this alone decides whether writing is enabled.
        /// </summary>
        internal bool DataValid
        {
            get
            {
                return !(tagInvalid || descriptorInvalid || dateInvalid || messageInvalid);
            }
        }
        internal bool DataChanged
        {
            get
            {
                return tagChanged || descriptorChanged || dateChanged || messageChanged;
            }
        }

        internal HartUniversalDevice Device
        {
            get { return device; }
            set
            {
                device = value;
            }
        }

        /// <summary>
        /// The proxy gets the text without trailing spaces while validation sees the raw text. The
        /// proxy must be updated before CheckTagIsChanged, which reads it; only then are the flags
        /// pushed to the view and listeners told.
        /// </summary>
        private void view_TagChange(object sender, TextEventArgs args)
        {
            _deviceSerializeProxy.tag = args.Value.TrimEnd(' ');
            ValidateTag(args.Value);
            CheckTagIsChanged();
            view.TagInvalid = tagInvalid;
            view.TagChanged = tagChanged;
            UpdateViewAfterChange();
        }

        private void CheckTagIsChanged()
        {
            // Trailing spaces and letter case are ignored, so "ABC " matches "abc". Without a
            // device nothing counts as changed.
            tagChanged = device != null && !_deviceSerializeProxy.tag.TrimEnd(' ').Equals(device.Tag.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The helper's result is stored directly as the invalid flag: true means at least one
        /// character above code 127.
        /// </summary>
        private void ValidateTag(string text)
        {
            tagInvalid = CheckSignsInWordAreValid(text);
        }

        internal string Tag
        {
            get
            {
                return _deviceSerializeProxy.tag;
            }
        }

        /// <summary>
        /// Same sequence as the tag handler: store the trimmed text, validate the raw text, compare
        /// with the device, push both flags, then update the write button and raise OnDataChanged.
        /// </summary>
        private void view_DescriptorChange(object sender, TextEventArgs args)
        {
            _deviceSerializeProxy.descriptor = args.Value.TrimEnd(' ');
            ValidateDescriptor(args.Value);
            CheckDescriptorIsChanged();
            view.DescriptorInvalid = descriptorInvalid;
            view.DescriptorChanged = descriptorChanged;
            UpdateViewAfterChange();
        }
        /// <summary>
        /// Same rules as the tag check: trailing spaces and letter case are ignored, and without a
        /// device the result is false.
        /// </summary>
        private void CheckDescriptorIsChanged()
        {
            descriptorChanged = device != null && !_deviceSerializeProxy.descriptor.TrimEnd(' ').Equals(device.Descriptor.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        private void ValidateDescriptor(string text)
        {
            descriptorInvalid = CheckSignsInWordAreValid(text);
        }

        internal string Descriptor
        {
            get
            {
                return _deviceSerializeProxy.descriptor;
            }
        }

        /// <summary>
        /// Expects three numbers separated by '-'. A part that fails TryParse becomes 0, and a 0 or
        /// out-of-range year, month or day makes the DateTime constructor throw, while fewer than
        /// three parts throws on indexing. Either way the catch marks the date invalid and the
        /// proxy keeps its previous date, which the change check then compares.
        /// </summary>
        private void view_DateChange(object sender, TextEventArgs args)
        {
            try
            {
                string[] parsedDate = args.Value.Split('-'); // Parametr musi być w formacie "YYYY-MM-dd"
                int year = 2000, month = 1, day = 1;
                bool isYear = int.TryParse(parsedDate[0], out year);
                bool isMonth = int.TryParse(parsedDate[1], out month);
                bool isDay = int.TryParse(parsedDate[2], out day);
                dateInvalid = !isYear || !isMonth || !isDay;

                _deviceSerializeProxy.Date = new DateTime(year, month, day);
            }
            catch
            {
                dateInvalid = true;
            }
            CheckDateIsChanged();
            view.DateInvalid = dateInvalid;
            view.DateChanged = dateChanged;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Compares whole DateTime values; the proxy side is always midnight from its getter, so a
        /// device date carrying a time of day would count as changed.
        /// </summary>
        private void CheckDateIsChanged()
        {
            dateChanged = device != null && _deviceSerializeProxy.Date != device.Date;
        }

        internal DateTime Date
        {
            get
            {
                return _deviceSerializeProxy.Date;
            }
        }

        private void view_MessageChange(object sender, TextEventArgs args)
        {
            _deviceSerializeProxy.message = args.Value.TrimEnd(' ');
            ValidateMessage(args.Value);
            CheckMessageIsChanged();
            view.MessageInvalid = messageInvalid;
            view.MessageChanged = messageChanged;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Same trailing-space and case rules as the tag check.
        /// </summary>
        private void CheckMessageIsChanged()
        {
            messageChanged = device != null && !_deviceSerializeProxy.message.TrimEnd(' ').Equals(device.Message.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        private void ValidateMessage(string text)
        {
            messageInvalid = CheckSignsInWordAreValid(text);
        }

        internal string Message
        {
            get
            {
                return _deviceSerializeProxy.message;
            }
        }

        #endregion

        #region Proxies

        /// <summary>
        /// Returns the live proxy, so later edits also show up in the object the caller holds.
        /// </summary>
        public SerializeProxyDevice GetDeviceProxy()
        {
            return _deviceSerializeProxy;
        }

        /// <summary>
        /// Only displays the given proxy's values; the presenter keeps its own proxy. Anything that
        /// isn't an IHartUniversalDevice becomes null and nothing is shown.
        /// </summary>
        public void SetDeviceProxy(SerializeProxyDevice device)
        {
            UpdateView(device as IHartUniversalDevice);
        }

        #endregion

        #region ReportGenerator

        /// <summary>
        /// Builds a throwaway proxy view, gives it labels, fills it from the presenter's device and
        /// exports it. Without a device the fill is skipped and the section carries unset values;
        /// the fill also recomputes the presenter's change flags.
        /// </summary>
        public ReportSection GetReportSection()
        {
            HartDeviceDescriptionProxyView proxyView = new HartDeviceDescriptionProxyView();
            InitializeView(proxyView);
            UpdateView(proxyView);
            return proxyView.ExportSection();
        }

        #endregion

        private void UpdateView()
        {
            UpdateView(view);
        }

        public void UpdateView(IHartUniversalDevice device)
        {
            UpdateView(device, view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView(device, view);
        }

        /// <summary>
        /// Does nothing without a device. Otherwise it enables both buttons, writes the device's
        /// values with trailing spaces trimmed and the date as yyyy-MM-dd, and recomputes the
        /// change flags. The checks compare the proxy with the presenter's device field, not with
        /// the device argument, and the invalid flags are pushed as the last edit left them.
        /// </summary>
        internal void UpdateView(IHartUniversalDevice device, IPluginView view)
        {
            if (device != null)
            {
                view.BtnReadEnabled = true;
                view.BtnWriteEnabled = true;
                view.Tag = device.Tag.ToString().TrimEnd(' ');
                view.Descriptor = device.Descriptor.ToString().TrimEnd(' ');
                view.Date = device.Date.ToString("yyyy-MM-dd");
                view.Message = device.Message.ToString().TrimEnd(' ');
                CheckTagIsChanged();
                CheckDescriptorIsChanged();
                CheckMessageIsChanged();
                CheckDateIsChanged();
                view.TagChanged = tagChanged;
                view.TagInvalid = tagInvalid;
                view.DescriptorChanged = descriptorChanged;
                view.DescriptorInvalid = descriptorInvalid;
                view.DateChanged = dateChanged;
                view.DateInvalid = dateInvalid;
                view.MessageChanged = messageChanged;
                view.MessageInvalid = messageInvalid;
            }
        }

        /// <summary>
        /// The write button follows DataValid first, then subscribers are notified with this
        /// presenter as sender.
        /// </summary>
        private void UpdateViewAfterChange()
        {
            LocalValidateData();

            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        private void LocalValidateData()
        {
            view.BtnWriteEnabled = DataValid;
        }

        /// <summary>
        /// Returns true when any character's code is above 127, and callers store that as the
        /// invalid flag. For example "ÄB" gives true and "AB" false, an empty string gives false
        /// and null throws.
        /// </summary>
        private bool CheckSignsInWordAreValid(string word)
        {
            if (word.ToCharArray().ToList().Any(ch =>
               ch > 127))
            {
                return true;
            }

            return false;
        }
    }
}
