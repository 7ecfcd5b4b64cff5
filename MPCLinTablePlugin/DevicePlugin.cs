/*
 * Plugs a linearisation-table editor into a plugin host for HART devices matched by the attribute
 * list, and passes nearly every member on to one Presenter that owns the PluginGui view. The host
 * hands over the device and itself through Device and SetPluginHost, then asks for batches of read
 * or write commands. Write commands are offered only when the edited table is both changed and
 * valid. The DeviceProxy pair saves and restores the table through serialization proxies, and the
 * report lists the device table in percent.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using CommonsLib;
using InterfacesLib;
using MPCLinTableCommandsLib;
using HartUniversalCommandsLib;

namespace MPCLinTablePlugin
{
	/// <summary>
	/// The host picks this plugin by these assignments: HART protocol, one manufacturer id, and any
	/// of nine device types.
	/// </summary>
	[PluginAssignment("Protocol", "Hart")]
	[PluginAssignment("ManufacturerId", (byte)188)]
	[PluginAssignment("DeviceType", (byte)115)]
	[PluginAssignment("DeviceType", (byte)114)]
	[PluginAssignment("DeviceType", (byte)120)]
	[PluginAssignment("DeviceType", (byte)119)]
	[PluginAssignment("DeviceType", (byte)118)]
	[PluginAssignment("DeviceType", (byte)123)]
	[PluginAssignment("DeviceType", (byte)124)]
	[PluginAssignment("DeviceType", (byte)125)]
	[PluginAssignment("DeviceType", (byte)127)]
	[PluginAssignment("Priority", 16)]
	public class DevicePlugin : IDevicePlugin
	{
		private PluginGui myGui;
		private Presenter presenter;
		private Dictionary<string, string> lConfigValues;

		public DevicePlugin()
		{
			myGui = new PluginGui();
			// The presenter is built around the GUI, so the view's events are wired before any
			// device or host is set.
			presenter = new Presenter(myGui);
			lConfigValues = new Dictionary<string, string>();
		}

		public IDevice Device
		{
			// The device is converted through HartUniversalDevice before it reaches the presenter,
			// which uses its Table for reading, writing and comparing.
			set { presenter.Device = (LinTableDeviceExtension)(value as HartUniversalDevice); }
		}

		public ICollection<ICommand> GetReadCommands()
		{
			return presenter.GetReadTableCommands();
		}

		public ICollection<ICommand> GetWriteCommands()
		{
			// Either check failing yields an empty collection, so the host sends nothing rather
			// than an unsorted or unchanged table.
			if (presenter.IsDataChanged && presenter.IsDataValid)
				return presenter.GetWriteTableCommands();
			else
				return CommandsCollection.Empty;
		}

		public ReportSection GetReportSection()
		{
			var elements = new List<ReportElement>();
			var t = presenter.GetDeviceLinTable();

			// Each point becomes one element numbered from 1, with the same x/y text as label and
			// value; device values come back in percent, so 0.5 shows as x:50.
			for(int i = 0; i < t.Length; i++)
				elements.Add(new ReportElement((i+1).ToString(), "", "x:" + t[i].X.ToString() + " y:" + t[i].Y.ToString(), (object)("x:" + t[i].X.ToString() + " y:" + t[i].Y.ToString())));

			return new ReportSection(myGui.TabLabel, "MPC Lin Table", elements);
		}

		public void SetPluginHost(IPluginHost pluginHost)
		{
			presenter.Host = pluginHost;
		}

		public event EventHandler DataChanged
		{
			add { presenter.OnDataChanged += value; }
			remove { presenter.OnDataChanged -= value; }
		}
		
		public bool IsDataValid
		{
			get { return presenter.IsDataValid; }
		}

		public bool IsDataChanged
		{
			get { return presenter.IsDataChanged; }
		}

		public void Accept(PluginVisitor visitor)
		{
		}

		public Dictionary<string, string> SaveConfig()
		{
			return lConfigValues;
		}

		public void LoadConfig(Dictionary<string, string> dValues)
		{
		}

		public string Name
		{
			get { return "MPCLinTablePlugin"; }
		}

		public object Gui
		{
			get { return myGui; }
		}

		public object DeviceProxy { get
			{
				return presenter.GetProxyDevice();
			}
			set
			{
				// Every MpcLinTableDeviceSerializeProxy among the views is loaded in turn, so if
				// there are several, the last one ends up in the grid.
				foreach(SerializeHelper.SerializeProxyDevice p in ((SerializeHelper.ProxyViewKeeper)value).Views)
					if(p is MpcLinTableDeviceSerializeProxy)
						presenter.SetProxyDevice(p);
			} }
	}
}
