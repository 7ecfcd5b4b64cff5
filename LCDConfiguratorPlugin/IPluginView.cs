/*
 * Declared without an access modifier, so it is internal, and only the LCD configurator assembly
 * can implement or use it. Settings come in as strings, except Contrast, which is an int, and
 * DisplayUnits, which is a bool; each choice list is filled through a DataSet array. Edits come
 * back typed by control kind: ObjectEventArgs for selections, TextEventArgs for typed fields and
 * ChangeContrastEventArg for contrast.
 */
using System;
using System.ComponentModel;
using CommonControls;

namespace LCDConfiguratorPlugin
{
	/// <summary>
	/// The LCD settings screen as the presenter sees it: values, labels, choice lists and the
	/// changed/invalid marks are pushed in; user edits come back through the events.
	/// </summary>
	interface IPluginView
	{
		string LCD1DisplayVar { set; }
		string LCD2DisplayVar { set; }
		string InversionMode { set; }
		string RotationMode { set; }
		string TestLCDMode { set; }
		string LcdBiasRatioMode { set; }
		string LocalControl { set; }
		string MeterConfiguration { set; }
		string MeterDisplayDecimalPoint { set; }
		string UserUnit { set; }
		string RearrangeShift { set; }
		string RearrangeAmpl { set; }
		bool DisplayUnits { set; }
		int Contrast { set; }

		/// <summary>
		/// Every setting has a Changed mark, but inversion, rotation, test and bias ratio have no
		/// Invalid mark, so only the remaining ten settings can be flagged invalid.
		/// </summary>
		bool InversionModeChanged { set; }
		bool RotationModeChanged { set; }
		bool TestLCDModeChanged { set; }
		bool LCDBiasRatioModeChanged { set; }
		bool LocalControlChanged { set; }
		bool MeterConfigurationChanged { set; }
		bool MeterDisplayDecimalPointChanged { set; }
		bool UserUnitChanged { set; }
		bool RearrangeShiftChanged { set; }
		bool RearrangeAmplChanged { set; }
		bool Lcd1DisplayVariableChanged { set; }
		bool Lcd2DisplayVariableChanged { set; }
		bool DisplayUnitsChanged { set; }
		bool ContrastChanged { set; }

		bool Lcd1DisplayVariableInvalid { set; }
		bool Lcd2DisplayVariableInvalid { set; }
		bool LocalControlInvalid { set; }
		bool MeterConfigurationInvalid { set; }
		bool MeterDisplayDecimalPointInvalid { set; }
		bool UserUnitInvalid { set; }
		bool RearrangeShiftInvalid { set; }
		bool RearrangeAmplInvalid { set; }
		bool DisplayUnitsInvalid { set; }
		bool ContrastInvalid { set; }

		string LblLocalOperation { set; }
		string LblMeterInformationConf { set; }
		string LblLCD1DisplayVar { set; }
		string LblDisplayUnit { set; }
		string LblLCD2DisplayVar { set; }
		string LblMeterDisplayDecimalPoint { set; }
		string LblInversionMode { set; }
		string LblRotationMode { set; }
		string LblTestLCDMode { set; }
		string LblLCDBiasRatio { set; }
		string LblUserUnit { set; }
		string LblReaarangeShift { set; }
		string LblRearrangeAmpl { set; }
		string LblContrast { set; }

		/// <summary>
		/// Choice lists for the selection controls; user unit, the rearrange values, display units
		/// and contrast have no list here.
		/// </summary>
		string[] LCD1DataSet { set; }
		string[] LCD2DataSet { set; }
		string[] MeterDisplayDecimalPointValDataSet { set; }
		string[] LocalOperationDataSet { set; }
		string[] MeterInfConfigDataSet { set; }
		string[] InversionDataSet { set; }
		string[] RotationDataSet { set; }
		string[] TestLCDDataSet { set; }
		string[] LcdBiasRatioDataSet { set; }

		/// <summary>
		/// Enable flags switch whole controls or groups on and off, separately from the Invalid
		/// marks.
		/// </summary>
		bool MeterDisplayModeEnabled { set; }
		bool ContrastEnabled { set; }
		bool LCD2Enabled { set; }
		bool DisplayUnitEnabled { set; }
		bool GroupBoxUserUnitRearrangeEnabled { set; }
		bool BtnWriteEnabled { set; }
		bool BtnReadEnabled { set; }

		event EventHandler<ObjectEventArgs> MeterDisplayModeChange;
		event EventHandler<ObjectEventArgs> RotationModeChange;
		event EventHandler<ObjectEventArgs> TestLCDModeChange;
		event EventHandler<ObjectEventArgs> LcdBiasRatioModeChange;
		event EventHandler<ObjectEventArgs> LocalControlChange;
		event EventHandler<ObjectEventArgs> MeterConfigurationChange;
		event EventHandler<ObjectEventArgs> MeterDisplayDecimalPointChange;
		event EventHandler<ObjectEventArgs> Lcd1DisplayVariableChange;
		event EventHandler<ObjectEventArgs> Lcd2DisplayVariableChange;
		event EventHandler<ObjectEventArgs> DisplayUnitsChange;
		event EventHandler<TextEventArgs> UserUnitChange;
		event EventHandler<TextEventArgs> RearrangeShiftChange;
		event EventHandler<TextEventArgs> RearrangeAmplChange;
		event EventHandler<ChangeContrastEventArg> ContrastChange;
		/// <summary>
		/// Standard CancelEventHandler: a handler sets Cancel on the CancelEventArgs to refuse the
		/// text typed into the rearrange shift or amplitude field.
		/// </summary>
		event CancelEventHandler RearrangeShiftValidating;
		event CancelEventHandler RearrangeAmplValidating;
		/// <summary>
		/// Button presses carry no data; the presenter reads nothing back from this view, since
		/// every value member here is set-only.
		/// </summary>
		event EventHandler OnReadBtnClicked;
		event EventHandler OnWriteBtnClicked;
	}
}
