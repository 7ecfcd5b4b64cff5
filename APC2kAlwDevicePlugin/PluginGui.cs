/*
 * Presents the device parameters as a form and hands their values to the caller through plain
 * properties and events, with every member passing straight through to a control built by
 * InitializeComponent. Values that only the device supplies have write-only setters and sit in
 * read-only boxes; editable values also have getters. The Changed and Invalid flags switch the
 * editors' IsChanged and IsNotValid highlights, which the designer sets to yellow and red. Each
 * event's add and remove attach the handler directly to an inner control's event, so handlers
 * receive that control, not PluginGui, as sender. The constructor must finish before any member is
 * used, because it fills the lookup lists.
 */
using System;
using APC2kAlwDevicePlugin.Properties;
using CommonControls;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PluginGuiInterface;
using Resource = APC2kAlwDevicePlugin.Properties.Resource;

namespace APC2kAlwDevicePlugin
{
    internal partial class PluginGui : XtraUserControl, IPluginView, IGui, IHelpSupportedGui
    {
        /// <summary>
        /// InitializeComponent has to come first, since it creates every control and binding source
        /// that the following lines touch. Until the data set instance is assigned below, the
        /// designer leaves dataSetBindingSource pointing at the type only.
        /// </summary>
        public PluginGui()
        {
            InitializeComponent();
            // gives the lookup bindings a data set instance to read their entries from
            dataSetBindingSource.DataSource = new AnalogInputDataSet();
            // Mono's BindingSource drops a DataMember set before its DataSource (as the designer
            // sets them), so the lists are handed to the lookups' sources directly.
            var dataSet = (AnalogInputDataSet)dataSetBindingSource.DataSource;
            // The three lookups use "Name" as both DisplayMember and ValueMember, so strings
            // written through CurrentMode, AlarmCurrent and OutputMode are matched against the
            // Name entries of these lists.
            valuesAIFBModeBindingSource.DataSource = dataSet.ValuesAifbMode;
            bindingSourceAlarmCurrent.DataSource = dataSet.ValuesAlarmCurrent;
            bindingSourceCurrentMode.DataSource = dataSet.ValuesCurrentMode;

            // These Tags are assigned after InitializeComponent and take their text from the
            // Resource strings. linkControl is left out because ProductIdLink keeps its own string
            // in that control's Tag.
            tbxLongTag.Tag = Resource.TagLongTag;
            tbxProductCode.Tag = Resource.TagProductCode;
            rbtnUndoZeroTrim.Tag = Resource.TagUndoZeroTrim;
            rbtnUndoSensorTrim.Tag = Resource.TagUndoSensorTrim;
            rbtnUndoAnalogOutputTrim.Tag = Resource.TagUndoAnalogOutputTrim;
            tbxPressureTo.Tag = Resource.TagPressureTo;
            tbxPressureFrom.Tag = Resource.TagPressureFrom;
            tbxTemperatureTo.Tag = Resource.TagTemperatureTo;
            tbxTemperatureFrom.Tag = Resource.TagTemperatureFrom;
            cbxCurrentMode.Tag = Resource.TagCurrentMode;
            cbxAlarmCurrent.Tag = Resource.TagAlarmCurrent;
            cheAdcError.Tag = Resource.TagADCError;
            cheEepromError.Tag = Resource.TagEEPROMError;
            cheOscillatorError.Tag = Resource.TagOscilatorError;
            cheDs33Error.Tag = Resource.TagDs33Error;
            cheOutOfRangeError.Tag = Resource.TagOutOfRangeError;
            cheHartError.Tag = Resource.TagHartModemError;
            tbxAdcHardwareRevision.Tag = Resource.TagADCHarwareRevision;
            tbxCPUHardwareRevision.Tag = Resource.TagCPUHarwareRevision;
            tbxCPUSoftwareRevision.Tag  = Resource.TagCPUSoftwareRevision;
            tbxHartSoftwareRevision.Tag = Resource.TagHartSoftwareRevision;
            tbxMasterSoftwareRevision.Tag = Resource.TagMasterSoftwareRevision;
            tbxSlaveSoftwareRevision.Tag = Resource.TagSlaveSoftwareRevision;
            btnReadConfiguration.Tag = Resource.TagReadParameters;
            btnWriteConfiguration.Tag = Resource.TagWriteParameters;

            // The filtration control's two end labels are read here from the same form resources,
            // under the "filtrationControl1." key prefix, because InitializeComponent does not
            // apply them.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginGui));
            this.filtrationControl1.PreciselyLabel = resources.GetString("filtrationControl1.PreciselyLabel");
            this.filtrationControl1.QuicklyLabel = resources.GetString("filtrationControl1.QuicklyLabel");
        }

