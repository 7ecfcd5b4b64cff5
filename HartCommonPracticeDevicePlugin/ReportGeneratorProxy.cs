/*
 * Implements IPluginView with no controls behind it and turns the configuration it is given into a
 * report section. Setters for labels, values, units and data sets store their argument in a
 * private field. Button tags, enable switches and validation flags accept a value and drop it, and
 * the tag getters return null. The interface's events are declared but never raised inside this
 * class. ExportSection reads the stored state, so whatever drives the view must set labels and
 * values before calling it; anything left unset reaches the report as null or as the enum default.
 */
using System;
using System.Collections.Generic;
using CommonControls;
using CommonsLib;
using HartCommonPracticeDevicePlugin.Resources;
using Resource = HartCommonPracticeDevicePlugin.Resources.Resource;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using ConvertersLib;


namespace HartCommonPracticeDevicePlugin
{
    public class ReportGeneratorProxy : IPluginView
    {
        public IHartUniversalDevice device;
        private string dampingValue;
        public IFormattable DeviceStatus { get; private set; }

        private string lblDampingValue;
        private string lblLowerRangeValue;
        private string lblLowerSensorLimit;
        private string lblMinimumSpan;
        private string lblTransferFunction;
        private string lblUnit;

        private string lblUpperRangeValue;
        private string lblUpperSensorLimit;
        private string lowerRangeValue;
        private string lowerRangeValueUnit;

        private string lowerSensorLimit;
        private string lowerSensorLimitUnit;
        private string minimumSpan;
        private string minimumSpanUnit;
        private UnitsCodes pVUnits;
        private UnitStruct[] pVUnitsDataSet;
        private TransferFunctionCodes transferFunction;
        private TransferFuncionStruct[] transferFunctionDataSet;
        private string upperRangeValue;
        private string upperRangeValueUnit;
        private string upperSensorLimit;
        private string upperSensorLimitUnit;

        /// <summary>
        /// These private setters write the same fields as the explicit
        /// IPluginView.TransferFunctionDataSet and PVUnitsDataSet implementations further down.
        /// </summary>
        private TransferFuncionStruct[] TransferFunctionDataSet { set { transferFunctionDataSet = value; } }
        private UnitStruct[] PVUnitsDataSet { set { pVUnitsDataSet = value; } }

        #region IPluginComCommon2 Members

        #region Events
        public event EventHandler<TextEventArgs> DampingValueChange;

        public event EventHandler<ObjectEventArgs> PVUnitsCodeChange;

        public event EventHandler<ObjectEventArgs> TransferFunctionChange;

        public event EventHandler<TextEventArgs> UpperRangeValueChange;
        public event EventHandler<TextEventArgs> LowerRangeValueChange;

        /// <summary>
        /// The getter always returns null and the setter discards its value; every Btn*Tag property
        /// in this region behaves the same way.
        /// </summary>
        public object BtnSetRangeWithAssignedValuesTag
        {
            get { return null; }
            set {  }
        }

        public object BtnSetFixedCurrentWizardTag
        {
            get { return null; }
            set { }
        }
        public object BtnResetTag
        {
            get { return null; }
            set { }
        }
        public object BtnConfigurationChangedFlagResetTag
        {
            get {return null;}
            set{}
        }

        public object BtnTrimDacWizardTag
        {
            get {return null;}
            set {}
        }
        public object BtnSetPVZeroTag
        {
            get { return null; }
            set { }
        }

        #endregion

        #region Importer exporter
        /// <summary>
        /// Write-only setters: values arrive as already formatted strings and are copied unchanged
        /// into the report rows.
        /// </summary>
        public string DampingValue
        {
            set
            {
                dampingValue = value;
            }
        }

        public string LowerSensorLimit
        {
            set
            {
                lowerSensorLimit = value;
            }
        }

        public string UpperSensorLimit
        {
            set
            {
                upperSensorLimit = value;
            }
        }

        public string MinimumSpan
        {
            set
            {
                minimumSpan = value;
            }
        }

        public string UpperRangeValue
        {
            set
            {
                upperRangeValue = value;
            }
        }

        public string LowerRangeValue
        {
            set
            {
                lowerRangeValue = value;
            }
        }

        public string UpperSensorLimitUnit
        {
            set
            {
                upperSensorLimitUnit = value;
            }
        }

        public string LowerSensorLimitUnit
        {
            set
            {
                lowerSensorLimitUnit = value;
            }
        }

        public string MinimumSpanUnit
        {
            set
            {
                minimumSpanUnit = value;
            }
        }

        public string UpperRangeValueUnit
        {
            set
            {
                upperRangeValueUnit = value;
            }
        }

        public string LowerRangeValueUnit
        {
            set
            {
                lowerRangeValueUnit = value;
            }
        }

        public TransferFunctionCodes TransferFunction
        {
            set
            {
                transferFunction = value;
            }
        }

        public UnitsCodes PVUnits
        {
            set
            {
                pVUnits = value;
            }
        }
        #endregion

        #region Validating messages

        /// <summary>
        /// There is nothing to show validation feedback on, so each of these setters ignores its
        /// argument.
        /// </summary>
        public bool DampingValueChanged
        {
            set
            {
            }
        }

        public bool DampingValueInvalid
        {
            set
            {
            }
        }

        public bool TransferFunctionChanged
        {
            set
            {
            }
        }

        public bool TransferFunctionInvalid
        {
            set
            {
            }
        }

        public bool PVUnitsCodeChanged
        {
            set
            {
            }
        }

        public bool PVUnitsCodeInvalid
        {
            set
            {
            }
        }

        public bool UpperRangeValueChanged
        {
            set
            {
            }
        }

