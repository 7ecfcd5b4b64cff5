/*
 * Shows and reports the extended status of a HART device. The constructor creates the GUI and a
 * Presenter that wraps it. The host then supplies a plugin host through SetPluginHost and a device
 * through the Device setter. The Presenter copies the device's analog-output fixed and saturated
 * bitmasks, SSMod flags, configuration change counter and two operating modes into the view
 * whenever the device is assigned, the host ends a read, or a Command 48 issued by the view's read
 * button completes. GetReportSection turns the same values into report elements, and the Resource
 * class supplies the localized labels for both.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using CommandTransactionLib;
using CommonsLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Resource = Mpc1ExtendedStatusPlugin.Resources.Resource;
using StatusCheckBoxList;

#endregion

namespace Mpc1ExtendedStatusPlugin
{
    /// <summary>
    /// These attributes declare key/value pairs: the Hart protocol, manufacturer id 188, three
    /// device type ids and priority 17. They are attached to this plugin class.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)188)]
    [PluginAssignment("DeviceType", (byte)127)]
    [PluginAssignment("DeviceType", (byte)126)]
    [PluginAssignment("DeviceType", (byte)124)]
    [PluginAssignment("Priority", 17)]
    public class DevicePlugin : IDevicePlugin
    {
        /// <summary>
        /// Holds the current device, or null until the Device setter receives a non-null value.
        /// GetReportSection and GetWriteCommands read it without a null check.
        /// </summary>
        private Mpc1StatusExtensionLib.MPC1StatusExtension _device;
        /// <summary>
        /// Kept so that SetPluginHost can detach the OnEndRead handler from the previous host.
        /// GetWriteCommands also uses it to reach the modem.
        /// </summary>
        private IPluginHost _host;
        private readonly PluginGui _myGui;
        private readonly Presenter _presenter;

        /// <summary>
        /// Returned as-is by SaveConfig, so every caller gets this same instance.
        /// </summary>
        private readonly Dictionary<string, string> _lConfigValues;

        /// <summary>
        /// The presenter must be built from the GUI here, because its constructor fills the view's
        /// flag name lists and subscribes to the read button.
        /// </summary>
        public DevicePlugin()
        {
            _myGui = new PluginGui();
            _presenter = new Presenter(_myGui);
            _lConfigValues = new Dictionary<string, string>();
        }

        #region Property Device

        /// <summary>
        /// Write-only: assigning a device forwards it to the presenter and refreshes the view
        /// straight away. A null value is ignored and leaves the previous device in place.
        /// </summary>
        public IDevice Device
        {
            set
            {
                if (value == null) return;

                // The value is cast through HartUniversalDevice to the status extension type. If
                // value is not a HartUniversalDevice, the `as` yields null.
                _device = (Mpc1StatusExtensionLib.MPC1StatusExtension)(value as HartUniversalCommandsLib.HartUniversalDevice);
                _presenter.Device = _device;
                _presenter.UpdateView();
            }
        }

        #endregion

        #region IPlugin Member

        /// <summary>
        /// Returns no read commands. Status is read on demand by the view's read button instead.
        /// </summary>
        public ICollection<ICommand> GetReadCommands()
        {
            return CommandsCollection.Empty;
        }

        /* Write to device */

        public ICollection<ICommand> GetWriteCommands()
        {
            // Wraps a single Command 48 for the current device in a long-frame transaction on the
            // host's modem. SetPluginHost and the Device setter must both have run first.
            return new ICommand[] { new HartLongCommandTransaction(_host.Modem, _device, new
            Command48(_device)) };
        }

        /// <summary>
        /// Builds one report element per status item: the localized label, a fixed key, a display
        /// text and the raw value.
        /// </summary>
        public ReportSection GetReportSection()
        {
            var elements = new List<ReportElement>();
            // If any element throws, for example because no device is set yet, a message box is
            // shown. The section is still returned, holding only the elements added before the
            // failure.
            try
            {
                // The display text for a bitmask comes from Converters.GetFlagsIndices, and the
                // raw mask goes in as the value.
                elements.Add(new ReportElement(Resource.AnalogFixedChannel, "AnalogFixedChannel", Converters.GetFlagsIndices(((HartUniversalDeviceWrapper)_device).AnalogOutputFixed), ((HartUniversalDeviceWrapper)_device).AnalogOutputFixed));
                elements.Add(new ReportElement(Resource.AnalogChannelSaturated, "AnalogOutputSaturated", Converters.GetFlagsIndices(((HartUniversalDeviceWrapper)_device).AnalogOutputSaturated), ((HartUniversalDeviceWrapper)_device).AnalogOutputSaturated));
                // SSMod is rendered as its set flag names, localized through the status extension
                // library's resource manager.
                elements.Add(new ReportElement(Resource.ActiveAlarmFlags, "SSModFlags", ConvertersLib.Enum.GetFlagsNames(typeof(Mpc1StatusExtensionLib.SSModFlags), _device.SSMod, Mpc1StatusExtensionLib.Properties.Resource.ResourceManager), _device.SSMod));
                elements.Add(new ReportElement(Resource.ConfigurationChangesCounter, "ConfigChangesCtr", _device.ConfigurationChangesCounter.ToString(), _device.ConfigurationChangesCounter));
                // The operating modes are shown through their enum descriptions from the universal
                // commands library's resources.
                elements.Add(new ReportElement(Resource.OperateMode1, "Operate mode 1", ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)_device).OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager), ((HartUniversalDeviceWrapper)_device).OperatingMode1));
                elements.Add(new ReportElement(Resource.OperateMode2, "Operate mode 2", ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)_device).OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager), ((HartUniversalDeviceWrapper)_device).OperatingMode2));
            }
            catch (Exception)
            {
                // The message text joins ConfigFailed and TabLabel, and ConfigFailed is also used
                // as the caption.
                MessageGenerator.DisplayMessage(Resource.ConfigFailed + Resource.TabLabel, Resource.ConfigFailed, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // The section title comes from the GUI's tab label, and the section name is fixed.
            return new ReportSection(_myGui.TabLabel, "Device Status", elements);
        }

        /// <summary>
        /// Creates a report element for one flag. The label is the flag's localized description,
        /// the key is the flag's name, and both the text and the value are the localized True or
        /// False, depending on whether the flag is set in value.
        /// </summary>
        private ReportElement CreateReportSection(System.Enum value, System.Enum flag, System.Resources.ResourceManager resources)
        {
            return new ReportElement(ConvertersLib.Enum.GetDescription(flag, resources), flag.ToString(), ToString(ConvertersLib.Enum.IsFlagSet(value, flag)), ToString(ConvertersLib.Enum.IsFlagSet(value, flag)));
        }

        /// <summary>
        /// Maps a boolean to the localized True or False resource string.
        /// </summary>
        private string ToString(bool value)
        {
            return value ? Resource.True : Resource.False;
        }

        /// <summary>
        /// Moves the OnEndRead subscription from the old host to the new one, so repeated calls
        /// never leave a handler on an old host or attach twice. Null is accepted and simply
        /// detaches.
        /// </summary>
        public void SetPluginHost(IPluginHost pluginHost)
        {
            if (_host != null)
                _host.OnEndRead -= UpdateView;
            _presenter.Host = pluginHost;
            _host = pluginHost;
            if (_host != null)
                _host.OnEndRead += UpdateView;
        }

        public event EventHandler DataChanged;

        /// <summary>
        /// Constant results: this plugin always reports its data as valid and never as changed.
        /// </summary>
        public bool IsDataValid { get { return true; } }

        public bool IsDataChanged { get { return false; } }

        public void Accept(PluginVisitor visitor)
        {
        }

        /// <summary>
        /// Hands out the internal dictionary itself, so changes made by the caller show up in later
        /// calls.
        /// </summary>
        public Dictionary<string, string> SaveConfig()
        {
            return _lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

        #endregion

        #region Property Name

        public string Name
        {
            // This fixed name is independent of the localized tab label.
            get { return "DeviceStatus"; }
        }

        #endregion

        #region Property Gui

        public object Gui
        {
            get { return _myGui; }
        }

        #endregion

        /// <summary>
        /// Handler for the host's OnEndRead, passing the refresh on to the presenter.
        /// </summary>
        private void UpdateView(object sender)
        {
            _presenter.UpdateView();
        }

        #region Property DeviceProxy

        /// <summary>
        /// No proxy is supported: the getter returns null and the setter discards its value.
        /// </summary>
        public object DeviceProxy
        {
            get { return null; }
            set { }
        }

        #endregion
    }

    /// <summary>
    /// Mediates between the IPluginView and the status extension device. It fills static flag
    /// labels once at construction, refreshes the view from the device, and turns read-button
    /// clicks into a Command 48 run through the host.
    /// </summary>
    public class Presenter
    {
        /// <summary>
        /// The view is only ever written through its setter-only members and its read button event.
        /// </summary>
        private IPluginView view;
        private Mpc1StatusExtensionLib.MPC1StatusExtension device;
        private IPluginHost host;




        //Set-Methoden
        public IPluginHost Host { set { host = value; } }


        /// <summary>
        /// Both analog output lists get the same 24 generated labels, and the SSMod labels come
        /// from the flag enum. These labels are set once and are not refreshed on later updates.
        /// </summary>
        internal Presenter(IPluginView v)
        {
            view = v;

            var outputNames = GetOutputNames();

            view.AnalogOutputFixedFlagsNames = outputNames;
            view.AnalogOutputSaturatedFlagsNames = outputNames;
            view.SSModFlagsNames = GetSSModFlagsNames();

            view.OnReadBtnClicked += view_OnReadBtnClicked;
        }

        /// <summary>
        /// Runs the read command through the host and passes UpdateView as the completion callback,
        /// so the view shows the new values after the read. Host and Device must be set before the
        /// button is clicked.
        /// </summary>
        private void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(GetReadStatusCommand(), UpdateView);
        }

        /// <summary>
        /// Same single Command 48 transaction as DevicePlugin.GetWriteCommands, built against the
        /// presenter's own host and device.
        /// </summary>
        private ICommand[] GetReadStatusCommand()
        {
            return  new ICommand[]{ 
                        new HartLongCommandTransaction(host.Modem, device, new Command48(device)), 

                    };
        }

        /// <summary>
        /// Produces one label per output bit, numbered from 1. For example, i = 0 gives the Output
        /// resource followed by " 1", and i = 23 gives " 24".
        /// </summary>
        private string[] GetOutputNames()
        {
            var names = new string[24];
            for (int i = 0; i < 24; i++)
            {
                names[i] = Resource.Output + " " + (i + 1);
            }

            return names;
        }

        internal Mpc1StatusExtensionLib.MPC1StatusExtension Device
        {
            set { device = value; }
            get { return device; }
        }



        /// <summary>
        /// Does nothing until a device is set. After that it enables the read button and pushes
        /// every status value to the view.
        /// </summary>
        public void UpdateView()
        {
            if (device == null) return;
            view.BtnReadEnabled = true;
            // The view takes the bitmasks as uint, so the device values are cast to uint.
            view.AnalogChannelFixed = (uint)((HartUniversalDeviceWrapper)device).AnalogOutputFixed;
            view.AnalogChannelSaturated = (uint)((HartUniversalDeviceWrapper)device).AnalogOutputSaturated;

            // SSMod is converted by StatusCheckBoxList into an integer for the view's checkbox
            // list, then cast to uint.
            view.DeviceSpecificStatus = (uint)StatusCheckBoxList.StatusCheckBoxList.ConvertEnumToCompatibleInteger(device.SSMod);
	        view.NoOfChanges = device.ConfigurationChangesCounter.ToString();
            view.OperateMode1 = ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)device).OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager);
            view.OperateMode2 = ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)device).OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager);
        }


        /// <summary>
        /// These names fill the SSMod checkbox labels and are localized with the status extension
        /// library's resource manager.
        /// </summary>
        private string[] GetSSModFlagsNames()
        {
            return ConvertersLib.Enum.GetNames(typeof(Mpc1StatusExtensionLib.SSModFlags), Mpc1StatusExtensionLib.Properties.Resource.ResourceManager);
        }
    }//end of class Presenter
}//end of namespace Mpc1ExtendedStatusPlugin


