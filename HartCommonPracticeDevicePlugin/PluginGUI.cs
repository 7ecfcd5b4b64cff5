/*
 * Backs the parameter panel laid out in InitializeComponent and exposes it to a caller through
 * IPluginView, IGui and IHelpSupportedGui. Almost every member is a write-only setter or an event
 * forwarder. Setters push text, lookup codes, changed and invalid flags, and enabled or visible
 * state into the controls. The custom add/remove accessors attach subscribers directly to the
 * controls' own TextChanged, ValueChanged and Click events, so this class keeps no state beyond
 * the controls. The lookup lists are filled through the DataSet setters, and a selected code is
 * matched against the Code column of those lists.
 */
using System;
using System.Windows.Forms;
using CommonControls;
using HartCommonPracticeDevicePlugin.Resources;
using Resource = HartCommonPracticeDevicePlugin.Resources.Resource;
using HartUniversalCommandsLib;
using PluginGuiInterface;

namespace HartCommonPracticeDevicePlugin
{
    internal partial class PluginGUI : DevExpress.XtraEditors.XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        public PluginGUI()
        {
            InitializeComponent();
            // Tags are assigned only after InitializeComponent, because the controls do not exist
            // before it runs; each control is marked with its matching CtrlTags value.
            cmbPVUnits.Tag = CtrlTags.cmbPVUnits;
            cmbTransferFunction.Tag = CtrlTags.cmbTransferFunction;
            txtUpperSensorLimit.Tag = CtrlTags.txtUpperSensorLimit;
            txtLowerSensorLimit.Tag = CtrlTags.txtLowerSensorLimit;
            txtDampingValue.Tag = CtrlTags.txtDampingValue;
            txtMinimumSpan.Tag = CtrlTags.txtMinimumSpan;
            txtLowerRangeValue.Tag = CtrlTags.txtLowerRangeValue;
            txtUpperRangeValue.Tag = CtrlTags.txtUpperRangeValue;
            tbxStartPointRad.Tag = CtrlTags.TagStartPointRad;
            btnReadConfiguration.Tag = CtrlTags.TagReadParameters;
            btnWriteConfiguration.Tag = CtrlTags.TagWriteParameters;
        }

        #region Plugin Interface Implementation

        #region --EditView

        #region --Загрузка данных

        public string DampingValue
        {
            set { txtDampingValue.Text = value; }
        }

        /// <summary>
        /// The handler goes straight onto txtDampingValue.TextChanged, so subscribers receive the
        /// text box, not this control, as sender; removing a handler that was never added does
        /// nothing.
        /// </summary>
        event EventHandler<TextEventArgs> IPluginView.DampingValueChange
        {
            add { txtDampingValue.TextChanged += value; }
            remove { txtDampingValue.TextChanged -= value; }
        }

        /// <summary>
        /// The box's IsChangedColor is set to yellow and its IsNotValidColor to red in
        /// InitializeComponent; these two flags drive the box's IsChanged and IsNotValid.
        /// </summary>
        public bool DampingValueChanged
        {
            set { txtDampingValue.IsChanged = value; }
        }

        public bool DampingValueInvalid
        {
            set { txtDampingValue.IsNotValid = value; }
        }

        /// <summary>
        /// The old rows are cleared before the new ones are added, so repeated assignments replace
        /// the list rather than append to it; an empty array leaves an empty list, and a null array
        /// throws in the foreach.
        /// </summary>
        public TransferFuncionStruct[] TransferFunctionDataSet
        {
            set
            {
                transferFuncionStructBindingSource.Clear();
                foreach (var transferFuncion in value)
                {
                    transferFuncionStructBindingSource.Add(transferFuncion);
                }
            }
        }

        public TransferFunctionCodes TransferFunction
        {
            set
            {
                // EditValue is matched against the Code column of
                // transferFuncionStructBindingSource, and the Description of the matching row is
                // shown; Refresh repaints the editor right away.
                cmbTransferFunction.EditValue = value;
                cmbTransferFunction.Refresh();
            }
        }

        event EventHandler<ObjectEventArgs> IPluginView.TransferFunctionChange
        {
            add { cmbTransferFunction.ValueChanged += value; }
            remove { cmbTransferFunction.ValueChanged -= value; }
        }