        /// <summary>
        /// Read from the resource class on every get, so nothing is cached on the control.
        /// </summary>
        public string TabLabel
        {
            get { return Resource.TabLabel; }
        }
        
        public System.Drawing.Image Icon
        {
            get { return Properties.Resource.APCImage; }
        }

        /// <summary>
        /// This is the only text box the designer leaves editable, which is why it alone has a
        /// getter.
        /// </summary>
        public string LongTag
        {
            get { return tbxLongTag.Text; }
            set { tbxLongTag.Text = value; }
        }

        /// <summary>
        /// The product code box is read-only in both its own and its Properties flag, so this
        /// setter is the only way its text changes.
        /// </summary>
        public string ProductCode
        {
            set { tbxProductCode.Text = value; }
        }

        /// <summary>
        /// Range limits arrive as finished text, and their units go to separate labels, so callers
        /// format the numbers before setting them.
        /// </summary>
        public string PressureFrom
        {
            set { tbxPressureFrom.Text = value;}
        }

        public string PressureFromUnit
        {
            set { lblPressureFromUnit.Text = value;}
        }

        public string PressureTo
        {
            set { tbxPressureTo.Text = value;}
        }

        public string PressureToUnit
        {
            set { lblPressureToUnit.Text = value;}
        }

        public string TemperatureFrom
        {
            set { tbxTemperatureFrom.Text = value;}
        }

        public string TemperatureFromUnit
        {
            set { lblTemperatureFromUnit.Text = value;}
        }

        public string TemperatureTo
        {
            set { tbxTemperatureTo.Text = value;}
        }

        public string TemperatureToUnit
        {
            set { lblTemperatureToUnit.Text = value;}
        }

        /// <summary>
        /// These revision boxes live on the second tab and are all read-only.
        /// </summary>
        public string CPUHardwareRevision
        {
            set { tbxCPUHardwareRevision.Text = value;}
        }

        public string CPUSoftwareRevision
        {
            set { tbxCPUSoftwareRevision.Text = value; }
        }

        public string MasterSoftwareRevision
        {
            set { tbxMasterSoftwareRevision.Text = value; }
        }

        public string SlaveSoftwareRevision
        {
            set { tbxSlaveSoftwareRevision.Text = value; }
        }

        public string AdcHardwareRevision
        {
            set { tbxAdcHardwareRevision.Text = value; }
        }

        public string HartSoftwareRevision
        {
            set { tbxHartSoftwareRevision.Text = value; }
        }
             
        /// <summary>
        /// The getter reads the displayed Text and the setter writes EditValue. Because display and
        /// value member are both "Name", a value that is in the list reads back as the same string.
        /// </summary>
        public string CurrentMode
        {
            get { return cbxCurrentMode.Text; }
            set { cbxCurrentMode.EditValue = value; }
        }

        public string AlarmCurrent
        {
            get { return cbxAlarmCurrent.Text; }
            set { cbxAlarmCurrent.EditValue = value; }
        }

        public string OutputMode
        {
            get { return outputModeLookUpEdit.Text; }
            set { outputModeLookUpEdit.EditValue = value; }
        }
        
        /// <summary>
        /// Each alarm flag maps one-to-one onto a check box's Checked state, in both directions.
        /// </summary>
        public bool HartError
        {
            get { return cheHartError.Checked; }
            set { cheHartError.Checked = value; }
        }
        
        public bool AdcError
        {
            get { return cheAdcError.Checked; }
            set { cheAdcError.Checked = value; }
        }
        
        public bool EepromError
        {
            get { return cheEepromError.Checked; }
            set { cheEepromError.Checked = value; }
        }
     
        public bool OscillatorError
        {
            get { return cheOscillatorError.Checked; }
            set { cheOscillatorError.Checked = value; }
        }
        
        public bool Ds33Error
        {
            get { return cheDs33Error.Checked; }
            set { cheDs33Error.Checked = value; }
        }
        
        public bool OutOfRangeError
        {
            get { return cheOutOfRangeError.Checked; }
            set { cheOutOfRangeError.Checked = value; }
        }

        /// <summary>
        /// Handlers are attached to btnReset.Click itself, so they run whenever that button is
        /// clicked.
        /// </summary>
        public event EventHandler ReturnToFactorySettingsClicked
        {
            add      { btnReset.Click += value; }
            remove   { btnReset.Click -= value; }
        }

        /// <summary>
        /// The three undo options share RadioGroupIndex 4, so at most one of them reads true. They
        /// have no setters; their state comes only from the user.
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

        /// <summary>
        /// Setting true paints the long-tag box in its IsChangedColor.
        /// </summary>
        public bool LongTagChanged
        {
            set { tbxLongTag.IsChanged = value; }
        }

