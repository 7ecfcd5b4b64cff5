/*
 * Declares the visitor hook for DevicePlugin and the contract between the presenter and the device
 * information view. The view is mostly write-only: the presenter pushes values, unit texts,
 * caption texts, list data sets, and changed or invalid flags into it. The view reports edits and
 * Read or Write clicks back through events. Only the start point visibility and start point text
 * can be read back from it.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using CommandRequest;
using CommonControls;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using HartCommonPracticeDevicePlugin.Resources;

namespace HartCommonPracticeDevicePlugin
{
    /// <summary>
    /// Lets a visitor reach a DevicePlugin through a typed Visit overload added on top of the base
    /// PluginVisitor.
    /// </summary>
    public interface ICommonPracticeDevicePluginVisitor : PluginVisitor
    {
        void Visit(DevicePlugin plugin);
    }

	internal interface IPluginView
	{
        /// <summary>
        /// Edit events hand over raw text or the selected object, not parsed values, so the handler
        /// has to parse and check them.
        /// </summary>
        event EventHandler<TextEventArgs> DampingValueChange;

        event EventHandler<ObjectEventArgs> TransferFunctionChange;

        event EventHandler<ObjectEventArgs> PVUnitsCodeChange;

        string DampingValue
        {
            set;
        }

        string LowerSensorLimit
        {
            set;
        }

        string UpperSensorLimit
        {
            set;
        }

        string MinimumSpan
        {
            set;
        }

        string UpperRangeValue
        {
            set;
        }

        string LowerRangeValue
        {
            set;
        }

        string UpperSensorLimitUnit
        {
            set;
        }

        string LowerSensorLimitUnit
        {
            set;
        }

        string MinimumSpanUnit
        {
            set;
        }

        string UpperRangeValueUnit
        {
            set;
        }

        string LowerRangeValueUnit
        {
            set;
        }

        TransferFunctionCodes TransferFunction
        {
            set;
        }

        TransferFuncionStruct[] TransferFunctionDataSet
        {
            set;
        }

        UnitsCodes PVUnits
        {
            set;
        }

        UnitStruct[] PVUnitsDataSet
        {
            set;
        }

        /// <summary>
        /// Each editable field has a Changed and an Invalid flag pair. SubscribeManager clears both
        /// flags for damping, transfer function and both range values after it loads values read
        /// from the device.
        /// </summary>
        bool DampingValueChanged
        {
            set;
        }

        bool DampingValueInvalid
        {
            set;
        }

        bool TransferFunctionChanged
        {
            set;
        }

        bool TransferFunctionInvalid
        {
            set;
        }

        bool PVUnitsCodeChanged
        {
            set;
        }

        bool PVUnitsCodeInvalid
        {
            set;
        }

        bool UpperRangeValueChanged
        {
            set;
        }

        bool UpperRangeValueInvalid
        {
            set;
        }

        bool LowerRangeValueChanged
        {
            set;
        }

        bool LowerRangeValueInvalid
        {
            set;
        }

        bool ControlEnabled
        {
            set;
        }

        event EventHandler <TextEventArgs> UpperRangeValueChange;

        event EventHandler <TextEventArgs> LowerRangeValueChange;

        /// <summary>
        /// SubscribeManager attaches the same publish handler to both click events.
        /// </summary>
        event EventHandler OnReadBtnClicked;

        event EventHandler OnWriteBtnClicked;

        /// <summary>
        /// The Lbl properties set caption texts, separate from the value and unit texts above.
        /// </summary>
        string LblDampingValue
        {
            set;
        }

        string LblLowerSensorLimit
        {
            set;
        }

        string LblUpperSensorLimit
        {
            set;
        }

        string LblUpperRangeValue
        {
            set;
        }

        string LblLowerRangeValue
        {
            set;
        }

        string LblTransferFunction
        {
            set;
        }

        string LblMinimumSpan
        {
            set;
        }

        string LblUnit
        {
            set;
        }

        bool BtnWriteEnabled
        {
            set;
        }

        bool BtnReadEnabled
        {
            set;
        }

        /// <summary>
        /// This property is readable as well as writable. SubscribeManager shows the start point
        /// only when the transfer function is square root.
        /// </summary>
        bool StartPointRadVisibled
        {
            get;
            set;
        }

        string StartPointRad
        {
            get;
            set;
        }

        bool StartPointRadInvalid
        {
            set;
        }

        bool StartPointRadIsChanged
        {
            set;
        }

        string LblStartPointRad
        {
            set;
        }

		event EventHandler<TextEventArgs> StartPointRadChanged;
	}
}