        public bool TransferFunctionChanged
        {
            set { cmbTransferFunction.IsChanged = value; }
        }

        public bool TransferFunctionInvalid
        {
            set { cmbTransferFunction.IsNotValid = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it can be set only through an IPluginView reference and not
        /// through a PluginGUI variable.
        /// </summary>
        UnitsCodes IPluginView.PVUnits
        {
            set
            {
                cmbPVUnits.EditValue = value;
                cmbPVUnits.Refresh();
            }
        }

        public UnitStruct[] PVUnitsDataSet
        {
            set
            {
                unitStructBindingSource.Clear();
                foreach (var unit in value)
                {
                    unitStructBindingSource.Add(unit);
                }
            }
        }

        public bool PVUnitsCodeChanged
        {
            set { cmbPVUnits.IsChanged = value; }
        }

        public bool PVUnitsCodeInvalid
        {
            set { cmbPVUnits.IsNotValid = value; }
        }

        event EventHandler<ObjectEventArgs> IPluginView.PVUnitsCodeChange
        {
            add { cmbPVUnits.ValueChanged += value; }
            remove { cmbPVUnits.ValueChanged -= value; }
        }

        /// <summary>
        /// Covers eight editors but not tbxStartPointRad or the two buttons, which are switched
        /// through StartPointRadVisibled, BtnReadEnabled and BtnWriteEnabled.
        /// </summary>
        public bool ControlEnabled
        {
            set
            {
                cmbPVUnits.Enabled = value;
                cmbTransferFunction.Enabled = value;
                txtDampingValue.Enabled = value;
                txtLowerSensorLimit.Enabled = value;
                txtUpperSensorLimit.Enabled = value;
                txtLowerRangeValue.Enabled = value;
                txtUpperRangeValue.Enabled = value;
                txtMinimumSpan.Enabled = value;
            }
        }

        /// <summary>
        /// txtLowerSensorLimit, txtUpperSensorLimit and txtMinimumSpan are read-only in
        /// InitializeComponent, so these setters are the only way their text changes.
        /// </summary>
        public string LowerSensorLimit
        {
            set { txtLowerSensorLimit.Text = value; }
        }

        public string UpperSensorLimit
        {
            set { txtUpperSensorLimit.Text = value; }
        }

        public string MinimumSpan
        {
            set { txtMinimumSpan.Text = value; }
        }

        public string UpperRangeValue
        {
            set { txtUpperRangeValue.Text = value; }
        }
        public string LowerRangeValue
        {
            set { txtLowerRangeValue.Text = value; }
        }

        public bool UpperRangeValueChanged
        {
            set { txtUpperRangeValue.IsChanged = value; ;}
        }

        public bool UpperRangeValueInvalid
        {
            set { txtUpperRangeValue.IsNotValid = value; }
        }

        public bool LowerRangeValueChanged
        {
            set { txtLowerRangeValue.IsChanged = value; }
        }

        public bool LowerRangeValueInvalid
        {
            set { txtLowerRangeValue.IsNotValid = value; }
        }

        /// <summary>
        /// Unlike the damping event, this one is public as well as satisfying the interface; the
        /// sender is again the text box.
        /// </summary>
        public event EventHandler<TextEventArgs> UpperRangeValueChange
        {
            add { txtUpperRangeValue.TextChanged += value; }
            remove { txtUpperRangeValue.TextChanged -= value; }
        }
        public event EventHandler<TextEventArgs> LowerRangeValueChange
        {
            add { txtLowerRangeValue.TextChanged += value; }
            remove { txtLowerRangeValue.TextChanged -= value; }
        }

        /// <summary>
        /// Unit captions go to separate labels next to each value box, so changing a unit never
        /// edits the value text.
        /// </summary>
        public string UpperSensorLimitUnit
        {
            set { lblUpperSensorUnit.Text = value; }
        }

        public string LowerSensorLimitUnit
        {
            set { lblLowerSensorUnit.Text = value; }
        }

        public string MinimumSpanUnit
        {
            set { lbMinimumSpanUnit.Text = value; }
        }

        public string UpperRangeValueUnit
        {
            set { lblUpperRangeUnit.Text = value; }
        }

        public string LowerRangeValueUnit
        {
            set { lblLowerRangeUnit.Text = value; }
        }

        #endregion --Загрузка данных
        #endregion --EditView

        #region TabGUI implementation
        /// <summary>
        /// Caption and icon come from the Resource class, so they follow its culture-specific
        /// lookup.
        /// </summary>
        public string TabLabel
        {
            get { return Resource.PluginLabel; }
        }
        public System.Drawing.Image Icon
        {
            get { return Resource.meter_ico; }
        }
        #endregion

        #region Help support
        /// <summary>
        /// Binds this control to the BasicParams topic, opened with the Topic navigator when help
        /// is requested for it.
        /// </summary>
        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            helpProvider.SetHelpKeyword(this, @"tabs\BasicParams.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }
        #endregion

        #region --EditGUI

        /// <summary>
        /// These caption setters overwrite the label text applied from resources in
        /// InitializeComponent.
        /// </summary>
        string IPluginView.LblDampingValue
        {
            set { lblDampingValue.Text = value; }
        }

        string IPluginView.LblLowerSensorLimit
        {
            set { lblLowerSensorLimit.Text = value; }
        }

        string IPluginView.LblUpperSensorLimit
        {
            set { lblUpperSensorLimit.Text = value; }
        }

        string IPluginView.LblUpperRangeValue
        {
            set { lblUpperRangeValue.Text = value; }
        }
        string IPluginView.LblLowerRangeValue
        {
            set { lblLowerRangeValue.Text = value; }
        }
        string IPluginView.LblTransferFunction
        {
            set { lblTransferFunction.Text = value; }
        }
        string IPluginView.LblUnit
        {
            set { lblUnit.Text = value; }
        }
        string IPluginView.LblMinimumSpan
        {
            set { lblMinimumSpan.Text = value; }
        }

        /// <summary>
        /// Forwards straight to the button's Click, so subscribers are called with the button as
        /// sender.
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            add { btnReadConfiguration.Click += value; }
            remove { btnReadConfiguration.Click -= value; }
        }
        public event EventHandler OnWriteBtnClicked
        {
            add { btnWriteConfiguration.Click += value; }
            remove { btnWriteConfiguration.Click -= value; }
        }

        public bool BtnWriteEnabled
        {
            set { btnWriteConfiguration.Enabled = value; }
        }

        public bool BtnReadEnabled
        {
            set { btnReadConfiguration.Enabled = value; }
        }

        #endregion --EditView

        #region StartPointRad

        /// <summary>
        /// The getter reads only tbxStartPointRad.Visible, which in WinForms returns false while
        /// any parent is hidden, even after the setter was given true; the setter shows or hides
        /// the label, box and unit label together.
        /// </summary>
        public bool StartPointRadVisibled
        {
            get { return tbxStartPointRad.Visible; }
            set
            {
                lblStartPointRad.Visible = value;
                tbxStartPointRad.Visible = value;
                startPointRadUnitLabel.Visible = value;
            }
        }

        /// <summary>
        /// The only value on this control that can also be read back, straight from the box text.
        /// </summary>
        public string StartPointRad
        {
            get { return tbxStartPointRad.Text; }
            set { tbxStartPointRad.Text = value; }
        }

        public bool StartPointRadInvalid
        {
            set { tbxStartPointRad.IsNotValid = value; }
        }

        public bool StartPointRadIsChanged
        {
            set { tbxStartPointRad.IsChanged = value; }
        }

        public string LblStartPointRad
        {
            set { lblStartPointRad.Text = value; }
        }

        /// <summary>
        /// Fires on every text change in tbxStartPointRad; StartPointRadIsChanged is the separate
        /// flag that drives the box's changed state.
        /// </summary>
        public event EventHandler<TextEventArgs> StartPointRadChanged
        {
            add { tbxStartPointRad.TextChanged += value; }
            remove { tbxStartPointRad.TextChanged -= value; }
        }
        #endregion
        #endregion Plugin Interface Implementation
    }
}