        /// <summary>
        /// Subscribers attach directly to tbxLongTag.TextChanged and receive the CommonControls
        /// TextEventArgs.
        /// </summary>
        public event EventHandler<TextEventArgs> LongTagChange
        {
            add { tbxLongTag.TextChanged += value; }
            remove { tbxLongTag.TextChanged -= value; }
        }

        /// <summary>
        /// Setting true paints the box in its IsNotValidColor.
        /// </summary>
        public bool LongTagInvalid
        {
            set { tbxLongTag.IsNotValid = value; }
        }

        public bool CurrentModeChanged
        {
            set { cbxCurrentMode.IsChanged = value; }
        }

        /// <summary>
        /// Forwarded from the lookup's ValueChanged. The same pattern is used for
        /// AlarmCurrentChange and OutputModeChange below.
        /// </summary>
        public event EventHandler<ObjectEventArgs> CurrentModeChange
        {
            add { cbxCurrentMode.ValueChanged += value; }
            remove { cbxCurrentMode.ValueChanged -= value; }
        }

        public bool AlarmCurrentChanged
        {
            set { cbxAlarmCurrent.IsChanged = value; }
        }

        public event EventHandler<ObjectEventArgs> AlarmCurrentChange
        {
            add { cbxAlarmCurrent.ValueChanged += value; }
            remove { cbxAlarmCurrent.ValueChanged -= value; }
        }

        public bool OutputModeChanged
        {
            set { outputModeLookUpEdit.IsChanged = value; }
        }

        public event EventHandler<ObjectEventArgs> OutputModeChange
        {
            add { outputModeLookUpEdit.ValueChanged += value; }
            remove { outputModeLookUpEdit.ValueChanged -= value; }
        }

        public string LblLongTag
        {
            set { lblLongTag.Text = value; }
        }

        public string LblProductCode
        {
            set { lblProductCode.Text = value; }
        }

        public string LblPressure
        {
            set { lblPressure.Text = value; }
        }

        public string LblPressureFrom
        {
            set { lblPressureFrom.Text = value; }
        }

        public string LblPressureTo
        {
            set { lblPressureTo.Text = value; }
        }

        public string LblTemperature
        {
            set { lblTemperature.Text = value; }
        }

        public string LblTemperatureFrom
        {
            set { lblTemperatureFrom.Text = value; }
        }

        public string LblTemperatureTo
        {
            set { lblTemperatureTo.Text = value; }
        }
      
        public string LblCPUHardwareRevision
        {
            set { lblCPUHardwareRevision.Text = value; }
        }

        public string LblCPUSoftwareRevision
        {
            set { lblCPUSoftwareRevision.Text = value; }
        }

        public string LblMasterSoftwareRevision
        {
            set { lblMasterSoftwareRevision.Text = value; }
        }

        public string LblSlaveSoftwareRevision
        {
            set { lblSlaveSoftwareRevision.Text = value; }
        }

        public string LblAdcHardwareRevision
        {
            set { lblAdcHardwareRevision.Text = value; }
        }

        public string LblHartSoftwareRevision
        {
            set { lblHartSoftwareRevision.Text = value; }
        }

        public string LblCurrentMode
        {
            set { lblCurrentMode.Text = value; }
        }

        public string LblAlarmCurrent
        {
            set { lblAlarmCurrent.Text = value; }
        }

        public string LblOutputMode
        {
            set { lblOutputMode.Text = value; }
        }

        /// <summary>
        /// The label and its editor are shown or hidden together, so the caption never stands
        /// alone.
        /// </summary>
        public bool OutputModeVisible
        {
            set
            {
                lblOutputMode.Visible = value;
                outputModeLookUpEdit.Visible = value;
            }
        }

        /// <summary>
        /// Writes the check box's own Text, since that control has no separate label.
        /// </summary>
        public string LblOutOfRangeError
        {
            set { cheOutOfRangeError.Text = value; }
        }

