/*
 * Turns the device-parameters form into plain properties and events that a caller can use without
 * touching the controls. Setters push text, checked states and lookup lists into the editors, and
 * getters read the current values back. Events are forwarded by adding and removing handlers
 * directly on the controls' own events. The Changed and Invalid setters switch flags on the
 * CommonControls editors, whose IsChangedColor and IsNotValidColor are set in the designer. Apart
 * from the controls themselves, the only state is the icon field.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using APC2kDevicePlugin.Properties;
using APC2kAlwDevicePlugin;
using CommonControls;
using PluginGuiInterface;

namespace APC2kDevicePlugin
{
    internal partial class PluginGui : DevExpress.XtraEditors.XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        /// <summary>
        /// InitializeComponent creates every control, so it has to run before the Tag assignments
        /// below; otherwise each of them would dereference a null field.
        /// </summary>
        public PluginGui()
        {
            InitializeComponent();

            // Each Tag receives a resource string. Some of these are later replaced by the
            // LblAdcError, LblAdcDynError and LblEepromError setters.
            tbxLongTag.Tag = Resource.TagLongTag;
            tbxProductCode.Tag = Resource.TagProductCode;
            rbtnUndoZeroTrim.Tag = Resource.TagUndoZeroTrim;
            rbtnUndoSensorTrim.Tag = Resource.TagUndoSensorTrim;
            rbtnUndoAnalogOutputTrim.Tag = Resource.TagUndoAnalogOutputTrim;
            btnReset.Tag = Resource.Reset;
            tbxPressureTo.Tag = Resource.TagPressureFrom;
            tbxTemperatureTo.Tag = Resource.TagTemperatureTo;
            tbxTemperatureFrom.Tag = Resource.TagTemperatureFrom;
            tbxPressureFrom.Tag = Resource.TagPressureFrom;
            tbxPressureTo.Tag = Resource.TagPressureTo;
            cbxCurrentMode.Tag = Resource.TagCurrentMode;
            cbxAlarmCurrent.Tag = Resource.TagAlarmCurrent;
            cheADCDynError.Tag = Resource.TagADCdynError;
            cheAdcError.Tag = Resource.TagADCError;
            cheEepromError.Tag = Resource.TagEEPROMError;
            cheOscillatorError.Tag = Resource.TagOscilatorError;
            filtrationControl1.Tag = Resource.TagFiltration;
            btnWriteConfiguration.Tag = Resource.TagWriteParameters;
            btnReadConfiguration.Tag = Resource.TagReadParameters;
        }

        public string TabLabel
        {
            get { return Resource.TabLabel; }
        }

        /// <summary>
        /// Starts as the resource image and is replaced only through the Icon setter.
        /// </summary>
        private Image icon = Resource.APCImage;

        public Image Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Registers the help file topic for this control and tells the provider to open it as a
        /// Topic. When help is requested on this tab, that page is the one shown.
        /// </summary>
        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            helpProvider.SetHelpKeyword(this, "tabs\\DevParams.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        #region IGui

        public string LongTag
        {
            get { return tbxLongTag.Text; }
            set { tbxLongTag.Text = value; }
        }

        /// <summary>
        /// This is write-only because the designer makes tbxProductCode read-only, so the caller is
        /// the only source of its text.
        /// </summary>
        public string ProductCode { set { tbxProductCode.Text = value; } }

        public string PressureFromUnit { set { } }
        public string PressureFrom { set { tbxPressureFrom.Text = value; } }
        public string PressureTo { set { tbxPressureTo.Text = value; } }
        public string PressureToUnit { set { lblPressureToUnit.Text = value; } }

        public string TemperatureFrom { set { tbxTemperatureFrom.Text = value; } }
        /// <summary>
        /// Sets only the temperature "from" label. The pressure "from" label is changed only
        /// through LblPressureFrom.
        /// </summary>
        public string LblFrom
        {
            set
            {
                lblTemperatureFrom.Text = value;
            }
        }
        /// <summary>
        /// One value is written to both "to" labels. LblPressureTo and LblTemperatureTo write the
        /// same labels, so whichever setter is called last decides the text.
        /// </summary>
        public string LblTo
        {
            set
            {
                lblTemperatureTo.Text = value;
                lblPressureTo.Text = value;
            }
        }
        public string TemperatureFromUnit { set { } }

        public string TemperatureTo { set { tbxTemperatureTo.Text = value; } }
        public string TemperatureToUnit { set { lblTemperatureToUnit.Text = value; } }


        /// <summary>
        /// The getter reads the displayed Text, but the setter writes EditValue. The designer sets
        /// DisplayMember and ValueMember to "Value", so the two agree when the value is one of the
        /// loaded items.
        /// </summary>
        public string CurrentMode { get { return cbxCurrentMode.Text; } set { cbxCurrentMode.EditValue = value; } }

        public string AlarmCurrent { get { return cbxAlarmCurrent.Text; } set { cbxAlarmCurrent.EditValue = value; } }

        public bool AdcDynError { get { return cheADCDynError.Checked; } set { cheADCDynError.Checked = value; } }
        public bool AdcError { get { return cheAdcError.Checked; } set { cheAdcError.Checked = value; } }
        public bool EepromError { get { return cheEepromError.Checked; } set { cheEepromError.Checked = value; } }
        public bool OscillatorError { get { return cheOscillatorError.Checked; } set { cheOscillatorError.Checked = value; } }
        public bool HartError { get { return cheHartModemError.Checked; } set { cheHartModemError.Checked = value; } }
        /// <summary>
        /// This toggles the checkbox's visibility, not whether it is enabled. In WinForms, Visible
        /// reads false while any parent is hidden, even if it was set to true.
        /// </summary>
        public bool HartErrorEnabled
        {
            get { return cheHartModemError.Visible; }
            set { cheHartModemError.Visible = value; }
        }
        
        public bool HartModemErrorChanged
        {
            set { cheHartModemError.IsChanged = value; }
        }
        /// <summary>
        /// The handler is attached to the checkbox itself, so subscribers receive the checkbox, not
        /// this control, as sender. The other forwarded events below work the same way.
        /// </summary>
        public event EventHandler<CommonControls.ObjectEventArgs> HartErrorChange
        {
            add { cheHartModemError.ValueChanged += value; }
            remove { cheHartModemError.ValueChanged -= value; }
        }

        /// <summary>
        /// The caller should read UndoZeroTrim, UndoSensorTrim and UndoAnalogOutputTrim inside this
        /// handler to learn which reset was chosen.
        /// </summary>
        public event EventHandler ReturnToFactorySettingsClicked
        {
            add { btnReset.Click += value; }
            remove { btnReset.Click -= value; }
        }

        /// <summary>
        /// The three radio buttons share groupBox3, so at most one of these getters returns true.
        /// The designer checks the zero-trim button at start.
        /// </summary>
        public bool UndoZeroTrim
        {
            get { return rbtnUndoZeroTrim.Checked; }
        }

        public bool UndoSensorTrim
        {
            get { return rbtnUndoSensorTrim.Checked; }
        }

        public bool UndoAnalogOutputTrim
        {
            get { return rbtnUndoAnalogOutputTrim.Checked; }
        }

        #region Validation

        #region LongTag

        public bool LongTagChanged
        {
            set { tbxLongTag.IsChanged = value; }
        }

        /// <summary>
        /// This forwards the CommonControls TextBox TextChanged event, which carries TextEventArgs
        /// rather than the ObjectEventArgs used by the lookups and checkboxes.
        /// </summary>
        public event EventHandler<TextEventArgs> LongTagChange
        {
            add { tbxLongTag.TextChanged += value; }
            remove { tbxLongTag.TextChanged -= value; }
        }

        public bool LongTagInvalid
        {
            set { tbxLongTag.IsNotValid = value; }
        }

        #endregion LongTag

        #region CurrentMode

        public bool CurrentModeChanged
        {
            set { cbxCurrentMode.IsChanged = value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> CurrentModeChange
        {
            add { cbxCurrentMode.ValueChanged += value; }
            remove { cbxCurrentMode.ValueChanged -= value; }
        }

        #endregion

        #region AlarmCurrent

        public bool AlarmCurrentChanged
        {
            set { cbxAlarmCurrent.IsChanged = value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> AlarmCurrentChange
        {
            add { cbxAlarmCurrent.ValueChanged += value; }
            remove { cbxAlarmCurrent.ValueChanged -= value; }
        }

        #endregion AlarmCurrent

        #endregion Validation

        #endregion

        #region IView

        /// <summary>
        /// The label setters in this region only change displayed text. None of them reads or
        /// validates anything.
        /// </summary>
        public string LblLongTag { set { lblLongTag.Text = value; } }
        public string LblProductCode { set { lblProductCode.Text = value; } }
        public string LblPressure { set { lblPressure.Text = value; } }
        public string LblPressureFrom { set { lblPressureFrom.Text = value; } }
        public string LblPressureTo { set { lblPressureTo.Text = value; } }
        public string LblTemperature { set { lblTemperature.Text = value; } }
        public string LblTemperatureFrom { set { lblTemperatureFrom.Text = value; } }
        public string LblTemperatureTo { set { lblTemperatureTo.Text = value; } }

        public string LblCurrentMode { set { lblCurrentMode.Text = value; } }
        public string LblAlarmCurrent { set { lblAlarmCurrent.Text = value; } }

        public string LblHartError { set { cheHartModemError.Text = value; } }
        /// <summary>
        /// Besides the caption, this also overwrites the Tag set in the constructor with the same
        /// text. LblAdcDynError and LblEepromError do the same, but LblHartError and
        /// LblOscillatorError leave their Tags alone.
        /// </summary>
        public string LblAdcError { set { cheAdcError.Text = value; cheAdcError.Tag = value; } }
        public string LblAdcDynError { set { cheADCDynError.Text = value; cheADCDynError.Tag = value; } }
        public string LblEepromError { set { cheEepromError.Text = value; cheEepromError.Tag = value; } }
        public string LblOscillatorError { set { cheOscillatorError.Text = value; } }

        #region Validation

        public bool AdcDynErrorChanged
        {
            set { cheADCDynError.IsChanged = value; }
        }

        public bool AdcErrorChanged
        {
            set { cheAdcError.IsChanged = value; }
        }

        public bool EepromErrorChanged
        {
            set { cheEepromError.IsChanged = value; }
        }

        public bool OscillatorErrorChanged
        {
            set { cheOscillatorError.IsChanged = value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> AdcDynErrorChange
        {
            add { cheADCDynError.ValueChanged += value; }
            remove { cheADCDynError.ValueChanged -= value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> AdcErrorChange
        {
            add { cheAdcError.ValueChanged += value; }
            remove { cheAdcError.ValueChanged -= value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> EepromErrorChange
        {
            add { cheEepromError.ValueChanged += value; }
            remove { cheEepromError.ValueChanged -= value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> OscillatorErrorChange
        {
            add { cheOscillatorError.ValueChanged += value; }
            remove { cheOscillatorError.ValueChanged -= value; }
        }

        /// <summary>
        /// This is forwarded from the FiltrationControl's own FiltrationChange event, not from a
        /// standard control event.
        /// </summary>
        public event EventHandler<CommonControls.ObjectEventArgs> FiltrationChange
        {
            add { filtrationControl1.FiltrationChange += value; }
            remove { filtrationControl1.FiltrationChange -= value; }
        }

        public bool FiltrationInvalid
        {
            set { filtrationControl1.IsNotValid = value; }
        }

        public bool FiltrationChanged
        {
            set { filtrationControl1.IsChanged = value; }
        }

        /// <summary>
        /// Write-only; the designer starts the control at 0. The control gives no getter here, so
        /// the current value reaches the caller only through FiltrationChange.
        /// </summary>
        public byte Filtration { set { filtrationControl1.Filtration = value; } }

        /// <summary>
        /// The same text becomes both the label inside groupControl1 and the group's caption.
        /// </summary>
        public string LblFiltration
        {
            set
            {
                this.filtrationLabel.Text = value;
                this.groupControl1.Text = value;
            }
        }

        /// <summary>
        /// This forwards the Click event. Enabling and disabling the button is done separately
        /// through BtnReadEnabled.
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            add { this.btnReadConfiguration.Click += value; }
            remove { this.btnReadConfiguration.Click -= value; }
        }

        public event EventHandler OnWriteBtnClicked
        {
            add { this.btnWriteConfiguration.Click += value; }
            remove { this.btnWriteConfiguration.Click -= value; }
        }

        public bool BtnWriteEnabled
        {
            set { this.btnWriteConfiguration.Enabled = value; }
        }

        public bool BtnReadEnabled
        {
            set { this.btnReadConfiguration.Enabled = value; }
        }



        #endregion Validation

        /// <summary>
        /// True shows the TrackBar style, and false switches to the TouchPanel style.
        /// </summary>
        public bool DisplayFiltrationTrackBar { set { filtrationControl1.ControlType = value ? FiltrationControlType.TrackBar : FiltrationControlType.TouchPanel; } }
        /// <summary>
        /// Hides or shows the filtration control, its label and the surrounding group together, so
        /// no empty frame or orphan label is left.
        /// </summary>
        public bool FiltrationControlVisible
        {
            set
            {
                filtrationControl1.Visible = value;
                filtrationLabel.Visible = value;
                groupControl1.Visible = value;
            }
        }

        /// <summary>
        /// Replaces the whole list. Clear empties the binding source, then each string is wrapped
        /// in LookUpEditValues in array order. An empty array leaves no items, duplicates are kept,
        /// and null throws from ToList. For example, ["A","B"] gives two rows, A then B.
        /// </summary>
        public string[] CurrentModeDataSet
        {
            set
            {
                bindingSourceCurrentMode.Clear();
                value.ToList().ForEach(val => bindingSourceCurrentMode.Add(new LookUpEditValues(val)));
            }
        }
        /// <summary>
        /// Works the same way as CurrentModeDataSet, but for the alarm-current lookup's binding
        /// source.
        /// </summary>
        public string[] AlarmCurrentDataSet
        {
            set
            {
                bindingSourceAlarmCurrent.Clear();
                value.ToList().ForEach(val => bindingSourceAlarmCurrent.Add(new LookUpEditValues(val)));
            }
        }

        /// <summary>
        /// gbxAnalogOutputConfig contains both gbxCurrent and gbxAlarms, so hiding it hides the
        /// lookups and all five error checkboxes.
        /// </summary>
        public bool AnalogOutputConfigVisible
        {
            get { return gbxAnalogOutputConfig.Visible; }
            set { gbxAnalogOutputConfig.Visible = value; }
        }

        #endregion IView
    }
}