namespace Mpc1ExtendedStatusPlugin.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // This class was auto-generated by the StronglyTypedResourceBuilder
    // class via a tool like ResGen or Visual Studio.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        /// <summary>
        /// Created lazily by the ResourceManager getter on first use and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set, in which case ResourceManager uses the current UI
        /// culture for lookups.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The first access creates the manager for the embedded Resource table of this
                // assembly. Later accesses return the cached instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mpc1ExtendedStatusPlugin.Resources.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each string property below looks up its own key through the shared manager with
        /// resourceCulture.
        /// </summary>
        internal static string ActiveAlarmFlags {
            get {
                return ResourceManager.GetString("ActiveAlarmFlags", resourceCulture);
            }
        }
        
        internal static string AI_MemoryDiagnostics {
            get {
                return ResourceManager.GetString("AI_MemoryDiagnostics", resourceCulture);
            }
        }
        
        internal static string AnalogChannelSaturated {
            get {
                return ResourceManager.GetString("AnalogChannelSaturated", resourceCulture);
            }
        }
        
        internal static string AnalogFixedChannel {
            get {
                return ResourceManager.GetString("AnalogFixedChannel", resourceCulture);
            }
        }
        
        internal static string AnalogOutput {
            get {
                return ResourceManager.GetString("AnalogOutput", resourceCulture);
            }
        }
        
        internal static string ChannelFixed {
            get {
                return ResourceManager.GetString("ChannelFixed", resourceCulture);
            }
        }
        
        internal static string ChannelSaturated {
            get {
                return ResourceManager.GetString("ChannelSaturated", resourceCulture);
            }
        }
        
        internal static string ConfigFailed {
            get {
                return ResourceManager.GetString("ConfigFailed", resourceCulture);
            }
        }
        
        internal static string ConfigFailedLabel {
            get {
                return ResourceManager.GetString("ConfigFailedLabel", resourceCulture);
            }
        }
        
        internal static string ConfigurationChangesCounter {
            get {
                return ResourceManager.GetString("ConfigurationChangesCounter", resourceCulture);
            }
        }
        
        internal static string DeviceSpecificStatus {
            get {
                return ResourceManager.GetString("DeviceSpecificStatus", resourceCulture);
            }
        }
        
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        internal static string FldDevStat {
            get {
                return ResourceManager.GetString("FldDevStat", resourceCulture);
            }
        }
        
        internal static string OperateMode1 {
            get {
                return ResourceManager.GetString("OperateMode1", resourceCulture);
            }
        }
        
        internal static string OperateMode2 {
            get {
                return ResourceManager.GetString("OperateMode2", resourceCulture);
            }
        }
        
        internal static string OperationalModes {
            get {
                return ResourceManager.GetString("OperationalModes", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string PB_Diagnostics {
            get {
                return ResourceManager.GetString("PB_Diagnostics", resourceCulture);
            }
        }
        
        internal static string PB_MemoryDiagnostics {
            get {
                return ResourceManager.GetString("PB_MemoryDiagnostics", resourceCulture);
            }
        }
        
        /// <summary>
        /// Unlike the string properties, this one fetches an object and casts it to a Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap preferences_desktop {
            get {
                object obj = ResourceManager.GetObject("preferences_desktop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SB_Diagnostics {
            get {
                return ResourceManager.GetString("SB_Diagnostics", resourceCulture);
            }
        }
        
        internal static string SB_MemoryDiagnostics {
            get {
                return ResourceManager.GetString("SB_MemoryDiagnostics", resourceCulture);
            }
        }
        
        internal static string TabLabel {
            get {
                return ResourceManager.GetString("TabLabel", resourceCulture);
            }
        }
        
        internal static string TagReadParameters {
            get {
                return ResourceManager.GetString("TagReadParameters", resourceCulture);
            }
        }
        
        internal static string TB_MemoryDiagnostics {
            get {
                return ResourceManager.GetString("TB_MemoryDiagnostics", resourceCulture);
            }
        }
        
        internal static string TransmitterSpecificStatus {
            get {
                return ResourceManager.GetString("TransmitterSpecificStatus", resourceCulture);
            }
        }
        
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
    }
}
namespace Mpc1ExtendedStatusPlugin
{
    /// <summary>
    /// Describes everything the Presenter needs from the GUI. Data flows only into the view through
    /// setters, and the view reports back only through OnReadBtnClicked.
    /// </summary>
    public interface IPluginView
    {
        /// <summary>
        /// These three arrays supply the per-bit labels for the two analog output bitmasks and for
        /// the SSMod flags.
        /// </summary>
        string[] AnalogOutputFixedFlagsNames {set;}
        string[] AnalogOutputSaturatedFlagsNames {set;}
        string[] SSModFlagsNames {set;}
        /// <summary>
        /// The bitmasks arrive as uint, one bit per output.
        /// </summary>
        uint AnalogChannelFixed {set;}
        uint AnalogChannelSaturated { set; }
        uint DeviceSpecificStatus { set; }
        string NoOfChanges {set;}
        string OperateMode1 { set; }
        string OperateMode2 { set; }
        /// <summary>
        /// The Presenter subscribes to this event in its constructor and answers each click with a
        /// Command 48 read.
        /// </summary>
        event EventHandler OnReadBtnClicked;
        bool BtnReadEnabled { set; }
    }//end of interface IPluginView
}//end of namespace Mpc1ExtendedStatusPlugin