        /// <summary>
        /// Unlike the other label setters, this one can also be read back.
        /// </summary>
        public string LblFiltration
        {
            get
            {
                return this.filtrationLabel.Text;
            }
            set
            {
                this.filtrationLabel.Text = value;
            }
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
        /// The designer starts this at 3, equal to the control's Min, with thirteen Values strings
        /// and a track bar style.
        /// </summary>
        public byte Filtration
        {
            get { return filtrationControl1.Filtration; }
            set { filtrationControl1.Filtration = value; }
        }

        /// <summary>
        /// Subscribers attach directly to FiltrationControl.FiltrationChange.
        /// </summary>
        public event EventHandler<ObjectEventArgs> FiltrationChange
        {
            add { filtrationControl1.FiltrationChange += value; }
            remove { filtrationControl1.FiltrationChange -= value; }
        }

        /// <summary>
        /// Hides the whole group, so the filtration label disappears with the slider.
        /// </summary>
        public bool DisplayFiltrationTrackBar
        {
            set { this.filtrationGroupControl.Visible = value; }
        }

        /// <summary>
        /// Only the out-of-range check box has a visibility switch; the other alarms are always
        /// shown.
        /// </summary>
        public bool OutOfRangeErrorVisible
        {
            set { cheOutOfRangeError.Visible = value; }
        }
        
        public string LblHartError
        {
            set { cheHartError.Text = value; }
        }
        
        public string LblAdcError
        {
            set { cheAdcError.Text = value; }
        }
        
        public string LblEepromError
        {
            set { cheEepromError.Text = value; }
        }
        
        public string LblOscillatorError
        {
            set { cheOscillatorError.Text = value; }
        }
        
        public string LblDs33Error
        {
            set { cheDs33Error.Text = value; }
        }

        /// <summary>
        /// One change flag per alarm check box, each driving that box's IsChanged highlight.
        /// </summary>
        public bool HartErrorChanged
        {
            set { cheHartError.IsChanged = value; }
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

        public bool Ds33ErrorChanged
        {
            set { cheDs33Error.IsChanged = value; }
        }

        public bool OutOfRangeErrorChanged
        {
            set { cheOutOfRangeError.IsChanged = value; }
        }

        /// <summary>
        /// Each alarm event forwards that check box's ValueChanged.
        /// </summary>
        public event EventHandler<ObjectEventArgs> HartErrorChange
        {
            add { cheHartError.ValueChanged += value; }
            remove { cheHartError.ValueChanged -= value; }
        }

        public event EventHandler<ObjectEventArgs> AdcErrorChange
        {
            add { cheAdcError.ValueChanged += value; }
            remove { cheAdcError.ValueChanged -= value; }
        }

        public event EventHandler<ObjectEventArgs> EepromErrorChange
        {
            add { cheEepromError.ValueChanged += value; }
            remove { cheEepromError.ValueChanged -= value; }
        }

        public event EventHandler<ObjectEventArgs> OscillatorErrorChange
        {
            add { cheOscillatorError.ValueChanged += value; }
            remove { cheOscillatorError.ValueChanged -= value; }
        }

        public event EventHandler<ObjectEventArgs> Ds33ErrorChange
        {
            add { cheDs33Error.ValueChanged += value; }
            remove { cheDs33Error.ValueChanged -= value; }
        }

        public event EventHandler<ObjectEventArgs> OutOfRangeErrorChange
        {
            add { cheOutOfRangeError.ValueChanged += value; }
            remove { cheOutOfRangeError.ValueChanged -= value; }
        }

        /// <summary>
        /// The keyword is treated as a topic path inside the HelpProvider's help file, and the
        /// Topic navigator opens that page when help is asked for on this control.
        /// </summary>
        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            helpProvider.SetHelpKeyword(this, @"tabs\DevParams.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }

        /// <summary>
        /// Sets both "to" captions at once. It writes the same labels as LblPressureTo and
        /// LblTemperatureTo, so whichever setter runs last decides the text.
        /// </summary>
        public string LblTo
        {
            set
            {
                lblTemperatureTo.Text = value;
                lblPressureTo.Text = value;
            }
        }

        /// <summary>
        /// Sets both "from" captions, sharing labels with LblPressureFrom and LblTemperatureFrom in
        /// the same way.
        /// </summary>
        public string LblFrom
        {
            set
            {
                lblTemperatureFrom.Text = value;
                lblPressureFrom.Text = value;
            }
        }

        /// <summary>
        /// The read and write buttons sit on the control itself, outside the tabs, so they stay
        /// reachable from either page.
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

        /// <summary>
        /// Only toggles the button, so a disabled button simply raises no Click.
        /// </summary>
        public bool BtnWriteEnabled
        {
            set { btnWriteConfiguration.Enabled = value; }
        }

        public bool BtnReadEnabled
        {
            set { btnReadConfiguration.Enabled = value; }
        }

        /// <summary>
        /// linkControl is a label that the designer gives a hand cursor, so its Click event serves
        /// as the link.
        /// </summary>
        public event EventHandler LinkLabelClicked
        {
            add { this.linkControl.Click += value;}
            remove { this.linkControl.Click -= value;}
        }

        /// <summary>
        /// The setter also shows or hides the picture next to the link, but the getter reads only
        /// the label.
        /// </summary>
        public bool LinkLabelVisible
        {
            get { return this.linkControl.Visible; }
            set
            {
                this.linkControl.Visible = value;
                this.pictureBox1.Visible = value;
            }
        }

        public string ProductIdLink
        {
            // Returns null when the Tag is unset or is not a string.
            get{ return this.linkControl.Tag as string; }
            set { this.linkControl.Tag = value; }
        }
    }
}
