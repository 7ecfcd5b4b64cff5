using System;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using CommonControls;
using PluginGuiInterface;

namespace LCDConfiguratorPlugin
{
  /// <summary>
  /// Represents the graphical part of the LCD configurator plugin.
  /// </summary>
  partial class PluginGui : DevExpress.XtraEditors.XtraUserControl, IPluginView, IGui, IHelpSupportedGui
  {
    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="PluginGui"/> class.
    /// </summary>
    public PluginGui()
    {
      // this call is required by designer and initializes all controls defined in designer code
      InitializeComponent();

      // Tags are assigned only after InitializeComponent, because the controls do not exist before
      // it runs. Each control's Tag is filled from the plugin's string resources.
      cbxLocalOperation.Tag = Properties.Resources.TagLocalOperation;
      cbxMeterInformationConf.Tag = Properties.Resources.TagMeterInformationConfiguration;
      cbxLCD1DisplayVar.Tag = Properties.Resources.TagLCD1DisplayVariable;
      cbxLCD2DisplayVar.Tag = Properties.Resources.TagLCD2DisplayVariable;
      cbxMeterDisplayDecimalPoint.Tag = Properties.Resources.TagMeterDisplayDecimalPoint;
      cbxInversion.Tag = Properties.Resources.TagInversionMode;
      cbxRotation.Tag = Properties.Resources.TagRotationMode;
      cbxTestLCD.Tag = Properties.Resources.TagTestLCDMode;
      cbxLCDBiasRatio.Tag = Properties.Resources.TagLCDBiasRatio;
      tbxRearrangeShift.Tag = Properties.Resources.TagRearrangeShift;
      tbxRearrangeAmpl.Tag = Properties.Resources.TagRearrangeAmpl;
      tbxUserUnit.Tag = Properties.Resources.TagUserUnit;
      cheDisplayUnits.Tag = Properties.Resources.TagDisplayUnit;

      contrastTrackBar.Tag = Properties.Resources.TagContrast;

      btnReadConfiguration.Tag = Properties.Resources.TagReadParameters;
      btnWriteConfiguration.Tag = Properties.Resources.TagWriteParameters;

      // The display-mode group starts disabled. It becomes usable only when
      // MeterDisplayModeEnabled is set to true later.
      MeterDisplayModeEnabled = false;
    }

    #endregion

    #region Implements IPluginLCD

    /// <summary>
    /// The lookups bind on the "Value" member of LookUpEditValues, so an EditValue only matches an
    /// entry if the same string is in the bound list. Fill the matching data set before setting
    /// these values.
    /// </summary>
    public string LCD1DisplayVar { set { cbxLCD1DisplayVar.EditValue = value; } }
    public string LCD2DisplayVar { set { cbxLCD2DisplayVar.EditValue = value; } }
    public string InversionMode { set { cbxInversion.EditValue = value; } }
    public string RotationMode { set { cbxRotation.EditValue = value; } }
    public string TestLCDMode { set { cbxTestLCD.EditValue = value; } }
    public string LcdBiasRatioMode { set { cbxLCDBiasRatio.EditValue = value; } }
    public string LocalControl { set { cbxLocalOperation.EditValue = value; } }
    public string MeterConfiguration { set { cbxMeterInformationConf.EditValue = value; } }
    public string MeterDisplayDecimalPoint { set { cbxMeterDisplayDecimalPoint.EditValue = value; } }
    public string UserUnit { set { tbxUserUnit.Text = value; } }
    public string RearrangeShift { set { tbxRearrangeShift.Text = value; } }
    public string RearrangeAmpl { set { tbxRearrangeAmpl.Text = value; } }
    public bool DisplayUnits { set { cheDisplayUnits.Checked = value; } }
    /// <summary>
    /// Each IsChanged flag maps to the control's IsChangedColor, which the designer sets to yellow.
    /// Each IsNotValid flag maps to IsNotValidColor, which is red.
    /// </summary>
    public bool InversionModeChanged { set { cbxInversion.IsChanged = value; } }
    public bool RotationModeChanged { set { cbxRotation.IsChanged = value; } }
    public bool TestLCDModeChanged { set { cbxTestLCD.IsChanged = value; } }
    public bool LCDBiasRatioModeChanged { set { cbxLCDBiasRatio.IsChanged = value; } }
    public bool Lcd1DisplayVariableChanged { set { cbxLCD1DisplayVar.IsChanged = value; } }
    public bool Lcd2DisplayVariableChanged { set { cbxLCD2DisplayVar.IsChanged = value; } }
    public bool LocalControlChanged { set { cbxLocalOperation.IsChanged = value; } }
    public bool MeterConfigurationChanged { set { cbxMeterInformationConf.IsChanged = value; } }
    public bool MeterDisplayDecimalPointChanged { set { cbxMeterDisplayDecimalPoint.IsChanged = value; } }
    public bool UserUnitChanged { set { tbxUserUnit.IsChanged = value; } }
    public bool RearrangeShiftChanged { set { tbxRearrangeShift.IsChanged = value; } }
    public bool RearrangeAmplChanged { set { tbxRearrangeAmpl.IsChanged = value; } }
    public bool DisplayUnitsChanged { set { cheDisplayUnits.IsChanged = value; } }
    public bool Lcd1DisplayVariableInvalid { set { cbxLCD1DisplayVar.IsNotValid = value; } }
    public bool Lcd2DisplayVariableInvalid { set { cbxLCD2DisplayVar.IsNotValid = value; } }
    public bool LocalControlInvalid { set { cbxLocalOperation.IsNotValid = value; } }
    public bool MeterConfigurationInvalid { set { cbxMeterInformationConf.IsNotValid = value; } }
    public bool MeterDisplayDecimalPointInvalid { set { cbxMeterDisplayDecimalPoint.IsNotValid = value; } }
    public bool UserUnitInvalid { set { tbxUserUnit.IsNotValid = value; } }
    public bool RearrangeShiftInvalid { set { tbxRearrangeShift.IsNotValid = value; } }
    public bool RearrangeAmplInvalid { set { tbxRearrangeAmpl.IsNotValid = value; }}
    public bool DisplayUnitsInvalid { set { cheDisplayUnits.IsNotValid = value; } }