        public bool UpperRangeValueInvalid
        {
            set
            {
            }
        }

        public bool LowerRangeValueChanged
        {
            set
            {
            }
        }

        public bool LowerRangeValueInvalid
        {
            set
            {
            }
        }

         #endregion

        public bool ControlEnabled { set { } }

        /// <summary>
        /// The label texts stored here become the captions of the report rows in ExportSection.
        /// </summary>
        public string LblDampingValue { set { lblDampingValue = value; } }

        public string LblLowerSensorLimit { set { lblLowerSensorLimit = value; } }

        public string LblUpperSensorLimit { set { lblUpperSensorLimit = value; } }

        public string LblUpperRangeValue { set { lblUpperRangeValue = value; } }

        public string LblLowerRangeValue { set { lblLowerRangeValue = value; } }

        public string LblTransferFunction { set { lblTransferFunction = value; } }

        public string LblUnit { set { lblUnit = value; } }

        public string LblMinimumSpan { set { lblMinimumSpan = value; } }

        /// <summary>
        /// Explicit interface implementations: code holding this object as IPluginView reaches
        /// these and not the private properties above.
        /// </summary>
        TransferFuncionStruct[] IPluginView.TransferFunctionDataSet { set { transferFunctionDataSet = value; } }

        UnitStruct[] IPluginView.PVUnitsDataSet { set { pVUnitsDataSet = value; } }

        public event EventHandler OnReadBtnClicked;
        public event EventHandler OnWriteBtnClicked;

        /// <summary>
        /// Both button-enable setters ignore their value, so read and write availability has no
        /// state here.
        /// </summary>
        public bool BtnWriteEnabled { set {} }

        public bool BtnReadEnabled { set {} }
        public event EventHandler SetFixedCurrentWizardClicked;
        public event EventHandler TrimDacWizardClicked;
        #endregion

        #region IPluginComCommon3 Members
        private bool _startPointRadVisibled;
        /// <summary>
        /// Unlike the other view flags, this one is stored, because ExportSection uses it to decide
        /// whether the start point row is added.
        /// </summary>
        public bool StartPointRadVisibled
        {
            get { return _startPointRadVisibled; }
            set { _startPointRadVisibled = value; }
        }
        private readonly bool _startPointRadIsChanged;
        private string _startPointRad;
        private readonly bool _startPointRadInvalid;
        /// <summary>
        /// Unlike the other values, this one has a getter, so the stored text can be read back.
        /// </summary>
        public string StartPointRad
        {
            get { return _startPointRad; }
            set { _startPointRad = value; }
        }
        public event EventHandler<TextEventArgs> StartPointRadChanged;
        /// <summary>
        /// No-op setters, like the validation flags above.
        /// </summary>
        public bool StartPointRadInvalid { set { } }
        public bool StartPointRadIsChanged{set { }}
        private string lblStartPointRad;
        public string LblStartPointRad
        {
            set { lblStartPointRad = value; }
        }
        #endregion

        #region IPluginComCommon6 Members

        /// <summary>
        /// Builds the rows in a fixed order: PV units, transfer function, upper and lower range
        /// values, damping, lower and upper sensor limits, then start point when it is visible.
        /// Each ReportElement gets a caption, a control name string, display text and a value; for
        /// the text rows the same string serves as both display text and value.
        /// </summary>
        public ReportSection ExportSection()
        {
            List<ReportElement> reportElem = new List<ReportElement>();

            try
            {
                // The PV unit's display text comes from GetDescription() with no resource manager,
                // while the transfer function's uses FunctionDescription.ResourceManager; both
                // rows carry the raw enum as their value.
                reportElem.Add(new ReportElement(lblUnit, "cmbPVUnits", pVUnits.GetDescription(), pVUnits));
                reportElem.Add(new ReportElement(lblTransferFunction, "cmbTransferFunction", transferFunction.GetDescription(FunctionDescription.ResourceManager), transferFunction));
                reportElem.Add(new ReportElement(lblUpperRangeValue, "txtUpperRangeValue", upperRangeValue, upperRangeValue));
                reportElem.Add(new ReportElement(lblLowerRangeValue, "txtLowerRangeValue", lowerRangeValue, lowerRangeValue));
                reportElem.Add(new ReportElement(lblDampingValue, "txtDampingValue", dampingValue, dampingValue));
                reportElem.Add(new ReportElement(lblLowerSensorLimit, "txtLowerSensorLimit", lowerSensorLimit, lowerSensorLimit));
                reportElem.Add(new ReportElement(lblUpperSensorLimit, "txtUpperSensorLimit", upperSensorLimit, upperSensorLimit));
                // When the start point is hidden, its row is left out entirely rather than added
                // empty.
                if (_startPointRadVisibled)
                {
                    reportElem.Add(new ReportElement(lblStartPointRad, "lblStartPointRad", _startPointRad, _startPointRad));
                }
            }
            catch (Exception)
            {
                // A failure while adding rows shows a warning, but the rows already added stay in
                // the list and a section is still returned, so the report can be partial.
                MessageGenerator.DisplayMessage(Resource.ConfigFailed + Resource.PluginLabel,
                                                Resource.ConfigFailedLabel,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                System.Windows.Forms.MessageBoxIcon.Warning);
            }
            // The section is titled with the plugin label resource and keyed with the fixed string
            // Common-Practice.
            return new ReportSection(Resource.PluginLabel, "Common-Practice", reportElem);
        }

        #endregion

        #region IPluginComCommon8 Members

        public event EventHandler SetRangeWithAssignedValuesClicked;

        public event EventHandler ResetClicked;

        public event EventHandler ConfigurationChangedFlagResetClicked;

        public event EventHandler SetPVZeroClicked;

        #endregion
    }
}
