/*
 * Collects LCD settings and their labels as plain values through the IPluginView setters, then
 * turns them into a ReportSection for the device report rather than showing them on screen.
 * Setters only store values. ExportSection later reads them together with the device's type code
 * and display-variable byte to choose which entries appear. Change, invalid and enable flags, data
 * sets and event subscriptions are accepted and dropped. Many members exist twice, once public and
 * once as an explicit IPluginView implementation, and calls made through the interface reach the
 * explicit one.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using LCDCommandsLib;
using System.Xml.Serialization;
using CommonsLib;
using InterfacesLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using System.Windows.Forms;
using LCDConfiguratorPlugin.Properties;
using System.ComponentModel;

namespace LCDConfiguratorPlugin
{
	class ReportGeneratorProxy : IPluginView
	{
		/// <summary>
		/// Read only by the type-code checks and UserRerangeEnabled; a null device makes those
		/// throw inside ExportSection, where the exception is caught.
		/// </summary>
		public BrasatraDeviceWithLCD device;
		/// <summary>
		/// Each value field holds the latest value passed to its setter; until then strings stay
		/// null, contrast stays 0 and displayUnits false.
		/// </summary>
		string lCD1DisplayVar;
		string lCD2DisplayVar;
		string inversionMode;
		string rotationMode;
		string testLcdMode;
		string LcdBiasRatioMode;
		string localControl;
		string meterConfiguration;
		string meterDisplayDecimalPoint;
		string userUnit;
		string rearrangeShift;
		string rearrangeAmpl;
		bool displayUnits;
		string lblLocalOperation;
		string lblMeterInformationConf;
		string lblLCD1DisplayVar;
		string lblDisplayUnit;
		string lblLCD2DisplayVar;
		string lblMeterDisplayDecimalPoint;
		string lblInversionMode;
		string lblRotationMode;
		string lblTestLCDMode;
		string lblLCDBiasRatioMode;
		string lblUserUnit;
		string lblReaarangeShift;
		string lblRearrangeAmpl;
		int contrast;
		public string lblContrast;

		public ReportGeneratorProxy(BrasatraDeviceWithLCD device)
		{
			this.device = device;
		}

		public ReportSection ExportSection()
		{
			// Entries are added in report order; if an exception occurs, the list keeps what was
			// added before it, so a partial section is still returned.
			List<ReportElement> sectionElements = new List<ReportElement>();

			try
			{
				// For enum-backed settings the stored text is the shown value, and
				// ConvertersLib.Enum.Parse with the plugin's resource manager supplies the
				// matching enum value for the element.
				sectionElements.Add(new ReportElement(lblLocalOperation, "LCDControlMode", localControl, ConvertersLib.Enum.Parse(typeof(LcdLocalControl), localControl, Resources.ResourceManager)));
				sectionElements.Add(new ReportElement(lblMeterInformationConf, "LCDMeterConfiguration", meterConfiguration, ConvertersLib.Enum.Parse(typeof(LcdMeterConfiguration), meterConfiguration, Resources.ResourceManager)));
				sectionElements.Add(new ReportElement(lblLCD1DisplayVar, "lCD1DisplayVar", lCD1DisplayVar, lCD1DisplayVar));           

				// The second display variable is left out for type codes 126 and 124, so those
				// reports carry a single display-variable entry.
				if (!IsMpc2Device && !IsMpc4Device)
					sectionElements.Add(new ReportElement(lblLCD2DisplayVar, "lCD2DisplayVar", lCD2DisplayVar, lCD2DisplayVar));

				// Shift, amplitude and user unit appear only when the display-variable byte passes
				// the device-specific bit test in UserRerangeEnabled.
				if (UserRerangeEnabled)
				{
					sectionElements.Add(new ReportElement(lblReaarangeShift, "RearrangeShift", rearrangeShift));
					sectionElements.Add(new ReportElement(lblRearrangeAmpl, "RearrangeAmpl", rearrangeAmpl));
					sectionElements.Add(new ReportElement(lblUserUnit, "UserUnit", userUnit));
				}

				// The unit flag is shown as the localized True or False text, while the raw bool
				// is kept as the element value.
				sectionElements.Add(new ReportElement(lblDisplayUnit, "lblDisplayUnit", displayUnits ? Resources.True : Resources.False, displayUnits));
				sectionElements.Add(new ReportElement(lblMeterDisplayDecimalPoint, "LCDMeterDisplayDecimalPoint", meterDisplayDecimalPoint, ConvertersLib.Enum.Parse(typeof(LcdMeterDisplayDecimalPoint), meterDisplayDecimalPoint, Resources.ResourceManager)));

				// Inversion, rotation, test, bias ratio and contrast entries are reported only for
				// type code 126.
				if (IsMpc2Device)
				{
					sectionElements.Add(new ReportElement(lblInversionMode, "LCDInversionMode", inversionMode));
					sectionElements.Add(new ReportElement(lblRotationMode, "LCDRotationMode", rotationMode));
					sectionElements.Add(new ReportElement(lblTestLCDMode, "LCDTestLCDMode", testLcdMode));
					sectionElements.Add(new ReportElement(lblLCDBiasRatioMode, "LCDBiasRatioMode", LcdBiasRatioMode));
					sectionElements.Add(new ReportElement(lblContrast, "Contrast", contrast));
				}
			}
			catch (Exception)
			{
				// Any failure above, for example a null device, shows a warning box instead of
				// propagating, and the section built so far is returned below.
				CommonsLib.MessageGenerator.DisplayMessage(Resources.ConfigFailed + Resources.TabLabel, Resources.ConfigFailedLabel, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}
			// The section title is the localized tab label, and the identifier string is fixed.
			return new ReportSection(Resources.TabLabel, "LCD", sectionElements);
		}

		private bool UserRerangeEnabled
		{
			get
			{
				// Both branches test the raw display-variable byte: type codes 126 and 124 need
				// both low bits (mask 0x03), other devices need bit 0x04. For example, 0x03 yields
				// true on the first branch but false on the second, and 0x05 yields false on the
				// first and true on the second.
				if (IsMpc2Device || IsMpc4Device)
					return (((byte)device.LCDMeterDisplayVariable & 0x03) == 0x03);
				else
					return (((byte)device.LCDMeterDisplayVariable & 0x04) == 0x04);
			}
		}

		private bool IsMpc2Device
		{
			// The cast requires the device to implement IHartUniversalDevice; otherwise it throws,
			// and ExportSection catches the exception.
			get { return ((IHartUniversalDevice)device).ManufacturerDeviceTypeCode == 126; }
		}

		private bool IsMpc4Device
		{
			get { return ((IHartUniversalDevice)device).ManufacturerDeviceTypeCode == 124; }
		}

		#region IPluginView Members

		#region not used methods
		/// <summary>
		/// These public members are reached only through a ReportGeneratorProxy reference; where
		/// IPluginView has an explicit member of the same name, interface calls go there instead.
		/// They store into the same fields, except that MeterDisplayMode writes inversionMode.
		/// </summary>
		public event CancelEventHandler RearrangeShiftValidating;
		public event CancelEventHandler RearrangeAmplValidating;
		public string LCD1DisplayVar { set { lCD1DisplayVar = value; } }
		public string LCD2DisplayVar { set { lCD2DisplayVar = value; } }
		public string MeterDisplayMode { set { inversionMode = value; } }
		public string MeterConfiguration { set { meterConfiguration = value; } }
		public string MeterDisplayDecimalPoint { set { meterDisplayDecimalPoint = value; } }
		public string UserUnit { set { userUnit = value; } }
		public string RearrangeShift { set { rearrangeShift = value; } }
		public string RearrangeAmpl { set { rearrangeAmpl = value; } }
		public bool DisplayUnits { set { displayUnits = value; } }
		/// <summary>
		/// Change and invalid flags have empty setters, because the report shows values, not edit
		/// state.
		/// </summary>
		public bool MeterDisplayModeChanged { set { } }
		public bool LocalControlChanged { set { } }
		public bool MeterConfigurationChanged { set { } }
		public bool MeterDisplayDecimalPointChanged { set { } }
		public bool UserUnitChanged { set { } }
		public bool RearrangeShiftChanged { set { } }
		public bool RearrangeAmplChanged { set { } }
		public bool Lcd1DisplayVariableChanged { set { } }
		public bool Lcd2DisplayVariableChanged { set { } }
		public bool DisplayUnitsChanged { set { } }
		public bool Lcd1DisplayVariableInvalid { set { } }
		public bool Lcd2DisplayVariableInvalid { set { } }
		public bool MeterDisplayModeInvalid { set { } }
		public bool LocalControlInvalid { set { } }
		public bool MeterConfigurationInvalid { set { } }
		public bool MeterDisplayDecimalPointInvalid { set { } }
		public bool UserUnitInvalid { set { } }
		public bool RearrangeShiftInvalid { set { } }
		public bool RearrangeAmplInvalid { set { } }
		public bool DisplayUnitsInvalid { set { } }
		/// <summary>
		/// Declared but never raised here, and subscriptions made through the interface go to the
		/// explicit no-op accessors further down.
		/// </summary>
		public event EventHandler<CommonControls.ObjectEventArgs> MeterDisplayModeChange;
		public event EventHandler<CommonControls.ObjectEventArgs> LocalControlChange;
		public event EventHandler<CommonControls.ObjectEventArgs> MeterConfigurationChange;
		public event EventHandler<CommonControls.ObjectEventArgs> MeterDisplayDecimalPointChange;
		public event EventHandler<CommonControls.ObjectEventArgs> Lcd1DisplayVariableChange;
		public event EventHandler<CommonControls.ObjectEventArgs> Lcd2DisplayVariableChange;
		public event EventHandler<CommonControls.TextEventArgs> UserUnitChange;
		public event EventHandler<CommonControls.TextEventArgs> RearrangeShiftChange;
		public event EventHandler<CommonControls.TextEventArgs> RearrangeAmplChange;
		public event EventHandler<CommonControls.ObjectEventArgs> DisplayUnitsChange;
		public bool GroupBoxUserUnitRearrangeEnabled { set { } }
		#endregion

		/// <summary>
		/// Captions stored here become element titles in ExportSection; an unset caption stays
		/// null.
		/// </summary>
		public string LblLocalOperation { set { lblLocalOperation = value; } }
		public string LblMeterInformationConf { set { lblMeterInformationConf = value; } }
		public string LblLCD1DisplayVar { set { lblLCD1DisplayVar = value; } }
		public string LblDisplayUnit { set { lblDisplayUnit = value; } }
		public string LblLCD2DisplayVar { set { lblLCD2DisplayVar = value; } }
		public string LblMeterDisplayDecimalPoint { set { lblMeterDisplayDecimalPoint = value; } }
		public string LblInversionMode { set { lblInversionMode = value; } }
		public string LblUserUnit { set { lblUserUnit = value; } }
		public string LblReaarangeShift { set { lblReaarangeShift = value; } }
		public string LblRearrangeAmpl { set { lblRearrangeAmpl = value; } }
		/// <summary>
		/// The stored contrast feeds the Contrast element, which ExportSection adds only for type
		/// code 126 and reports as a raw integer.
		/// </summary>
		public int Contrast { set { contrast = value; } }
		public event EventHandler<CommonControls.ChangeContrastEventArg> ContrastChange;
		public bool ContrastInvalid { set { } }
		public bool ContrastChanged { set { } }
		public event EventHandler WriteParametersClick;
		public string LblContrast { set { lblContrast = value; } }

		#region Methods used by interface IPluginView

		/// <summary>
		/// Kept only to satisfy the interface; ExportSection picks entries reserved for type code
		/// 126 from the device type code, not from this flag.
		/// </summary>
		public bool Mpc2FunctionsEnabled { get; set; }			
		public event EventHandler OnReadBtnClicked;
		public event EventHandler OnWriteBtnClicked;
		public bool BtnWriteEnabled{set{}}
		public bool BtnReadEnabled{set{}}
		#endregion
		#region unused methods

		/// <summary>
		/// The explicit event accessors discard subscribers, so nothing registered through the
		/// interface is ever stored or called.
		/// </summary>
		event CancelEventHandler IPluginView.RearrangeShiftValidating {add { }remove { }}
		event CancelEventHandler IPluginView.RearrangeAmplValidating {add { }remove { }}
		string IPluginView.LCD1DisplayVar {set { lCD1DisplayVar = value; }}
		string IPluginView.LCD2DisplayVar {set { lCD2DisplayVar = value; }}
		/// <summary>
		/// Through the interface, the inversion, rotation, test and bias ratio texts each get their
		/// own field, all reported only for type code 126.
		/// </summary>
		string IPluginView.InversionMode {set { inversionMode = value; }}
		string IPluginView.RotationMode {set { rotationMode = value; }}
		string IPluginView.TestLCDMode {set { testLcdMode = value; }}
		string IPluginView.LcdBiasRatioMode {set { LcdBiasRatioMode = value; }}
		string IPluginView.LocalControl {set { localControl = value; }}
		string IPluginView.MeterConfiguration {set { meterConfiguration = value; }}
		string IPluginView.MeterDisplayDecimalPoint {set { meterDisplayDecimalPoint = value; }}
		string IPluginView.UserUnit {set { userUnit = value; }}
		string IPluginView.RearrangeShift {set { rearrangeShift = value; }}
		string IPluginView.RearrangeAmpl {set { rearrangeAmpl = value; }}
		bool IPluginView.DisplayUnits {set { displayUnits = value; }}
		/// <summary>
		/// Flag setters reached through the interface are empty, for the same reason as their
		/// public counterparts.
		/// </summary>
		bool IPluginView.InversionModeChanged {set { }}
		bool IPluginView.LocalControlChanged {set { }}
		bool IPluginView.MeterConfigurationChanged {set { }}
		bool IPluginView.MeterDisplayDecimalPointChanged {set { }}
		bool IPluginView.UserUnitChanged {set { }}
		bool IPluginView.RearrangeShiftChanged {set { }}
		bool IPluginView.RearrangeAmplChanged {set { }}
		bool IPluginView.Lcd1DisplayVariableChanged {set { }}
		bool IPluginView.Lcd2DisplayVariableChanged {set { }}
		bool IPluginView.DisplayUnitsChanged {set { }}
		bool IPluginView.Lcd1DisplayVariableInvalid {set { }}
		bool IPluginView.Lcd2DisplayVariableInvalid {set { }}
		bool IPluginView.LocalControlInvalid {set { }}
		bool IPluginView.MeterConfigurationInvalid {set { }}
		bool IPluginView.MeterDisplayDecimalPointInvalid {set { }}
		bool IPluginView.UserUnitInvalid {set { }}
		bool IPluginView.RearrangeShiftInvalid {set { }}
		bool IPluginView.RearrangeAmplInvalid {set { }}
		bool IPluginView.DisplayUnitsInvalid {set { }}
		/// <summary>
		/// Through the interface, lblRotationMode, lblTestLCDMode and lblLCDBiasRatioMode can only
		/// be filled here, since they have no public setter.
		/// </summary>
		string IPluginView.LblLocalOperation {set { lblLocalOperation = value; }}
		string IPluginView.LblMeterInformationConf {set { lblMeterInformationConf = value; }}
		string IPluginView.LblLCD1DisplayVar {set { lblLCD1DisplayVar = value; }}
		string IPluginView.LblDisplayUnit {set { lblDisplayUnit = value; }}
		string IPluginView.LblLCD2DisplayVar {set { lblLCD2DisplayVar = value; }}
		string IPluginView.LblMeterDisplayDecimalPoint {set { lblMeterDisplayDecimalPoint = value; }}
		string IPluginView.LblInversionMode {set { lblInversionMode = value; }}
		string IPluginView.LblRotationMode {set { lblRotationMode = value; }}
		string IPluginView.LblTestLCDMode {set { lblTestLCDMode = value; }}
		string IPluginView.LblLCDBiasRatio {set { lblLCDBiasRatioMode = value; }}
		string IPluginView.LblUserUnit {set { lblUserUnit = value; }}
		string IPluginView.LblReaarangeShift {set { lblReaarangeShift = value; }}
		string IPluginView.LblRearrangeAmpl {set { lblRearrangeAmpl = value; }}
		string IPluginView.LblContrast {set { lblContrast = value; }}
		/// <summary>
		/// Writes the same contrast field as the public setter, so whichever runs last wins.
		/// </summary>
		int IPluginView.Contrast {set { contrast = value; }}
		event EventHandler<CommonControls.ChangeContrastEventArg> IPluginView.ContrastChange {add { }remove { }}
		bool IPluginView.ContrastInvalid {set { }}
		bool IPluginView.ContrastChanged {set { }}
		bool IPluginView.MeterDisplayModeEnabled {set { }}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.MeterDisplayModeChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.LocalControlChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.MeterConfigurationChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.MeterDisplayDecimalPointChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.Lcd1DisplayVariableChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.Lcd2DisplayVariableChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.TextEventArgs> IPluginView.UserUnitChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.TextEventArgs> IPluginView.RearrangeShiftChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.TextEventArgs> IPluginView.RearrangeAmplChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.DisplayUnitsChange
		{
			add { }
			remove { }
		}
		event EventHandler IPluginView.OnReadBtnClicked {add { }remove { }}
		event EventHandler IPluginView.OnWriteBtnClicked {add { }remove { }}
		bool IPluginView.BtnWriteEnabled {set { }}
		bool IPluginView.BtnReadEnabled {set { }}
		bool IPluginView.GroupBoxUserUnitRearrangeEnabled {set { }}
		/// <summary>
		/// Data sets list the choices for a selector control; a report prints only the chosen text,
		/// so they are discarded.
		/// </summary>
		string [] IPluginView.LCD1DataSet { set { } }
		string [] IPluginView.LCD2DataSet { set { } }
		string [] IPluginView.MeterDisplayDecimalPointValDataSet { set { } }
		string[] IPluginView.LocalOperationDataSet { set { } }
		string[] IPluginView.MeterInfConfigDataSet { set { } }
		string [] IPluginView.InversionDataSet { set { } }
		/// <summary>
		/// These public events share names with interface events, but interface subscribers reach
		/// the empty explicit accessors below instead.
		/// </summary>
		public event EventHandler<CommonControls.ObjectEventArgs> RotationModeChange;
		public event EventHandler<CommonControls.ObjectEventArgs> TestLCDModeChange;
		public event EventHandler<CommonControls.ObjectEventArgs> LcdBiasRatioModeChange;
		string [] IPluginView.RotationDataSet { set { } }
		string [] IPluginView.TestLCDDataSet { set { } }
		string [] IPluginView.LcdBiasRatioDataSet { set { } }
		bool IPluginView.RotationModeChanged {set { }}
		bool IPluginView.TestLCDModeChanged {set { }}
		bool IPluginView.LCDBiasRatioModeChanged {set { }}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.RotationModeChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.TestLCDModeChange
		{
			add { }
			remove { }
		}
		event EventHandler<CommonControls.ObjectEventArgs> IPluginView.LcdBiasRatioModeChange
		{
			add { }
			remove { }
		}
		/// <summary>
		/// Enable flags only affect visual controls and have no effect on the report.
		/// </summary>
		public bool ContrastEnabled {set { }}

		public bool LCD2Enabled { set { } }

		public bool DisplayUnitEnabled { set { } }

		#endregion

		#endregion

	}
}
