/*
 * Shows the status of an Li24Hart device and reads fresh status with HART command 48 when the
 * view's read event fires. The constructor labels the view, gives it 24 output names and
 * subscribes to the event. Host and Device must be set before a read, because ReadStatus uses both
 * and Device also builds the SsMod that supplies the SS-mode enum type. UpdateView turns the
 * device's status enums into localized descriptions and pushes the masks into any IPluginView.
 * ReportGeneratorProxy implements that interface without a UI, keeping the pushed values so
 * ExportSection can turn them into report elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandTransactionLib;
using CommonsLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Li24HartCommandsLib;

namespace Li24HartStatusPlugin
{
	public class Presenter
	{
		#region private fields

		/// <summary>
		/// Target of the UpdateView overloads that take no view argument.
		/// </summary>
		private readonly IPluginView _view;
		/// <summary>
		/// Null until Device is set; UpdateView does nothing while it is null.
		/// </summary>
		private Li24HartDevice _device;
		/// <summary>
		/// Rebuilt by the Device setter; its ModType picks the SS-mode enum used for the view's
		/// item list and mask decoding.
		/// </summary>
		internal SsMod SsMods;
		private IPluginHost _host;

		#endregion private fields

		#region public properties
		/// <summary>
		/// Supplies the modem and the command runner used by ReadStatus.
		/// </summary>
		public IPluginHost Host
		{
			set
			{
				_host = value;
			}
		}

		#endregion public properties

		#region constructors

		/// <summary>
		/// Initializes a new instance of the Presenter class.
		/// </summary>
		/// <param name="v">View instance</param>
		public Presenter(IPluginView v)
		{
			_view = v;
			InitializeView(v);
		}

		private static string[] GetOutputNames()
		{
			// Each name is the Output resource text plus a one-based index, so index 0 holds " 1"
			// and index 23 holds " 24". Bit i of an analog mask maps to names[i], so bits 24 to 31
			// never get a name.
			var flags = new string[24];
			for (var i = 0; i < 24; i++)
			{
				flags[i] = Properties.Resource.Output + " " + (i + 1);
			}
			return flags;
		}

		/// <summary>
		/// Lists every value of the current mod enum type, boxed as Enum, so the view can build its
		/// item list.
		/// </summary>
		private Enum[] GetSsModsItems()
		{
			return Enum.GetValues(SsMods.ModType).Cast<Enum>().ToArray();
		}
		#endregion constructors

		/// <summary>
		/// Converts both to int and tests for any shared bit, e.g. value 6 with mask 4 gives true.
		/// </summary>
		private bool IsFlagSet(Enum value, Enum mask)
		{
			var valInt = Convert.ToInt32(value);
			var maskInt = Convert.ToInt32(mask);
			return (valInt & maskInt) != 0;
		}

		#region public methods
		/// <summary>
		/// Sets the initial information common for all devices
		/// </summary>
		private void InitializeView(IPluginView view)
		{
			view.LabelCJCBlockCh1Status = Resources.Resources.LabelCJCBLockCh1Status;
			view.LabelCJCBlockCh2Status = Resources.Resources.LabelCJCBLockCh2Status;
			view.LabelCompBlockCh1Status = Resources.Resources.LabelCompBlockCh1Status;
			view.LabelCompBlockCh2Status = Resources.Resources.LabelCompBlockCh2Status;
			view.LabelInputBlockCh1Status = Resources.Resources.LabelInputBlockCh1Status;
			view.LabelInputBlockCh2Status = Resources.Resources.LabelInputBlockCh2Status;
			view.LabelInputBlockCJCStatus = Resources.Resources.LabelInputBlockCJCStatus;
			view.LabelIStatus = Resources.Resources.LabelIStatus;
			view.LabelPVStatus = Resources.Resources.LabelPVStatus;
			view.LabelSSMod = Resources.Resources.LabelSSMode;
			view.LabelSV1Status = Resources.Resources.LabelSV1Status;
			view.LabelSV2Status = Resources.Resources.LabelSV2Status;
			view.OnReadBtnClicked += view_OnReadBtnClicked;
			// One array instance backs both the fixed and the saturated name lists.
			var outputNames = GetOutputNames();
			view.AnalogOutputFixedFlagsNames = outputNames;
			view.AnalogOutputSaturatedFlagsNames = outputNames;
		}

		public void view_OnReadBtnClicked(object sender, EventArgs e)
		{
			ReadStatus();
		}

		/// <summary>
		/// Wraps a single command 48 in a long-frame transaction over the host's modem. UpdateView
		/// is handed to the host as the callback, so the view refreshes from the device the
		/// commands update.
		/// </summary>
		private void ReadStatus()
		{
			var commandTransactions = new ICommand[]
			{
				new HartLongCommandTransaction(_host.Modem, _device, new Command48(_device))
			};

			_host.DoCommands(commandTransactions, UpdateView);
		}

		internal Li24HartDevice Device
		{
			get
			{
				return _device;
			}
			set
			{
				// SsMods is replaced along with the device so the mod type always follows the
				// current device.
				_device = value;
				SsMods = new SsMod(_device);
			}
		}

		/// <summary>
		/// Fills a fresh proxy from the current device and exports it. With no device set,
		/// UpdateView returns early, so the section has labels but null status values and empty
		/// channel lists.
		/// </summary>
		public ReportSection GetReportSection()
		{
			var reportGenerator = new ReportGeneratorProxy();
			InitializeView(reportGenerator);
			UpdateView(reportGenerator);
			return reportGenerator.ExportSection();
		}

		private void UpdateView()
		{
			UpdateView(_view);
		}

		public void UpdateView(Li24HartDevice device)
		{
			UpdateView(device, _view);
		}

		public void UpdateView(IPluginView view)
		{
			UpdateView(_device, view);
		}

		/// <summary>
		/// With a null device, no view member is touched.
		/// </summary>
		public void UpdateView(Li24HartDevice device, IPluginView view)
		{
			if (device == null)
				return;
			// The analog output masks are read through the universal HART device interface.
			IHartUniversalDevice d = device;

			view.BtnReadEnabled = true;
			
			// Must come before SsModsMask, because the report proxy decodes the mask with the type
			// stored here.
			view.SetDeviceType(SsMods.ModType);
			view.SsModsItems = GetSsModsItems();
			var mask = device.SSMod;
			view.SsModsMask = mask;

			// Each status enum becomes a description looked up through the commands library's
			// resource manager.
			view.PVStatus = ConvertersLib.Enum.GetDescription(device.PVStatus, Li24HartCommandsLib.Resource.ResourceManager);
			view.SV1Status = ConvertersLib.Enum.GetDescription(device.SV1Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.SV2Status = ConvertersLib.Enum.GetDescription(device.SV2Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.IStatus = ConvertersLib.Enum.GetDescription(device.IStatus, Li24HartCommandsLib.Resource.ResourceManager);
			view.CompBlockCh1Status =
				ConvertersLib.Enum.GetDescription(device.CompBlockCh1Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.CompBlockCh2Status =
				ConvertersLib.Enum.GetDescription(device.CompBlockCh2Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.InputBlockCh1Status =
				ConvertersLib.Enum.GetDescription(device.InputBlockCh1Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.InputBlockCh2Status =
				ConvertersLib.Enum.GetDescription(device.InputBlockCh2Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.InputBlockCJCStatus =
				ConvertersLib.Enum.GetDescription(device.InputBlockCJCStatus, Li24HartCommandsLib.Resource.ResourceManager);
			view.CJCBlockCh1Status = ConvertersLib.Enum.GetDescription(device.CJCBlockCh1Status, Li24HartCommandsLib.Resource.ResourceManager);
			view.CJCBlockCh2Status = ConvertersLib.Enum.GetDescription(device.CJCBlockCh2Status, Li24HartCommandsLib.Resource.ResourceManager);
			// Bit i set means output i+1 is fixed (or saturated below), matching the names from
			// GetOutputNames.
			view.AnalogChannelFixed = (uint)d.AnalogOutputFixed;
			view.AnalogChannelSaturated = (uint)d.AnalogOutputSaturated;
		}
		#endregion public methods
	}
	/// <summary>
	/// Collects values pushed by Presenter.UpdateView into fields for ExportSection. Tag and button
	/// setters discard their values, and the read event is never raised.
	/// </summary>
	public class ReportGeneratorProxy : IPluginView
	{
		public event EventHandler OnReadBtnClicked;

		#region public string properties
		public string PVStatus { get; set; }


		public string SV1Status
		{
			set
			{
				_sV1Status = value;
			}
		}

		public string SV2Status
		{
			set
			{
				_sV2Status = value;
			}
		}

		public string IStatus
		{
			set
			{
				_iStatus = value;
			}
		}

		public string CompBlockCh1Status
		{
			set
			{
				_compBlockCh1Status = value;
			}
		}

		public string CompBlockCh2Status
		{
			set
			{
				_compBlockCh2Status = value;
			}
		}

		public string InputBlockCh1Status
		{
			set
			{
				_inputBlockCh1Status = value;
			}
		}

		public string InputBlockCh2Status
		{
			set
			{
				_inputBlockCh2Status = value;
			}
		}

		public string InputBlockCJCStatus
		{
			set
			{
				_inputBlockCjcStatus = value;
			}
		}

		public string CJCBlockCh1Status
		{
			set
			{
				_cJcBlockCh1Status = value;
			}
		}

		public string CJCBlockCh2Status
		{
			set
			{
				_cJcBlockCh2Status = value;
			}
		}

		#endregion public string properties

		#region public ReportSection properties
		/// <summary>
		/// Elements follow a fixed order, each with its label, a fixed key and the value used
		/// twice. Unset fields give null values and labels.
		/// </summary>
		public ReportSection ExportSection()
		{
			var reportElements = new List<ReportElement>();
			try
			{
				reportElements.Add(new ReportElement(_labelSsMod, "SSMode", _sSMod, _sSMod));
				reportElements.Add(new ReportElement(_labelPvStatus, "PVStatus", PVStatus, PVStatus));
				reportElements.Add(new ReportElement(_labelSv1Status, "SV1Status", _sV1Status, _sV1Status));
				reportElements.Add(new ReportElement(_labelSv2Status, "SV2Status", _sV2Status, _sV2Status));
				reportElements.Add(new ReportElement(_labelIStatus, "IStatus", _iStatus, _iStatus));
				reportElements.Add(new ReportElement(_labelCompBlockCh1Status, "CompBlockCh1Status", _compBlockCh1Status, _compBlockCh1Status));
				reportElements.Add(new ReportElement(_labelCompBlockCh2Status, "CompBlockCh2Status", _compBlockCh2Status, _compBlockCh2Status));
				reportElements.Add(new ReportElement(_labelInputBlockCh1Status, "InputBlockCh1Status", _inputBlockCh1Status, _inputBlockCh1Status));
				reportElements.Add(new ReportElement(_labelInputBlockCh2Status, "InputBlockCh2Status", _inputBlockCh2Status, _inputBlockCh2Status));
				reportElements.Add(new ReportElement(_labelInputBlockCjcStatus, "InputBlockCJCStatus", _inputBlockCjcStatus, _inputBlockCjcStatus));
				reportElements.Add(new ReportElement(_labelCjcBlockCh1Status, "CJCBlockCh1Status", _cJcBlockCh1Status, _cJcBlockCh1Status));
				reportElements.Add(new ReportElement(_labelCjcBlockCh2Status, "CJCBlockCh2Status", _cJcBlockCh2Status, _cJcBlockCh2Status));
				// Masks become comma-joined names of set bits, e.g. mask 5 gives the first and
				// third output names.
				var fixedNames = GetOutputFlagsNames(_analogOutputFixedFlagsNames, _analogChannelFixed);
				reportElements.Add(new ReportElement("AnalogChannelFixed", "AnalogChannelFixed", fixedNames, fixedNames));
				var saturatedNames = GetOutputFlagsNames(_analogOutputSaturatedFlagsNames, _analogChannelSaturated);
				reportElements.Add(new ReportElement("AnalogChannelSaturated", "AnalogChannelSaturated", saturatedNames, saturatedNames));
			}
			catch (Exception)
			{
				// On an exception the user sees a message, and the section is still returned with
				// the elements added so far.
				MessageGenerator.DisplayMessage(Resources.Resources.ConfigFailed + Resources.Resources.TabLabel, Resources.Resources.ConfigFailed, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			return new ReportSection(Resources.Resources.TabLabel, "Li24Hart Status", reportElements);
		}

		/// <summary>
		/// A null name array gives an empty string, and a zero mask gives an empty join. The 32
		/// limit matters because C# masks a uint shift count to five bits, so 1u &lt;&lt; 32 would
		/// equal 1 and re-test bit 0.
		/// </summary>
		private static string GetOutputFlagsNames(string[] names, uint value)
		{
			if (names == null)
				return string.Empty;
			var setNames = new List<string>();
			for (var i = 0; i < names.Length && i < 32; i++)
			{
				if ((value & (1u << i)) != 0)
					setNames.Add(names[i]);
			}
			return string.Join(", ", setNames.ToArray());
		}
		#endregion public ReportSection properties

		#region string privates
		/// <summary>
		/// Holds decoded SS-mode flag names from SsModsMask or the raw tag text, whichever was set
		/// last.
		/// </summary>
		private string _sSMod;
		private string _sV1Status;
		private string _sV2Status;
		private string _iStatus;
		private string _compBlockCh1Status;
		private string _compBlockCh2Status;
		private string _inputBlockCh1Status;
		private string _inputBlockCh2Status;
		private string _inputBlockCjcStatus;
		private string _cJcBlockCh1Status;
		private string _cJcBlockCh2Status;
		private string _labelSsMod;
		private string _labelPvStatus;
		private string _labelSv1Status;
		private string _labelSv2Status;
		private string _labelIStatus;
		private string _labelCompBlockCh1Status;
		private string _labelCompBlockCh2Status;
		private string _labelInputBlockCh1Status;
		private string _labelInputBlockCh2Status;
		private string _labelInputBlockCjcStatus;
		private string _labelCjcBlockCh1Status;
		private string _labelCjcBlockCh2Status;
		private string[] _analogOutputFixedFlagsNames;
		private string[] _analogOutputSaturatedFlagsNames;
		private Enum[] _sSModFlagsNames;
		#endregion string privates

		#region numeric privates
		private uint _analogChannelFixed;
		private uint _analogChannelSaturated;
		#endregion numeric privates

		#region private type
		/// <summary>
		/// Null until SetDeviceType runs; in that case SsModsMask stores an empty string.
		/// </summary>
		private Type _type;
		#endregion private type

		#region string setter write only properties
		#region labeling properties
		public string LabelSSMod
		{
			set
			{
				_labelSsMod = value;
			}
		}

		public string LabelPVStatus
		{
			set
			{
				_labelPvStatus = value;
			}
		}

		public string LabelSV1Status
		{
			set
			{
				_labelSv1Status = value;
			}
		}

		public string LabelSV2Status
		{
			set
			{
				_labelSv2Status = value;
			}
		}

		public string LabelIStatus
		{
			set
			{
				_labelIStatus = value;
			}
		}

		public string LabelCompBlockCh1Status
		{
			set
			{
				_labelCompBlockCh1Status = value;
			}
		}

		public string LabelCompBlockCh2Status
		{
			set
			{
				_labelCompBlockCh2Status = value;
			}
		}

		public string LabelInputBlockCh1Status
		{
			set
			{
				_labelInputBlockCh1Status = value;
			}
		}

		public string LabelInputBlockCh2Status
		{
			set
			{
				_labelInputBlockCh2Status = value;
			}
		}

		public string LabelInputBlockCJCStatus
		{
			set
			{
				_labelInputBlockCjcStatus = value;
			}
		}

		public string LabelCJCBlockCh1Status
		{
			set
			{
				_labelCjcBlockCh1Status = value;
			}
		}

		public string LabelCJCBlockCh2Status
		{
			set
			{
				_labelCjcBlockCh2Status = value;
			}
		}
		#endregion labeling properties

		public string[] AnalogOutputFixedFlagsNames
		{
			set
			{
				_analogOutputFixedFlagsNames = value;
			}
		}

		public string[] AnalogOutputSaturatedFlagsNames
		{
			set
			{
				_analogOutputSaturatedFlagsNames = value;
			}
		}

		public Enum[] SsModsItems
		{
			set
			{
				_sSModFlagsNames = value;
			}
		}
		#endregion string setter write only properties

		#region numeric public properties

		public uint AnalogChannelFixed
		{
			set
			{
				_analogChannelFixed = value;
			}
		}

		public uint AnalogChannelSaturated
		{
			set
			{
				_analogChannelSaturated = value;
			}
		}

		public void SetDeviceType(Type type)
		{
			_type = type;
		}

		public ushort SsModsMask
		{
			set
			{
				// Decoding happens at set time, so a later SetDeviceType does not redo it.
				_sSMod = GetFlagsNames(_type, value);
			}
		}

		/// <summary>
		/// Only the four SSMod flag enums are decoded, and any other type, including null, yields
		/// an empty string. The raw value is boxed as that enum, and the names of its set flags
		/// come from the commands library resources.
		/// </summary>
		private string GetFlagsNames(Type type, ushort value)
		{
			Enum deviceSpecificStatus;
			if (type == typeof(SSModFlagsMPT3))
				deviceSpecificStatus = (SSModFlagsMPT3)Enum.ToObject(type, value);
			else if (type == typeof(SSModFlagsMPT5))
				deviceSpecificStatus = (SSModFlagsMPT5)Enum.ToObject(type, value);
			else if (type == typeof(SSModFlagsMPT8))
				deviceSpecificStatus = (SSModFlagsMPT8)Enum.ToObject(type, value);
			else if (type == typeof(SSModFlagsMPT10)) deviceSpecificStatus = (SSModFlagsMPT10)Enum.ToObject(type, value);
			else return string.Empty;
			return ConvertersLib.Enum.GetFlagsNames(_type, deviceSpecificStatus, Li24HartCommandsLib.Resource.ResourceManager);
		}

		#endregion numeric public properties

		#region tags
		/// <summary>
		/// Not part of IPluginView; it overwrites the same field that SsModsMask fills.
		/// </summary>
		public string ListDeviceSpecificStatusTag
		{
			set
			{
				_sSMod = value;
			}
		}

		/// <summary>
		/// The report keeps no tag, so the value is dropped.
		/// </summary>
		public string ListAnalogChannelFixedTag
		{
			set
			{

			}
		}

		public string ListAnalogChannelSaturatedTag
		{
			set
			{

			}
		}
		#endregion tags

		#region unimplemented
		/// <summary>
		/// A report has no button, so the value is ignored.
		/// </summary>
		public bool BtnReadEnabled
		{
			set { }
		}
		#endregion unimplemented
	}
}