    /// <summary>
    /// Occurs when inversion mode is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> MeterDisplayModeChange
    {
      // The handler is attached straight to the combo's ValueChanged. The sender seen by
      // subscribers is therefore the combo box, not this view. The same pattern is used for every
      // change event below.
      add 
      { 
        cbxInversion.ValueChanged += value; 
      }
      remove 
      { 
        cbxInversion.ValueChanged -= value; 
      }
    }
    /// <summary>
    /// Occurs when rotation mode is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> RotationModeChange
    {
      add
      {
        cbxRotation.ValueChanged += value;
      }
      remove
      {
        cbxRotation.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when test LCD mode is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> TestLCDModeChange
    {
      add { cbxTestLCD.ValueChanged += value; }
      remove { cbxTestLCD.ValueChanged -= value; }
    }
    /// <summary>
    /// Occurs when LCD bias ratio is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> LcdBiasRatioModeChange
    {
      add
      {
        cbxLCDBiasRatio.ValueChanged += value;
      }
      remove
      {
        cbxLCDBiasRatio.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when local operation is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> LocalControlChange 
    {
      add 
      { 
        cbxLocalOperation.ValueChanged += value; 
      }
      remove 
      { 
        cbxLocalOperation.ValueChanged -= value; 
      }
    }
    /// <summary>
    /// Occurs when meter information configuration is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> MeterConfigurationChange
    {
      add
      {
        cbxMeterInformationConf.ValueChanged += value;
      }
      remove
      {
        this.cbxMeterInformationConf.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when meter display decimal point is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> MeterDisplayDecimalPointChange
    {
      add
      {
        cbxMeterDisplayDecimalPoint.ValueChanged += value;
      }
      remove
      {
        cbxMeterDisplayDecimalPoint.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when LCD1DisplayVar is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> Lcd1DisplayVariableChange
    {
      add
      {
        cbxLCD1DisplayVar.ValueChanged += value;
      }
      remove
      {
        cbxLCD1DisplayVar.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when LCD2DisplayVar is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> Lcd2DisplayVariableChange
    {
      add
      {
        cbxLCD2DisplayVar.ValueChanged += value;
      }
      remove
      {
        cbxLCD2DisplayVar.ValueChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when user unit is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.TextEventArgs> UserUnitChange
    {
      // Text boxes forward their own TextChanged with TextEventArgs rather than ObjectEventArgs.
      // Subscribers need a handler of the matching type.
      add
      {
        tbxUserUnit.TextChanged += value;
      }
      remove
      {
        tbxUserUnit.TextChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when RearrangeShift is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.TextEventArgs> RearrangeShiftChange
    {
      add
      {
        tbxRearrangeShift.TextChanged += value;
      }
      remove
      {
        tbxRearrangeShift.TextChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when RearrangeAmpl is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.TextEventArgs> RearrangeAmplChange
    {
      add
      {
        tbxRearrangeAmpl.TextChanged += value;
      }
      remove
      {
        tbxRearrangeAmpl.TextChanged -= value;
      }
    }
    /// <summary>
    /// Occurs when display units usage flag is changed in the GUI.
    /// </summary>
    public event System.EventHandler<CommonControls.ObjectEventArgs> DisplayUnitsChange
    {
      add
      {
        cheDisplayUnits.ValueChanged += value;
      }
      remove
      {
        cheDisplayUnits.ValueChanged -= value;
      }
    }
    /// <summary>
    /// These are the standard Control.Validating events. A handler that sets Cancel to true keeps
    /// focus in the text box until the input is accepted.
    /// </summary>
    public event CancelEventHandler RearrangeShiftValidating
    {
      add
      {
        tbxRearrangeShift.Validating += value;
      }
      remove
      {
        tbxRearrangeShift.Validating -= value;
      }
    }
    public event CancelEventHandler RearrangeAmplValidating
    {
      add
      {
        tbxRearrangeAmpl.Validating += value;
      }
      remove
      {
        tbxRearrangeAmpl.Validating -= value;
      }
    }
  
    /// <summary>
    /// Disabling the panel also disables the user unit and the two rearrange boxes, together with
    /// their labels.
    /// </summary>
    public bool GroupBoxUserUnitRearrangeEnabled { set { userRearrangePanel.Enabled = value; } }
    public string LblLocalOperation { set { lblLocalOperation.Text = value; } }
    public string LblMeterInformationConf { set { lblMeterInformationConf.Text = value; } }
    public string LblLCD1DisplayVar { set { lblLCD1DisplayVar.Text = value; } }
    /// <summary>
    /// This text goes to the check box's own caption, because the check box has no separate label.
    /// </summary>
    public string LblDisplayUnit { set { cheDisplayUnits.Text = value; } }
    public string LblLCD2DisplayVar { set { lblLCD2DisplayVar.Text = value; } }
    public string LblMeterDisplayDecimalPoint { set { lblMeterDisplayDecimalPoint.Text = value; } }
    public string LblInversionMode { set { lblInversion.Text = value; } }
    public string LblRotationMode { set { lblRotation.Text = value; } }
    public string LblTestLCDMode { set { lblTestLCD.Text = value; } }
    public string LblLCDBiasRatio { set { lblLCDBiasRatio.Text = value; } }
    public string LblUserUnit { set { lblUserUnit.Text = value; } }
    public string LblReaarangeShift { set { lblReaarangeShift.Text = value; } }
    public string LblRearrangeAmpl { set { lblRearrangeAmpl.Text = value; } }
    /// <summary>
    /// Gets a short text for the GUI tab header.
    /// </summary>
    /// <value>The tab label.</value>
    public string TabLabel { get { return LCDConfiguratorPlugin.Properties.Resources.TabLabel; } }
    /// <summary>
    /// Gets an icon for the GUI tab header.
    /// </summary>
    /// <value>The icon.</value>
    public Image Icon { get { return LCDConfiguratorPlugin.Properties.Resources.lcd_display; } }

    /// <summary>
    /// Sets context sensitive help information.
    /// </summary>
    public void SetHelpKeywords(HelpProvider helpProvider)
    {
      // The keyword is a topic path inside the help file. HelpNavigator.Topic makes the provider
      // open that page directly.
      helpProvider.SetHelpKeyword(this, @"tabs\Lcd.html");
      helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
    }
    #endregion

    #region Plugin specific Implementation

    /// <summary>
    /// Sets the contrast value 
    /// </summary>
    /// <value>
    /// The contrast value
    /// </value> 
    public int Contrast 
    { 
      set
      {
        // Values outside the track bar range (5 to 15 in the designer) are ignored, and the
        // previous position stays. For example, setting 20 leaves the bar where it was. Raising
        // the designer range widens what is accepted here.
        if ((value >= this.contrastTrackBar.Properties.Minimum) && (value <= this.contrastTrackBar.Properties.Maximum))
        {
          this.contrastTrackBar.Value = value;
        }
      }
    }
    /// <summary>
    /// Occurs when contrast value was changed
    /// </summary>
    public event System.EventHandler<ChangeContrastEventArg> ContrastChange;
    /// <summary>
    /// Sets a value indicating whether the TrackBar is valid.
    /// </summary>
    /// <value>Set <c>true</c> if th user input the system is not valid; otherwise <c>false</c>.</value>
    public bool ContrastInvalid { set { } }
    /// <summary>
    /// Sets a value indicating whether the TrackBar was changed.
    /// </summary>
    /// <value>Set <c>true</c> if the contrast value was changed; otherwise <c>false</c>.</value>
    public bool ContrastChanged
    {
      // The track bar has no IsChanged/IsNotValid colors, so the changed state is shown through
      // BackColor, using the same yellow as the other controls.
      set
      {
        this.contrastTrackBar.BackColor = value ? Color.Yellow : Color.Transparent;
      }
    }

    private void trackBar1_ValueChanged(object sender, EventArgs e)
    {
      // With no subscribers nothing is raised. The event carries the bar's current value, and the
      // sender is the track bar.
      if (ContrastChange != null)
        this.ContrastChange(sender, new ChangeContrastEventArg(this.contrastTrackBar.Value));
    }

    /// <summary>
    /// Sets a text for the trackbar
    /// </summary>

    public string LblContrast { set { this.contrastLabel.Text = value; } }
    /// <summary>
    /// Sets a bool value indecating wheter the Meter Display Modes are enabled or not
    /// </summary>
    public bool MeterDisplayModeEnabled { set { gbxMeterDisplayMode.Enabled = value; } }
    /// <summary>
    /// Sets a bool value indecating wheter the Contrast is enabled or not
    /// </summary>
    public bool ContrastEnabled 
    {
      set 
      { 
        // The label and the bar are enabled together so the caption never looks active over a
        // disabled bar.
        this.contrastLabel.Enabled = value;
        this.contrastTrackBar.Enabled = value;
      } 
    }
    /// <summary>
    /// Sets a bool value indecating wheter the DispvarstringLCD2 is enabled or not
    /// </summary>
    public bool LCD2Enabled
    {
      set
      {
        // The LCD2 label and lookup are toggled as a pair.
        this.lblLCD2DisplayVar.Enabled = value;
        this.cbxLCD2DisplayVar.Enabled = value;
      }
    }
    /// <summary>
    /// Unlike the other Enabled setters, this one hides the check box instead of greying it out.
    /// </summary>
    public bool DisplayUnitEnabled { set { this.cheDisplayUnits.Visible = value; } }
    /// <summary>
    /// Occurs when the "Read" button was clicked.
    /// </summary>
    public event EventHandler OnReadBtnClicked
    {
      // Subscribers are attached to the button's Click directly, so the sender is the button.
      add { this.btnReadConfiguration.Click += value; }
      remove { this.btnReadConfiguration.Click -= value; }
    }
    /// <summary>
    /// Occurs when the "Write" button was clicked.
    /// </summary>
    public event EventHandler OnWriteBtnClicked
    {
      add { this.btnWriteConfiguration.Click += value; }
      remove { this.btnWriteConfiguration.Click -= value; }
    }
    /// <summary>
    /// Sets a value enabling the Write button.
    /// </summary>
    public bool BtnWriteEnabled
    {
      set { this.btnWriteConfiguration.Enabled = value; }
    }
    /// <summary>
    /// Sets a value enabling the Read button.
    /// </summary>
    public bool BtnReadEnabled
    {
      set { this.btnReadConfiguration.Enabled = value; }
    }

    /// <summary>
    /// Each set replaces the whole list of choices for LCD1. A null array throws at ToList. An
    /// empty array leaves the lookup with no entries.
    /// </summary>
    public string[] LCD1DataSet
    {
      set
      {
        // The list is cleared first so that repeated sets do not accumulate duplicate entries.
        this.LCD1DisplVarBindingSource.Clear();
        value.ToList().ForEach(val => this.LCD1DisplVarBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] LCD2DataSet
    {
      set
      {
        // Same replacement rule as LCD1DataSet, for the second display line.
        this.LCD2DisplVarBindingSource.Clear();
        value.ToList().ForEach(val => this.LCD2DisplVarBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] MeterDisplayDecimalPointValDataSet
    {
      set
      {
        // Same replacement rule, for the decimal-point choices.
        this.MeterDisplDecPointBindingSource.Clear();
        value.ToList().ForEach(val => this.MeterDisplDecPointBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] LocalOperationDataSet
    {
      set
      {
        // Same replacement rule, for the local-operation choices. That lookup does not allow null
        // input, so it needs a matching entry.
        this.LocalOperationBindingSource.Clear();
        value.ToList().ForEach(val => this.LocalOperationBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] MeterInfConfigDataSet
    {
      set
      {
        // Same replacement rule, for the meter information choices.
        this.MeterInformationConfBindingSource.Clear();
        value.ToList().ForEach(val => this.MeterInformationConfBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] InversionDataSet
    {
      set
      {
        // Same replacement rule, for the inversion modes inside the display-mode group.
        this.InversionBindingSource.Clear();
        value.ToList().ForEach(val => this.InversionBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] RotationDataSet
    {
      set
      {
        // Same replacement rule, for the rotation modes.
        this.RotationBindingSource.Clear();
        value.ToList().ForEach(val => this.RotationBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] TestLCDDataSet
    {
      set
      {
        // Same replacement rule, for the test modes.
        this.TestLCDBindingSource.Clear();
        value.ToList().ForEach(val => this.TestLCDBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    public string[] LcdBiasRatioDataSet
    {
      set
      {
        // Same replacement rule, for the bias ratio choices.
        this.LcdBiasRatioBindingSource.Clear();
        value.ToList().ForEach(val => this.LcdBiasRatioBindingSource.Add(new LookUpEditValues(val)));
      }
    }

    #endregion
  }
}
