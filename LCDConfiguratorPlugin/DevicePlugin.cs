/*
 * Connects an LCD configuration plugin for HART devices to its host. The plugin owns a PluginGui
 * and a Presenter built over it, and forwards almost every plugin call to that presenter: read and
 * write commands, the report section, validity and change state, and proxy snapshots. The host
 * supplies the device through Device and itself through SetPluginHost. After each host read or
 * write completes, UpdateView pushes the stored device back into the presenter. Plugins reached
 * through Visit are collected in the presenter's list until Dispose clears it, and
 * LcdConfigurationDeviceSerializeProxy keeps LCD settings as XML fields exposed read-only through
 * ILCDDevice.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using SerializeHelper;
using System.Xml.Serialization;
using LCDCommandsLib;
using InterfacesLib;
using HartUniversalCommandsLib;
using LCDConfiguratorPlugin.Properties;
using HartProcessVariablePlugin;

namespace LCDConfiguratorPlugin
{
	/// <summary>
	/// Plugin-Klasse für diese DLL
	/// </summary>
	[PluginAssignment("Protocol", "Hart")]
	[PluginAssignment("ManufacturerId", (byte)14)]
	[PluginAssignment("DeviceType", (byte)123)]
	[PluginAssignment("DeviceType", (byte)124)]
	[PluginAssignment("DeviceType", (byte)126)]
	[PluginAssignment("DeviceType", (byte)121)]
	[PluginAssignment("DeviceType", (byte)120)]
	[PluginAssignment("DeviceType", (byte)119)]
	[PluginAssignment("DeviceType", (byte)118)]
	[PluginAssignment("DeviceTypeWithHardwareRevisionInRange", new byte[] { 122, 80, 167 })]
	[PluginAssignment("Priority", 15)]
	public class DevicePlugin : IDevicePlugin, ILCDConfiguratorPluginAPI, IConfigurableDecimalPointPluginVisitor
	{
		// Last device set through Device; UpdateView passes it again on every end-of-read and
		// end-of-write event.
		private BrasatraDeviceWithLCD device;
		private IPluginHost host;
		private PluginGui pluginView;
		private Presenter presenter;

		// View and presenter are created once per plugin instance, so Gui always returns the same
		// PluginGui that this presenter drives.
		public DevicePlugin()
		{
			pluginView = new PluginGui();
			presenter = new Presenter(pluginView);
		}
		#region IDevicePlugin Members

		/// <summary>
		/// Device-Übergabe
		/// </summary>
		public IDevice Device
		{
			set
			{
				if (value != null)
				{
					// A device that is not a HartUniversalDevice, or not a BrasatraDeviceWithLCD,
					// leaves the field null. UpdateView is still called in that case, so the
					// presenter must cope with a null device.
					device = (BrasatraDeviceWithLCD)(value as HartUniversalDevice);
					if (device != null)
						presenter.Device = device;

					presenter.UpdateView(device);
				}
			}
		}

		#endregion

		#region IPlugin Members

		// Both command lists come straight from the presenter; nothing is cached here, so each
		// call reflects the presenter's current state.
		public System.Collections.Generic.ICollection<CommandTransactionLib.ICommand> GetReadCommands()
		{
			return presenter.GetReadCommands();
		}
		public System.Collections.Generic.ICollection<CommandTransactionLib.ICommand> GetWriteCommands()
		{
			return presenter.GetWriteCommands(false);
		}

		public ReportSection GetReportSection()
		{
			return presenter.GetReportSection();
		}

		/// <summary>
		/// Set's the current host. 
		/// </summary>
		/// <param name="pluginHost"></param>
		public void SetPluginHost(IPluginHost pluginHost)
		{
			// Handlers of a previous host are detached first, so a plugin moved to another host
			// stops reacting to the old host's events; removal works because delegates for the
			// same method on the same instance compare equal. Passing null only detaches: host and
			// presenter.Host keep the old reference.
			if (this.host != null)
			{
				host.OnStartRead -= new StartReadHandler(host_OnStartRead);
				host.OnStartWrite -= new StartWriteHandler(host_OnStartWrite);
				host.OnEndRead -= new EndReadHandler(UpdateView);
				host.OnEndWrite -= new EndWriteHandler(UpdateView);
			}

			if (pluginHost != null)
			{
				// The presenter gets the same host, and both end events route to UpdateView, so
				// the view is refreshed from the device after every completed read or write.
				host = presenter.Host = pluginHost;

				host.OnStartRead += new StartReadHandler(host_OnStartRead);
				host.OnStartWrite += new StartWriteHandler(host_OnStartWrite);
				host.OnEndRead += new EndReadHandler(UpdateView);
				host.OnEndWrite += new EndWriteHandler(UpdateView);
			}
		}

		/// <summary>
		/// This event will be raised, if the user changes one or more values in a GUI.
		/// </summary>
		public event EventHandler DataChanged
		{
			// Subscribers are stored on the presenter rather than in this class, so DataChanged
			// fires whenever the presenter raises OnDataChanged.
			add { presenter.OnDataChanged += value; }
			remove { presenter.OnDataChanged -= value; }
		}

		/// <summary>
		/// This property will be true, if the every user input is valid.
		/// </summary>
		public bool IsDataValid
		{
			get { return presenter.DataValid; }
		}

		/// <summary>
		/// Return true, if the user changes something in this plugin. 
		/// </summary>
		public bool IsDataChanged
		{
			get { return presenter.DataChanged; }
		}

		public void Accept(PluginVisitor visitor)
		{
			// Double dispatch: only visitors implementing ILCDConfiguratorPluginVisitor get a
			// callback with this plugin; any other visitor is ignored.
			if (visitor is ILCDConfiguratorPluginVisitor)
			{
				(visitor as ILCDConfiguratorPluginVisitor).Visit(this);
			}
		}

		/// <summary>
		/// Save configuration for multiple machines change.
		/// </summary>
		/// <returns></returns>
		public Dictionary<String, String> SaveConfig()
		{
			Dictionary<String, String> dRetVal = new Dictionary<String, String>();
			return dRetVal;
		}

		/// <summary>
		/// Load configuration for multiple machines change.
		/// </summary>
		/// <param name="dValues"></param>
		public void LoadConfig(Dictionary<String, String> dValues)
		{
		}

		#endregion

		public string Name
		{
			get { return "LCDConfigurationPlugin"; }
		}

		#region private helper funcs

		private IModem modem
		{
			get
			{
				if (host == null)
					return null;

				return host.Modem;
			}
		}
		#endregion

		#region event handlers
		private void host_OnStartWrite(object sender)
		{
		}

		private void host_OnStartRead(object sender)
		{
		}

		// Serves both EndRead and EndWrite and ignores the sender; the device passed is whatever
		// Device last stored, possibly null.
		private void UpdateView(object sender)
		{
			presenter.UpdateView(device);
		}

		/// <summary>
		/// Returns the pluginview instance
		/// </summary>
		public object Gui
		{
			get
			{
				return pluginView;
			}
		}

		/// <summary>
		/// Gets the IDeviceProxy of the device.
		/// </summary>
		public object DeviceProxy
		{
			get
			{
				// Returns the presenter's current snapshot of the device settings for
				// serialization.
				return presenter.GetProxyDevice();
			}

			set
			{
				// Expects a ProxyViewKeeper, and any other type throws InvalidCastException; each
				// LcdConfigurationDeviceSerializeProxy among its Views goes to the presenter in
				// order, and views of other proxy types are skipped.
				foreach (SerializeProxyDevice proxyDevice in ((ProxyViewKeeper)value).Views)
				{
					if (proxyDevice is LcdConfigurationDeviceSerializeProxy)
						presenter.SetProxyDevice(proxyDevice);
				}
			}
		}

		public bool DeviceWithNewLCD {
			// Only this class can read the flag; outside callers can only set it, and it is stored
			// on the presenter.
			private get { return presenter.DeviceWithNewLCD; }
			set { presenter.DeviceWithNewLCD = value; }
		}

		#endregion

		#region IConfigurableDecimalPointPluginVisitor members

		public void Visit(IConfigurableDecimalPointPlugin p)
		{
			// Each visited plugin is appended, so visiting the same plugin twice adds it twice;
			// Dispose empties the list.
			presenter.ConfigurableDecimalPointPlugins.Add(p);
		}

		#endregion

		
		#region IDisposable Members

		public void Dispose()
		{
			presenter.ConfigurableDecimalPointPlugins.Clear();
		}

		#endregion
	}

	/// <summary>
	/// The XmlElement fields are what XmlSerializer reads and writes, while the matching get-only
	/// properties are XmlIgnore and serve ILCDDevice readers. An element missing from the XML
	/// leaves its field at default: zero for numbers and enums, null for userUnit.
	/// </summary>
	public class LcdConfigurationDeviceSerializeProxy : SerializeProxyDevice, ILCDDevice
	{

		[XmlElement]
		public LcdLocalControl lCDControlMode;

		[XmlElement]
		public LcdMeterConfiguration lCDMeterConfiguration;

		[XmlElement]
		public LcdMeterDisplayMode lCDMeterDisplayMode;

		[XmlElement]
		public byte lCDMeterDispEBiasCnt;

		[XmlElement]
		public LcdMeterDisplayVariable lCDMeterDisplayVariable;

		[XmlElement]
		public LcdMeterDisplayDecimalPoint lCDMeterDisplayDecimalPoint;

		[XmlElement]
		public string userUnit;

		[XmlElement]
		public float rearrangeShift;

		[XmlElement]
		public float rearrangeAmpl;

		[XmlIgnore]
		public LcdLocalControl LCDControlMode
		{
			get { return lCDControlMode; }
		}

		[XmlIgnore]
		public LcdMeterConfiguration LCDMeterConfiguration
		{
			get { return lCDMeterConfiguration; }
		}

		[XmlIgnore]
		public LcdMeterDisplayMode LCDMeterDisplayMode
		{
			get { return lCDMeterDisplayMode; }
		}

		[XmlIgnore]
		public byte LCDMeterDispEBiasCnt
		{
			get { return lCDMeterDispEBiasCnt; }
		}

		[XmlIgnore]
		public LcdMeterDisplayVariable LCDMeterDisplayVariable
		{
			get { return lCDMeterDisplayVariable; }
		}

		[XmlIgnore]
		public LcdMeterDisplayDecimalPoint LCDMeterDisplayDecimalPoint
		{
			get { return lCDMeterDisplayDecimalPoint; }
		}

		[XmlIgnore]
		public String UserUnit
		{
			get { return userUnit; }
		}

		[XmlIgnore]
		public Single RearrangeShift
		{
			get { return rearrangeShift; }
		}

		[XmlIgnore]
		public Single RearrangeAmpl
		{
			get { return rearrangeAmpl; }
		}

	}
}
