/*
 * Mediates between an LCD configuration view and a HART device object: it fills the view's combo
 * lists and labels, copies values from the device into a serialize proxy and onto the view, and
 * applies each user edit to that proxy. Each edit handler compares the proxy with the device to
 * set a per-field changed flag, then rechecks validity and raises OnDataChanged. The bit layout of
 * the shared display-variable byte is chosen by swapping delegate strategies when Device is
 * assigned, so Device must be set before edits or refreshes mean anything. Read and Write send
 * HART command transactions through the host's modem, with UpdateView as the completion callback
 * so the view is redrawn from the device afterwards.
 */
using System;
using System.Collections.Generic;
using HartProcessVariablePlugin;
using LCDCommandsLib;
using LCDConfiguratorPlugin.Properties;
using InterfacesLib;
using CommandTransactionLib;
using SerializeHelper;
using ConvertersLib;
using CommonControls;
using HartUniversalCommandsLib;

namespace LCDConfiguratorPlugin
{
    /// <summary>
    /// Writes a user's choice into the display-variable flags by reference, so each strategy edits
    /// the proxy field in place and decides which bits of the shared byte it may touch.
    /// </summary>
    delegate void VariableChangeStrategy(ref LcdMeterDisplayVariable variable, String value);
    /// <summary>
    /// Compares the edited proxy against the device object and reports whether the bits owned by
    /// one LCD line differ.
    /// </summary>
    delegate bool VariableChangedStrategy(ILCDDevice deviceProxy, ILCDDevice device);
    /// <summary>
    /// Maps the display-variable flags to the resource string selected in an LCD combo box.
    /// </summary>
    delegate String GetLCDDisplayVariableNameStrategy(LcdMeterDisplayVariable lcdMeterDisplayVariable);

    /// <summary>
    /// Holds two copies of the configuration: device, the values last taken from the hardware, and
    /// _deviceSerializeProxy, the values being edited; each Changed property is a comparison
    /// between the two, and the Invalid flags gate the Write button through DataValid.
    /// </summary>
    class Presenter
    {
        /// <summary>
        /// Receives both the data sets and the changed or invalid markers; its events drive every
        /// handler attached in InitializeView.
        /// </summary>
        private IPluginView view;
        /// <summary>
        /// Edit buffer: handlers write into its public fields directly, and the write commands read
        /// it back through the Lcd* getters further down.
        /// </summary>
        private LcdConfigurationDeviceSerializeProxy _deviceSerializeProxy;
        /// <summary>
        /// Null until Device is assigned; each Changed property that checks for null returns false
        /// while it is null.
        /// </summary>
        private BrasatraDeviceWithLCD device; //oryginalne dane z urządzenia
        /// <summary>
        /// Supplies the modem and runs command batches; while it is null the modem property is null
        /// and no commands are built.
        /// </summary>
        private IPluginHost host;
        /// <summary>
        /// Raised after each edit by UpdateViewAfterChange, once the Write button state has been
        /// recomputed.
        /// </summary>
        public EventHandler OnDataChanged;

        private bool lcd1DisplayVariableInvalid = false;
        private VariableChangedStrategy lcd1DisplayVariableChangedStrategy;
        /// <summary>
        /// Under the Mpc5 layout LCD1 owns only bit 0: flags 0x05 and 0x04 differ in bit 0, so this
        /// reports a change, while 0x05 against 0x07 reports none.
        /// </summary>
        private VariableChangedStrategy lcd1DisplayVariableChangedStrategyMpc5 = 
            (p, d) => ((byte)p.LCDMeterDisplayVariable & 1) != ((byte)d.LCDMeterDisplayVariable & 1);
        /// <summary>
        /// Under the Mpc2 layout LCD1 owns the two low bits, giving four choices; 0x01 against 0x03
        /// differs under mask 3 and so counts as changed.
        /// </summary>
        private VariableChangedStrategy lcd1DisplayVariableChangedStrategyMpc2 =
            (p, d) => ((byte)p.LCDMeterDisplayVariable & 3) != ((byte)d.LCDMeterDisplayVariable & 3);
        private String[] lcd1DisplayVarValues = new String[] { Resources.Current, Resources.PercentOfRange };
        /// <summary>
        /// Used for Mpc2 and Mpc4 devices; the strings map to low-bit values 0, 2, 1 and 3 in
        /// lcd1DisplayVariableChangeStrategyMpc2, by text and not by their position in this array.
        /// </summary>
        private String[] lcd1DisplayValuesForMpc2 = new[] { Resources.Current, Resources.PercentOfRange, Resources.Pressure, Resources.UserRerange };
        private VariableChangeStrategy lcd1DisplayVariableChangeStrategy;

        private bool lcd2DisplayVariableInvalid = false;
        private VariableChangedStrategy lcd2DisplayVariableChangedStrategy;
        /// <summary>
        /// Under the Mpc5 layout LCD2 owns bits 1 and 2 (mask 6), so the LCD1 bit and the units bit
        /// 0x08 never affect this comparison.
        /// </summary>
        private VariableChangedStrategy lcd2DisplayVariableChangedStrategyMpc5 = 
            (p, d) => ((byte)p.LCDMeterDisplayVariable & 6) != ((byte)d.LCDMeterDisplayVariable & 6);
        /// <summary>
        /// In the Mpc2 layout the second line has no bits of its own, so it is never reported as
        /// changed.
        /// </summary>
        private VariableChangedStrategy lcd2DisplayVariableChangedStrategyMpc2 = (p, d) => false;
        private String[] lcd2DisplayVarValues = new String[] { Resources.Pressure, Resources.UserRerange };
        /// <summary>
        /// Given to Mpc2 and Mpc4 devices, for which the Device setter also disables the second
        /// line in the view.
        /// </summary>
        private String[] lcd2DisplayVarValuesEmpty = new String[] { };
        /// <summary>
        /// Offered when DeviceWithNewLCD is true or the device is Mpt5; adds the two temperature
        /// choices that lcd2DisplayVariableChangeStrategyMpc5 encodes.
        /// </summary>
        private String[] lcd2DisplayVarValuesNewLCD = new String[] { Resources.Pressure, Resources.UserRerange, Resources.HeadTemp, Resources.ElectronicTemp };
        private VariableChangeStrategy lcd2DisplayVariableChangeStrategy;

        private bool lcd2DisplayUnitsInvalid = false;

        private bool meterDisplayModeInvalid = false;

        private bool meterDisplayVariableInvalid = false;

        private bool meterDisplayDecimalPointInvalid = false;
        /// <summary>
        /// Labels are the enum descriptions; the text the user selects is parsed back into an enum
        /// value in view_MeterDisplayDecimalPointChange, and UpdateView shows the device value with
        /// the same description call.
        /// </summary>
        private String[] meterDisplayDecimalPointValues = new[] { ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.FiveDecimalPoints), 
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.FourDecimalPoints), ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ThreeDecimalPoints),
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.TwoDecimalPoints), ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.OneDecimalPoint),
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ZeroDecimalPoints)
        };
        /// <summary>
        /// Mpc4 devices are offered three down to zero decimal places only.
        /// </summary>
        private String[] meterDisplayDecimalPointValuesMpc4 = new[] {
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ThreeDecimalPoints),
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.TwoDecimalPoints), ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.OneDecimalPoint),
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ZeroDecimalPoints)
        };
        /// <summary>
        /// New-LCD and Mpt5 devices are offered four down to zero decimal places.
        /// </summary>
        private String[] meterDisplayDecimalPointValuesNewLCD = new[] { ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.FourDecimalPoints), 
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ThreeDecimalPoints), ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.TwoDecimalPoints),
            ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.OneDecimalPoint), ConvertersLib.Enum.GetDescription(LcdMeterDisplayDecimalPoint.ZeroDecimalPoints)
        };

        private bool meterConfigurationInvalid = false;

        private bool localControlInvalid = false;
        private String[] localOperationValues = new[] { Resources.Enabled, Resources.Disabled };
        
        /// <summary>
        /// UpdateView maps every configuration other than NotInstalled to the IntegralLCD string,
        /// so the view only ever shows one of these two.
        /// </summary>
        private String[] meterInformationConfig = new[] { Resources.NotInstalled, Resources.IntegralLCD };

        private bool userUnitInvalid = false;

        private bool rearrangeShiftInvalid = false;

        private bool rearrangeAmplInvalid = false;

        /// <summary>
        /// Set only by view_ContrastChange; it starts false, so a refresh marks contrast invalid
        /// until a value in range has been entered.
        /// </summary>
        private bool contrastValid = false;

        /// <summary>
        /// Kept in step with _decimalPoint by the DecimalPoint setter; the starting count 3 matches
        /// the format 0.000.
        /// </summary>
        private String _displayFormat = "0.000";
        private int _decimalPoint = 3;
        /// <summary>
        /// Both name strategies start as the Mpc5 versions and are switched together with the
        /// change strategies in the Device setter.
        /// </summary>
        private GetLCDDisplayVariableNameStrategy GetLcd1DisplayVariableNameStrategy;
        private GetLCDDisplayVariableNameStrategy GetLcd2DisplayVariableNameStrategy;
        /// <summary>
        /// Changed through DeviceWithNewLCD, which also rebuilds the LCD2 and decimal-point lists.
        /// </summary>
        private bool deviceWithNewLCD=false;

        private String[] inversionValues = new[] { Resources.Normal, Resources.Reverse };

        private String[] rotationValues = new[] { Resources.Normal, Resources.Rotation};

        private String[] testlcdValues = new[] { Resources.NormalMode, Resources.TestLCD };

        private String[] lcdBiasRatioValues = new[] { Resources.LcdBiasRatio1_5, Resources.LcdBiasRatio1_6 };

        /// <summary>
        /// Starts with the Mpc5 strategies so the delegates are never null; the Device setter
        /// replaces them once the model is known. Handlers are attached here, before any device
        /// exists, and their changed checks return false until one is assigned.
        /// </summary>
        public Presenter(IPluginView v)
        {
            _deviceSerializeProxy = new LcdConfigurationDeviceSerializeProxy();
            ConfigurableDecimalPointPlugins = new List<IConfigurableDecimalPointPlugin>();
            view = v;
            InitializeView(view);
            lcd1DisplayVariableChangedStrategy = lcd1DisplayVariableChangedStrategyMpc5;
            lcd2DisplayVariableChangedStrategy = lcd2DisplayVariableChangedStrategyMpc5;
            lcd1DisplayVariableChangeStrategy = lcd1DisplayVariableChangeStrategyMpc5;
            lcd2DisplayVariableChangeStrategy = lcd2DisplayVariableChangeStrategyMpc5;
            GetLcd1DisplayVariableNameStrategy = GetLCD1DisplayVarDisplayNameMpc5;
            GetLcd2DisplayVariableNameStrategy = GetLCD2DisplayVarDisplayNameMpc5;
        }

        /// <summary>
        /// Assigning a device reconfigures the view for its model and swaps every strategy
        /// delegate; no values are copied here, that happens in UpdateView.
        /// </summary>
        public BrasatraDeviceWithLCD Device
        {
            set
            {
                this.device = value;
                // isMpc2 also covers Mpc4, so both use the Mpc2 bit layout; only a true Mpc2
                // enables the display-mode and contrast controls.
                var isMpc2 = device.IsMpc2Device() || device.IsMpc4Device();
                view.MeterDisplayModeEnabled = device.IsMpc2Device();
                view.ContrastEnabled = device.IsMpc2Device();
                view.LCD1DataSet = isMpc2 ? lcd1DisplayValuesForMpc2 : lcd1DisplayVarValues;
                view.LCD2Enabled = !isMpc2;
                view.DisplayUnitEnabled = !isMpc2;
                // Must follow the device assignment because SetViewComboDataSets queries the
                // device model.
                SetViewComboDataSets();
                lcd1DisplayVariableChangedStrategy = isMpc2 ? lcd1DisplayVariableChangedStrategyMpc2 : lcd1DisplayVariableChangedStrategyMpc5;
                lcd2DisplayVariableChangedStrategy = isMpc2 ? lcd2DisplayVariableChangedStrategyMpc2 : lcd2DisplayVariableChangedStrategyMpc5;
                // Change and changed strategies are switched as a pair so an edit and the
                // comparison that follows it agree on which bits belong to each line.
                lcd1DisplayVariableChangeStrategy = isMpc2 ? new VariableChangeStrategy(lcd1DisplayVariableChangeStrategyMpc2) : new VariableChangeStrategy(lcd1DisplayVariableChangeStrategyMpc5);
                lcd2DisplayVariableChangeStrategy = isMpc2 ? new VariableChangeStrategy(lcd2DisplayVariableChangeStrategyMpc2) : new VariableChangeStrategy(lcd2DisplayVariableChangeStrategyMpc5);
                GetLcd1DisplayVariableNameStrategy = isMpc2 ? new GetLCDDisplayVariableNameStrategy(GetLCD1DisplayVarDisplayNameMpc2) : new GetLCDDisplayVariableNameStrategy(GetLCD1DisplayVarDisplayNameMpc5);
                GetLcd2DisplayVariableNameStrategy = isMpc2 ? new GetLCDDisplayVariableNameStrategy(GetLCD2DisplayVarDisplayNameMpc2) : new GetLCDDisplayVariableNameStrategy(GetLCD2DisplayVarDisplayNameMpc5);
            }
        }

        public IPluginHost Host
        {
            set
            {
                this.host = value;
            }
        }

        /// <summary>
        /// Subscribes every handler and loads lists and labels onto the given view.
        /// GetReportSection calls it again on a report proxy, so that object gets the same lists,
        /// labels and handlers.
        /// </summary>
        private void InitializeView(IPluginView view)
        {
            view.LocalControlChange += new EventHandler<ObjectEventArgs>(view_LocalControlChange);
            view.MeterConfigurationChange += new EventHandler<ObjectEventArgs>(view_MeterConfigurationChange);
            view.MeterDisplayDecimalPointChange += new EventHandler<ObjectEventArgs>(view_MeterDisplayDecimalPointChange);
            view.MeterDisplayModeChange += new EventHandler<ObjectEventArgs>(view_MeterDisplayModeChange);
            view.RotationModeChange += new EventHandler<ObjectEventArgs>(view_RotationModeChange);
            view.TestLCDModeChange += new EventHandler<ObjectEventArgs>(view_TestLCDModeChange);
            view.LcdBiasRatioModeChange += new EventHandler<ObjectEventArgs>(view_LcdBiasRatioModeChange);
            view.Lcd1DisplayVariableChange += new EventHandler<ObjectEventArgs>(view_Lcd1DisplayVariableChange);
            view.Lcd2DisplayVariableChange += new EventHandler<ObjectEventArgs>(view_Lcd2DisplayVariableChange);
            view.DisplayUnitsChange += new EventHandler<ObjectEventArgs>(view_DisplayUnitsChange);
            view.OnReadBtnClicked += new EventHandler(view_OnReadBtnClicked);
            view.OnWriteBtnClicked += new EventHandler(view_OnWriteBtnClicked);
            view.UserUnitChange += new EventHandler<TextEventArgs>(view_UserUnitChange);
            view.RearrangeShiftChange += new EventHandler<TextEventArgs>(view_RearrangeShiftChange);
            view.RearrangeAmplChange += new EventHandler<TextEventArgs>(view_RearrangeAmplChange);
            view.RearrangeAmplValidating += view_RearrangeValidating;
            view.RearrangeShiftValidating += view_RearrangeValidating;
            view.ContrastChange += new EventHandler<ChangeContrastEventArg>(view_ContrastChange);
            view.LCD1DataSet = lcd1DisplayVarValues;
            view.LCD2DataSet = lcd2DisplayVarValues;
            view.MeterDisplayDecimalPointValDataSet = meterDisplayDecimalPointValues;
            view.LocalOperationDataSet = localOperationValues;
            view.MeterInfConfigDataSet = meterInformationConfig;

            view.InversionDataSet = inversionValues;
            view.RotationDataSet = rotationValues;
            view.TestLCDDataSet = testlcdValues;
            view.LcdBiasRatioDataSet = lcdBiasRatioValues;


            view.LblDisplayUnit = Resources.LabelDisplayUnit;
            view.LblLCD1DisplayVar = Resources.LabelLCD1DisplayVariable;
            view.LblLCD2DisplayVar = Resources.LabelLCD2DisplayVariable;
            view.LblLocalOperation = Resources.LabelLocalOperation;
            view.LblMeterDisplayDecimalPoint = Resources.LabelMeterDisplayDecimalPoint;
            view.LblInversionMode  = Resources.LabelInversionMode;
            view.LblRotationMode = Resources.LabelRotationMode;
            view.LblTestLCDMode = Resources.LabelTestLCDMode;
            view.LblLCDBiasRatio = Resources.LabelLCDBiasRatio;
            view.LblMeterInformationConf = Resources.LabelMeterInformationConfiguration;
            view.LblReaarangeShift = Resources.LabelRearrangeShift;
            view.LblRearrangeAmpl = Resources.LabelRearraneAmpl;
            view.LblUserUnit = Resources.LabelUserUnit;
            view.LblContrast = Resources.LabelContrast;
        }

        /// <summary>
        /// Sends the write commands with the reset flag, which appends a third transaction, then
        /// UpdateView runs as the callback to redisplay the device values.
        /// </summary>
        void view_OnWriteBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(GetWriteCommands(true), UpdateView);
        }

        /// <summary>
        /// When the host has no modem or no device is set, the empty collection is handed to the
        /// host instead of the two read transactions.
        /// </summary>
        void view_OnReadBtnClicked(object sender, EventArgs e)
        {
            host.DoCommands(GetReadCommands(), UpdateView);
        }

        /// <summary>
        /// When a shift or amplitude box is validated, parsable text is rounded with
        /// Raport2.Math.RoundAwayFromZero and rewritten with _displayFormat; unparsable text stays
        /// as typed and validation is never cancelled. Example: with format 0.00 a value of 12.3 is
        /// written back as 12.30.
        /// </summary>
        private void view_RearrangeValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var box = sender as TextBox;
            float val;
            if (Raport2.Float.TryParse(box.Text, out val))
            {
                // The digit count comes from the decimal point held in the proxy, while the output
                // pattern comes from _displayFormat, which DecimalPoint keeps in step.
                int decimalPoint = GetDecimalPoint(_deviceSerializeProxy.LCDMeterDisplayDecimalPoint);
                var res = Raport2.Math.RoundAwayFromZero(val, decimalPoint);
                box.Text = res.ToString(_displayFormat);
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Odczyt stanu bierzącego wartości - dane prawidłowe / nieprawidłowe 
        /// </summary>
        internal bool DataValid
        {
            get
            {
                // contrastValid is not part of this check; an out-of-range contrast is flagged in
                // the view only.
                return (!userUnitInvalid &&
                       !lcd1DisplayVariableInvalid &&
                       !lcd2DisplayVariableInvalid &&
                       !lcd2DisplayUnitsInvalid &&
                       !localControlInvalid &&
                       !meterConfigurationInvalid &&
                       !meterDisplayDecimalPointInvalid &&
                       !meterDisplayModeInvalid &&
                       !meterDisplayVariableInvalid &&
                       !rearrangeAmplInvalid &&
                       !rearrangeShiftInvalid);
            }
        }

        /// <summary>
        /// Odczyt stanu bierzących wartości - czy są zmienione względem odczytanych
        /// </summary>
        internal bool DataChanged
        {
            get
            {
                // The non-short-circuit | evaluates every property; inversion, rotation, test and
                // bias-ratio bits and meterDisplayVariableChanged are not listed, so they are
                // reported per field only.
                return lcd1DisplayVariableChanged |
                    lcd2DisplayUnitsChanged |
                    lcd2DisplayVariableChanged |
                    localControlChanged |
                    userUnitChanged |
                    contrastChanged |
                    meterConfigurationChanged |
                    meterDisplayDecimalPointChanged |
                    rearrangeShiftChanged |
                    rearrangeAmplChanged;
            }
        }

        #region lcd1DisplayVariable
        private bool lcd1DisplayVariableChanged
        {
            get
            {
                // False until a device is assigned; otherwise the active strategy compares only
                // the LCD1 bits of the two bytes.
                return device != null &&
                    lcd1DisplayVariableChangedStrategy(_deviceSerializeProxy, device);
            }
        }

        /// <summary>
        /// Applies the chosen text to the proxy byte, then refreshes the changed and invalid
        /// markers before rechecking the Write button.
        /// </summary>
        void view_Lcd1DisplayVariableChange(object sender, ObjectEventArgs e)
        {
            lcd1DisplayVariableChangeStrategy(ref _deviceSerializeProxy.lCDMeterDisplayVariable, e.Value.ToString());
            view.Lcd1DisplayVariableChanged = lcd1DisplayVariableChanged;
            view.Lcd1DisplayVariableInvalid = lcd1DisplayVariableInvalid;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Only bit 0 is touched: Percent of range sets it and any other text clears it. Example:
        /// 0x0C becomes 0x0D for Percent of range and stays 0x0C for Current, leaving the LCD2 and
        /// units bits alone.
        /// </summary>
        private void lcd1DisplayVariableChangeStrategyMpc5(ref LcdMeterDisplayVariable variable, String value)
        {
            if (value == Resources.PercentOfRange)
            {
                variable = (LcdMeterDisplayVariable)((byte)variable | 1);
            }
            else
            {
                variable = (LcdMeterDisplayVariable)((byte)variable & 0xFE);
            }
        }

        /// <summary>
        /// Clears the two low bits, then sets 0 for Current, 2 for Percent of range, 1 for Pressure
        /// or 3 for User rerange; the user-unit group is enabled only for the last. Example: 0x0E
        /// with Pressure becomes 0x0C, then 0x0D.
        /// </summary>
        private void lcd1DisplayVariableChangeStrategyMpc2(ref LcdMeterDisplayVariable variable, String value)
        {
            // The clear comes first because OR-ing a new code onto an old one would merge them: 2
            // followed by 1 would give 3.
            variable = (LcdMeterDisplayVariable)((byte)variable & 0xFC);
            view.GroupBoxUserUnitRearrangeEnabled = false;
            if (value == Resources.PercentOfRange)
            {
                variable = (LcdMeterDisplayVariable)((byte)variable | 2);
            }
            else if (value == Resources.Pressure)
            {
                variable = (LcdMeterDisplayVariable)((byte)variable | 1);
            }
            else if (value == Resources.UserRerange)
            {
                variable = (LcdMeterDisplayVariable)((byte)variable | 3);
                view.GroupBoxUserUnitRearrangeEnabled = true;
            }
        }

        #endregion

        #region lcd2DisplayVariable

        /// <summary>
        /// False until a device is assigned; under the Mpc2 layout the strategy always returns
        /// false.
        /// </summary>
        private bool lcd2DisplayVariableChanged
        {
            get
            {
                return device != null &&
                    lcd2DisplayVariableChangedStrategy(_deviceSerializeProxy, device);
            }
        }

        /// <summary>
        /// A null selection leaves the flags untouched but still refreshes the markers and the
        /// Write button state.
        /// </summary>
        void view_Lcd2DisplayVariableChange(object sender, ObjectEventArgs e)
        {
            if (e.Value != null)
            {
                lcd2DisplayVariableChangeStrategy(ref _deviceSerializeProxy.lCDMeterDisplayVariable, e.Value.ToString());
            }
            view.Lcd2DisplayVariableChanged = lcd2DisplayVariableChanged;
            view.Lcd2DisplayVariableInvalid = lcd2DisplayVariableInvalid;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// LCD2 lives in bits 1 and 2: Pressure clears both, Head temperature sets bit 1 only, User
        /// rerange sets bit 2 only, Electronic temperature sets both. Example: 0x09 with Electronic
        /// temperature becomes 0x0F, and choosing Pressure afterwards gives 0x09 again.
        /// </summary>
        private void lcd2DisplayVariableChangeStrategyMpc5(ref LcdMeterDisplayVariable variable, String value)
        {
            if (value == Resources.HeadTemp)
            {
                variable = (LcdMeterDisplayVariable)(((byte)variable) & 0xfb);
                variable = (LcdMeterDisplayVariable)(((byte)variable) | 0x02);
                view.GroupBoxUserUnitRearrangeEnabled = false;
            }
            else if (value == Resources.ElectronicTemp)
            {
                variable = (LcdMeterDisplayVariable)(((byte)variable) | 0x04);
                variable = (LcdMeterDisplayVariable)(((byte)variable) | 0x02);
                view.GroupBoxUserUnitRearrangeEnabled = false;
            }
            else if (value == Resources.UserRerange)
            {
                variable = (LcdMeterDisplayVariable)(((byte)variable) | 0x04);
                variable = (LcdMeterDisplayVariable)(((byte)variable) & 0xfd);
                view.GroupBoxUserUnitRearrangeEnabled = true;
            }
            else
            {
                variable = (LcdMeterDisplayVariable)(((byte)variable) & 0xfb);
                variable = (LcdMeterDisplayVariable)(((byte)variable) & 0xfd);
                view.GroupBoxUserUnitRearrangeEnabled = false;
            }
        }

        /// <summary>
        /// Mpc2 and Mpc4 devices offer no second-line choices, so any selection leaves the flags as
        /// they are.
        /// </summary>
        private void lcd2DisplayVariableChangeStrategyMpc2(ref LcdMeterDisplayVariable variable, String value)
        {
        }

        #endregion

        #region lcd2DisplayUnits

        /// <summary>
        /// Bit 0x08 holds the display-units switch and is compared apart from both LCD lines.
        /// </summary>
        private bool lcd2DisplayUnitsChanged
        {
            get
            {
                return device != null &&
                    ((byte)_deviceSerializeProxy.lCDMeterDisplayVariable & 0x08) !=
                    ((byte)device.LCDMeterDisplayVariable & 0x08);
            }
        }

        void view_DisplayUnitsChange(object sender, ObjectEventArgs e)
        {
            // The value arrives as an object; only its text True turns units on, anything else
            // turns them off.
            if (e.Value.ToString() == "True")
            {
                _deviceSerializeProxy.lCDMeterDisplayVariable |= LcdMeterDisplayVariable.DisplayUnitsOn;
            }
            else
            {
                _deviceSerializeProxy.lCDMeterDisplayVariable &= ~LcdMeterDisplayVariable.DisplayUnitsOn;
            }
            view.DisplayUnitsChanged = lcd2DisplayUnitsChanged;
            view.DisplayUnitsInvalid = lcd2DisplayUnitsInvalid;
            UpdateViewAfterChange();
        }

        #endregion

        #region meterDisplayMode

        /// <summary>
        /// Bit 0x01 of the display mode is the inversion bit, shown as Normal or Reverse.
        /// </summary>
        private bool meterDisplayModeChanged
        {
            get
            {
                return device != null &&
                    ((int)_deviceSerializeProxy.lCDMeterDisplayMode & 0x01) !=
                    ((int)device.LCDMeterDisplayMode & 0x01);
            }
        }

        void view_MeterDisplayModeChange(object sender, ObjectEventArgs e)
        {
            if (e.Value.ToString() == Resources.Reverse)
            {
                _deviceSerializeProxy.lCDMeterDisplayMode |= LcdMeterDisplayMode.ReverseDisplayOn;
            }
            else
            {
                _deviceSerializeProxy.lCDMeterDisplayMode &= ~LcdMeterDisplayMode.ReverseDisplayOn;
            }
            view.InversionModeChanged = meterDisplayModeChanged;
            UpdateViewAfterChange();
        }

        internal LcdMeterDisplayMode MeterDisplayMode
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayMode; }
        }

        /// <summary>
        /// Bit 0x02 of the display mode; see view_RotationModeChange for which choice sets it.
        /// </summary>
        private bool rotationModeChanged
        {
            get
            {
                return device != null &&
                    ((int)_deviceSerializeProxy.lCDMeterDisplayMode & 0x02) !=
                    ((int)device.LCDMeterDisplayMode & 0x02);
            }
        }

        void view_RotationModeChange(object sender, ObjectEventArgs e)
        {
            // Choosing Normal sets RotationModeOn and any other choice clears it;
            // GetRotationModeName likewise shows Normal when bit 0x02 is set.
            if (e.Value.ToString() == Resources.Normal)
            {
                _deviceSerializeProxy.lCDMeterDisplayMode |= LcdMeterDisplayMode.RotationModeOn;
            }
            else
            {
                _deviceSerializeProxy.lCDMeterDisplayMode &= ~LcdMeterDisplayMode.RotationModeOn;
            }
            view.RotationModeChanged = rotationModeChanged;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Bit 0x04 of the display mode, set when the Test LCD choice is made.
        /// </summary>
        private bool testLcdModeChanged
        {
            get
            {
                return device != null &&
                    ((int)_deviceSerializeProxy.lCDMeterDisplayMode & 0x04) !=
                    ((int)device.LCDMeterDisplayMode & 0x04);
            }
        }

        void view_TestLCDModeChange(object sender, ObjectEventArgs e)
        {
            if (e.Value.ToString() == Resources.TestLCD)
            {
                _deviceSerializeProxy.lCDMeterDisplayMode |= LcdMeterDisplayMode.TestLCDModeOn;
            }
            else
            {
                _deviceSerializeProxy.lCDMeterDisplayMode &= ~LcdMeterDisplayMode.TestLCDModeOn;
            }
            view.TestLCDModeChanged = testLcdModeChanged;
            UpdateViewAfterChange();
        }

        /// <summary>
        /// Bit 0x08 of the display mode, set for the LcdBiasRatio1_6 choice and read back the same
        /// way by GetLCDBiasRatioModeName.
        /// </summary>
        private bool lcdBiasRatioChanged
        {
            get
            {
                return device != null &&
                    ((int)_deviceSerializeProxy.lCDMeterDisplayMode & 0x08) !=
                    ((int)device.LCDMeterDisplayMode & 0x08);
            }
        }

        void view_LcdBiasRatioModeChange(object sender, ObjectEventArgs e)
        {
            if (e.Value.ToString() == Resources.LcdBiasRatio1_6)
            {
                _deviceSerializeProxy.lCDMeterDisplayMode |= LcdMeterDisplayMode.LcdBiasRatioModeOn;
            }
            else
            {
                _deviceSerializeProxy.lCDMeterDisplayMode &= ~LcdMeterDisplayMode.LcdBiasRatioModeOn;
            }
            view.LCDBiasRatioModeChanged = lcdBiasRatioChanged;
            UpdateViewAfterChange();
        }
        #endregion

        #region meterDisplayVariable

        /// <summary>
        /// Compares the whole byte, LCD1, LCD2 and units bits together, and is not part of
        /// DataChanged.
        /// </summary>
        private bool meterDisplayVariableChanged
        {
            get
            {
                return device != null &&
                    _deviceSerializeProxy.lCDMeterDisplayVariable != device.LCDMeterDisplayVariable;
            }
        }

        internal LcdMeterDisplayVariable MeterDisplayVariable
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayVariable; }
        }
        #endregion

        #region meterDisplayDecimalPoint

        private bool meterDisplayDecimalPointChanged
        {
            get
            {
                return device != null &&
                    _deviceSerializeProxy.lCDMeterDisplayDecimalPoint != device.LCDMeterDisplayDecimalPoint;
            }
        }

        /// <summary>
        /// After storing the new decimal point it updates DecimalPoint, which rewrites
        /// _displayFormat, then reformats the proxy's shift and amplitude with it. Example:
        /// switching to one place shows a shift of 2.5 as 2.5 and an amplitude of 10 as 10.0.
        /// </summary>
        void view_MeterDisplayDecimalPointChange(object sender, ObjectEventArgs e)
        {
            // The selected text is turned back into the enum through the resource manager, so it
            // has to be one of the decimal-point strings loaded into the combo.
            _deviceSerializeProxy.lCDMeterDisplayDecimalPoint = (LcdMeterDisplayDecimalPoint)ConvertersLib.Enum.Parse(typeof(LcdMeterDisplayDecimalPoint), e.Value.ToString(), Resources.ResourceManager);
            view.MeterDisplayDecimalPointChanged = meterDisplayDecimalPointChanged;
            view.MeterDisplayDecimalPointInvalid = meterDisplayDecimalPointInvalid;
            DecimalPoint = GetDecimalPoint(_deviceSerializeProxy.LCDMeterDisplayDecimalPoint);
            view.RearrangeShift = _deviceSerializeProxy.RearrangeShift.ToString(_displayFormat);
            view.RearrangeAmpl = _deviceSerializeProxy.RearrangeAmpl.ToString(_displayFormat);
            UpdateViewAfterChange();
        }

        internal LcdMeterDisplayDecimalPoint MeterDisplayDecimalPoint
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayDecimalPoint; }
        }
        #endregion

        #region meterConfigurationChanged

        private bool meterConfigurationChanged
        {
            get
            {
                return device != null &&
                    _deviceSerializeProxy.lCDMeterConfiguration != device.LCDMeterConfiguration;
            }
        }

        void view_MeterConfigurationChange(object sender, ObjectEventArgs e)
        {
            // As with the decimal point, the combo text is parsed back into the enum through the
            // resource manager.
            _deviceSerializeProxy.lCDMeterConfiguration = (LcdMeterConfiguration)ConvertersLib.Enum.Parse(typeof(LcdMeterConfiguration), e.Value.ToString(), Resources.ResourceManager);
            view.MeterConfigurationChanged = meterConfigurationChanged;
            view.MeterConfigurationInvalid = meterConfigurationInvalid;
            UpdateViewAfterChange();
        }

        internal LcdMeterConfiguration MeterConfiguration
        {
            get { return _deviceSerializeProxy.lCDMeterConfiguration; }
        }

        /// <summary>
        /// Any value other than the two named cases falls back to the NotInstalled string.
        /// </summary>
        private String ParseLcdMeterConfigurationToString(LcdMeterConfiguration value)
        {
            switch (value)
            {
                case LcdMeterConfiguration.NotInstalled:
                    return Resources.NotInstalled;
                case LcdMeterConfiguration.IntegralLCD:
                    return Resources.IntegralLCD;
                default:
                    return Resources.NotInstalled;
            }
        }

        /// <summary>
        /// Any text other than the IntegralLCD string maps to NotInstalled.
        /// </summary>
        private LcdMeterConfiguration ParseStringToLcdMeterConfiguration(String value)
        {
            if (value == Resources.IntegralLCD)
            {
                return LcdMeterConfiguration.IntegralLCD;
            }
            return LcdMeterConfiguration.NotInstalled;
        }
        #endregion

        #region localControlChanged

        private bool localControlChanged
        {
            get
            {
                return device != null &&
                    !(_deviceSerializeProxy.lCDControlMode == device.LCDControlMode);
            }
        }

        void view_LocalControlChange(object sender, ObjectEventArgs e)
        {
            // Parses the selected Enabled or Disabled text into the enum, then refreshes the
            // markers.
            _deviceSerializeProxy.lCDControlMode = (LcdLocalControl)ConvertersLib.Enum.Parse(typeof(LcdLocalControl), e.Value.ToString(), Resources.ResourceManager);
            view.LocalControlChanged = localControlChanged;
            view.LocalControlInvalid = localControlInvalid;
            UpdateViewAfterChange();
        }

        internal LcdLocalControl LocalControl
        {
            get { return _deviceSerializeProxy.lCDControlMode; }
        }

        #endregion

        #region userUnitChanged

        /// <summary>
        /// String inequality is ordinal and case-sensitive, so changing only letter case counts as
        /// a change.
        /// </summary>
        private bool userUnitChanged
        {
            get
            {
                return device != null &&
                    _deviceSerializeProxy.userUnit != device.UserUnit;
            }
        }

        void view_UserUnitChange(object sender, TextEventArgs e)
        {
            _deviceSerializeProxy.userUnit = e.Value;
            view.UserUnitChanged = userUnitChanged;
            view.UserUnitInvalid = userUnitInvalid;
            UpdateViewAfterChange();
        }

        internal string UserUnit
        {
            get { return _deviceSerializeProxy.userUnit; }
        }

        #endregion

        #region rearrangeShiftChanged

        /// <summary>
        /// Both sides are rounded to two places before comparing, so small edits may not register.
        /// Example: 1.234 against 1.2349 both round to 1.23 and report no change.
        /// </summary>
        private bool rearrangeShiftChanged
        {
            get
            {
                return device != null &&
                    Math.Round(_deviceSerializeProxy.rearrangeShift, 2) != Math.Round(device.RearrangeShift, 2);
            }
        }

        void view_RearrangeShiftChange(object sender, TextEventArgs e)
        {
            // TryParse writes straight into the proxy field even when parsing fails; the invalid
            // flag then turns Write off through DataValid.
            rearrangeShiftInvalid = !Raport2.Float.TryParse(e.Value, out _deviceSerializeProxy.rearrangeShift);
            view.RearrangeShiftChanged = rearrangeShiftChanged;
            view.RearrangeShiftInvalid = rearrangeShiftInvalid;
            UpdateViewAfterChange();
        }

        internal float RearrangeShift
        {
            get { return _deviceSerializeProxy.rearrangeShift; }
        }
        #endregion

        #region rearrangeAmplChanged
        /// <summary>
        /// Same two-place rounding as the shift comparison.
        /// </summary>
        private bool rearrangeAmplChanged
        {
            get
            {
                return device != null &&
                    Math.Round(_deviceSerializeProxy.rearrangeAmpl, 2) != Math.Round(device.RearrangeAmpl, 2);
            }
        }

        void view_RearrangeAmplChange(object sender, TextEventArgs e)
        {
            // Same pattern as the shift handler: the parser's out value lands in the proxy and the
            // result sets the invalid flag.
            rearrangeAmplInvalid = !Raport2.Float.TryParse(e.Value, out _deviceSerializeProxy.rearrangeAmpl);
            view.RearrangeAmplChanged = rearrangeAmplChanged;
            view.RearrangeAmplInvalid = rearrangeAmplInvalid;
            UpdateViewAfterChange();
        }

        internal float RearrangeAmpl
        {
            get { return _deviceSerializeProxy.rearrangeAmpl; }
        }
        #endregion

        #region lcdDisplyEBiasCntChanged
        private bool contrastChanged
        {
            get
            {
                // Compares the raw contrast bytes without rounding.
                return !(device.LCDMeterDispEBiasCnt == _deviceSerializeProxy.LCDMeterDispEBiasCnt);
            }
        }

        /// <summary>
        /// Only values from 5 to 15 inclusive are stored; an out-of-range value keeps the previous
        /// proxy contrast and marks the field invalid. This handler does not call
        /// UpdateViewAfterChange, so the Write button and OnDataChanged are left as they were.
        /// </summary>
        void view_ContrastChange(object sender, ChangeContrastEventArg e)
        {
            contrastValid = (e.Contrast >= 5) && (e.Contrast <= 15);
            if (contrastValid)
            {
                // The byte cast cannot lose data because the range check has already passed.
                _deviceSerializeProxy.lCDMeterDispEBiasCnt = (byte)e.Contrast;
            }
            view.ContrastChanged = contrastChanged;
            view.ContrastInvalid = !contrastValid;
        }
        #endregion

        /// <summary>
        /// These public getters supply the arguments of Command132 in GetWriteCommands.
        /// </summary>
        public LcdLocalControl LcdLocalControl
        {
            get { return _deviceSerializeProxy.lCDControlMode; }
        }
        public LcdMeterConfiguration LcdMeterConf
        {
            get { return _deviceSerializeProxy.lCDMeterConfiguration; }
        }
        public LcdMeterDisplayDecimalPoint LcdMeterDisplDecPoint
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayDecimalPoint; }
        }
        public LcdMeterDisplayMode LcdMeterDisplMode
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayMode; }
        }
        public LcdMeterDisplayVariable LcdMeterDisplVar
        {
            get { return _deviceSerializeProxy.lCDMeterDisplayVariable; }
        }

        public byte LCDMeterDispEBiasCnt { get { return _deviceSerializeProxy.LCDMeterDispEBiasCnt; } }

        #region helpers methods

        /// <summary>
        /// Completion callback for host.DoCommands; redraws from the stored device through the view
        /// overload.
        /// </summary>
        private void UpdateView()
        {
            UpdateView(view);
        }

        public void UpdateView(ILCDDevice device)
        {
            UpdateView(device, view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView(device, view);
        }


        /// <summary>
        /// Copies each field from the given device into the proxy and the view, then recomputes all
        /// changed flags against this.device. DecimalPoint is set first so shift and amplitude are
        /// formatted with the device's decimal count. Nothing happens while this.device is null.
        /// </summary>
        public void UpdateView(ILCDDevice device, IPluginView view)
        {
            // The guard tests the field, while the copying reads the device parameter, which can
            // be a different object such as one passed in through SetProxyDevice.
            if (this.device != null)
            {
                view.BtnReadEnabled = true;
                view.BtnWriteEnabled = true;
                DecimalPoint = GetDecimalPoint(device.LCDMeterDisplayDecimalPoint);
                _deviceSerializeProxy.lCDControlMode = device.LCDControlMode;
                if (device.LCDControlMode == LcdLocalControl.Enabled)
                {
                    view.LocalControl = Resources.Enabled;
                }
                else
                {
                    view.LocalControl = Resources.Disabled;
                }
                _deviceSerializeProxy.lCDMeterConfiguration = device.LCDMeterConfiguration;
                if (device.LCDMeterConfiguration == LcdMeterConfiguration.NotInstalled)
                {
                    view.MeterConfiguration = Resources.NotInstalled;
                }
                else
                {
                    view.MeterConfiguration = Resources.IntegralLCD;
                }
                _deviceSerializeProxy.lCDMeterDisplayDecimalPoint = device.LCDMeterDisplayDecimalPoint;
                view.MeterDisplayDecimalPoint =ConvertersLib.Enum.GetDescription(device.LCDMeterDisplayDecimalPoint);
                _deviceSerializeProxy.lCDMeterDisplayMode = device.LCDMeterDisplayMode;
                view.InversionMode = GetInversionModeName(device.LCDMeterDisplayMode);
                view.RotationMode = GetRotationModeName(device.LCDMeterDisplayMode);
                view.TestLCDMode = GetTestLCDModeName(device.LCDMeterDisplayMode);
                view.LcdBiasRatioMode = GetLCDBiasRatioModeName(device.LCDMeterDisplayMode);
                _deviceSerializeProxy.lCDMeterDisplayVariable = device.LCDMeterDisplayVariable;
                view.LCD1DisplayVar = GetLCD1DisplayVarDisplayName(device.LCDMeterDisplayVariable);
                view.LCD2DisplayVar = GetLCD2DisplayVarDisplayName(device.LCDMeterDisplayVariable);
                // The units flag is bit 0x08 of the display variable.
                view.DisplayUnits = (((byte)device.LCDMeterDisplayVariable) & 0x08) == 0x08;
                _deviceSerializeProxy.userUnit = device.UserUnit;
                view.UserUnit = device.UserUnit;
                _deviceSerializeProxy.rearrangeShift = device.RearrangeShift;
                view.RearrangeShift = device.RearrangeShift.ToString(_displayFormat);
                _deviceSerializeProxy.rearrangeAmpl = device.RearrangeAmpl;
                view.RearrangeAmpl = device.RearrangeAmpl.ToString(_displayFormat);
                _deviceSerializeProxy.lCDMeterDispEBiasCnt = device.LCDMeterDispEBiasCnt;
                view.Contrast = device.LCDMeterDispEBiasCnt;
                view.ContrastChanged = contrastChanged;
                // contrastValid keeps its last value; a refresh from the device does not recheck
                // the 5 to 15 range.
                view.ContrastInvalid = !contrastValid;
                view.LocalControlChanged = localControlChanged;
                view.MeterConfigurationChanged = meterConfigurationChanged;
                view.MeterDisplayDecimalPointChanged = meterDisplayDecimalPointChanged;
                view.InversionModeChanged = meterDisplayModeChanged;
                view.RotationModeChanged = rotationModeChanged;
                view.TestLCDModeChanged = testLcdModeChanged;
                view.LCDBiasRatioModeChanged = lcdBiasRatioChanged;
                view.DisplayUnitsChanged = lcd2DisplayUnitsChanged;
                view.Lcd1DisplayVariableChanged = lcd1DisplayVariableChanged;
                view.Lcd2DisplayVariableChanged = lcd2DisplayVariableChanged;
                view.UserUnitChanged = userUnitChanged;
                view.RearrangeShiftChanged = rearrangeShiftChanged;
                view.RearrangeAmplChanged = rearrangeAmplChanged;
                // Pushes the device's decimal count to every registered plugin on each refresh.
                foreach (var plugin in ConfigurableDecimalPointPlugins)
                {
                    plugin.DecimalPoint = DecimalPoint;
                }
            }
        }



        /// <summary>
        /// Unknown enum values fall back to 3, the same as the starting _decimalPoint.
        /// </summary>
        private static int GetDecimalPoint(LcdMeterDisplayDecimalPoint lcdMeterDisplayDecimalPoint)
        {
            switch (lcdMeterDisplayDecimalPoint)
            {
                case LcdMeterDisplayDecimalPoint.ZeroDecimalPoints:
                    return 0;
                case LcdMeterDisplayDecimalPoint.OneDecimalPoint:
                    return 1;
                case LcdMeterDisplayDecimalPoint.TwoDecimalPoints:
                    return 2;
                case LcdMeterDisplayDecimalPoint.ThreeDecimalPoints:
                    return 3;
                case LcdMeterDisplayDecimalPoint.FourDecimalPoints:
                    return 4;
                case LcdMeterDisplayDecimalPoint.FiveDecimalPoints:
                    return 5;
                default:
                    return 3;
            }
        }

        private static String GetInversionModeName(LcdMeterDisplayMode lcdMeterDisplayMode)
        {
            if (((int)lcdMeterDisplayMode & 0x01) == 0x01)
            {
                return Resources.Reverse;
            }
            else
            {
                return Resources.Normal;
            }
        }

        /// <summary>
        /// A set 0x02 bit reads as Normal and a clear bit as Rotation, the reverse of the other
        /// mode bits.
        /// </summary>
        private static String GetRotationModeName(LcdMeterDisplayMode lcdMeterDisplayMode)
        {
            if (((int)lcdMeterDisplayMode & 0x02) == 0x02)
            {
                return Resources.Normal;
            }
            else
            {
                return Resources.Rotation;
            }
        }

        private static String GetTestLCDModeName(LcdMeterDisplayMode lcdMeterDisplayMode)
        {
            if (((int)lcdMeterDisplayMode & 0x04) == 0x04)
            {
                return Resources.TestLCD;
            }
            else
            {
                return Resources.NormalMode;
            }
        }

        private static String GetLCDBiasRatioModeName(LcdMeterDisplayMode lcdMeterDisplayMode)
        {
            if (((int)lcdMeterDisplayMode & 0x08) == 0x08)
            {
                return Resources.LcdBiasRatio1_6;
            }
            else
            {
                return Resources.LcdBiasRatio1_5;
            }
        }

        private String GetLCD1DisplayVarDisplayName(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            return GetLcd1DisplayVariableNameStrategy(lcdMeterDisplayVariable);
        }

        /// <summary>
        /// Mpc5 layout: bit 0 alone picks Percent of range over Current.
        /// </summary>
        private static string GetLCD1DisplayVarDisplayNameMpc5(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            {
                if (((byte)lcdMeterDisplayVariable & 0x01) == 0x01)
                {
                    return Resources.PercentOfRange;
                }
                else
                {
                    return Resources.Current;
                }
            }
        }

        /// <summary>
        /// Keeps the two low bits and matches them against the Mpc2 enum members; a value that
        /// matches none shows as Current.
        /// </summary>
        private static string GetLCD1DisplayVarDisplayNameMpc2(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            lcdMeterDisplayVariable = (LcdMeterDisplayVariable)((byte)lcdMeterDisplayVariable & 3);
            switch (lcdMeterDisplayVariable)
            {
                case LcdMeterDisplayVariable.Mpc2_PercentOfRange : return Resources.PercentOfRange;
                case LcdMeterDisplayVariable.Mpc2_Pressure: return Resources.Pressure;
                case LcdMeterDisplayVariable.Mpc2_UserRerange: return Resources.UserRerange;
                default: return Resources.Current;
            }
        }

        private String GetLCD2DisplayVarDisplayName(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            return GetLcd2DisplayVariableNameStrategy(lcdMeterDisplayVariable);
        }

        /// <summary>
        /// Keeps bits 1 and 2 (mask 6) and matches them against the LCD2 enum members; anything
        /// else shows Pressure. Example: 0x0F masked gives 0x06.
        /// </summary>
        private static string GetLCD2DisplayVarDisplayNameMpc5(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            {
                lcdMeterDisplayVariable = (LcdMeterDisplayVariable)((byte)lcdMeterDisplayVariable & 6);
                switch (lcdMeterDisplayVariable)
                {
                    case LcdMeterDisplayVariable.HeadTemp:
                        return Resources.HeadTemp;
                    case LcdMeterDisplayVariable.ElectronicTemp:
                        return Resources.ElectronicTemp;
                    case LcdMeterDisplayVariable.UserRerange:
                        return Resources.UserRerange;
                    default:
                        return Resources.Pressure;
                }
            }
        }

        /// <summary>
        /// There is no second line in this layout, so an empty string is shown.
        /// </summary>
        private static string GetLCD2DisplayVarDisplayNameMpc2(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Returns the live edit buffer itself, so later edits are visible through the returned
        /// reference.
        /// </summary>
        public SerializeProxyDevice GetProxyDevice()
        {
            return _deviceSerializeProxy;
        }

        /// <summary>
        /// Values are applied only through UpdateView, so nothing is loaded before Device has been
        /// assigned.
        /// </summary>
        public void SetProxyDevice(SerializeProxyDevice device)
        {
            UpdateView(device as ILCDDevice);
        }

        /// <summary>
        /// Runs after every edit except contrast: the Write button is recomputed first, then the
        /// hosting form is notified.
        /// </summary>
        private void UpdateViewAfterChange()
        {
            LocalValidateData();

            // powiadomienie dla formatki obsługującej cały plugin
            if (OnDataChanged != null)
            {
                OnDataChanged(this, new EventArgs());
            }
        }

        private void LocalValidateData()
        {
            view.BtnWriteEnabled = DataValid;
        }

        /// <summary>
        /// Builds a report by running the normal view pipeline against a ReportGeneratorProxy made
        /// from the device: handlers and labels are attached, values copied, then the proxy exports
        /// its section.
        /// </summary>
        public ReportSection GetReportSection()
        {
            var proxy = new ReportGeneratorProxy(device);
            InitializeView(proxy);
            UpdateView(proxy);
            return proxy.ExportSection();
        }

        /// <summary>
        /// Accepts 0 to 7; other values are ignored and leave both the count and the format
        /// unchanged. Example: 4 gives the format 0.0000, 0 gives 0.
        /// </summary>
        public int DecimalPoint
        {
            get { return _decimalPoint; }
            set
            {
                if (value > 0 && value < 8)
                {
                    _decimalPoint = value;
                    // new String('0', value) puts exactly value zeros after the point.
                    _displayFormat = "0." + new String('0', value);
                }
                else if (value == 0)
                {
                    _decimalPoint = value;
                    _displayFormat = "0";
                }
            }
        }

        /// <summary>
        /// Setting this rebuilds the combo lists; when the value is false a device must already be
        /// assigned, because the model checks then read it.
        /// </summary>
        public bool DeviceWithNewLCD
        {
            get { return deviceWithNewLCD; }
            set
            {
                deviceWithNewLCD = value;
                SetViewComboDataSets();
            }
        }

        /// <summary>
        /// Picks the LCD2 and decimal-point lists by model, tested in this order: new LCD or Mpt5,
        /// then Mpc4, then Mpc2, then anything else. The new-LCD flag wins over the model test, so
        /// an Mpc4 with DeviceWithNewLCD set gets the new-LCD lists.
        /// </summary>
        private void SetViewComboDataSets()
        {
            if (deviceWithNewLCD || device.IsMpt5Device())
            {
                view.LCD2DataSet = lcd2DisplayVarValuesNewLCD;
                view.MeterDisplayDecimalPointValDataSet = meterDisplayDecimalPointValuesNewLCD;
            }
            else if (device.IsMpc4Device())
            {
                view.LCD2DataSet = lcd2DisplayVarValuesEmpty;
                view.MeterDisplayDecimalPointValDataSet = meterDisplayDecimalPointValuesMpc4;
            }
            else if (device.IsMpc2Device())
            {
                view.LCD2DataSet = lcd2DisplayVarValuesEmpty;
                view.MeterDisplayDecimalPointValDataSet = meterDisplayDecimalPointValues;
            }
            else
            {
                view.LCD2DataSet = lcd2DisplayVarValues;
                view.MeterDisplayDecimalPointValDataSet = meterDisplayDecimalPointValues;
            }
        }


        /// <summary>
        /// Returns the shared empty collection when there is no host modem or no device; otherwise
        /// two transactions, Command133 then Command245, in that order.
        /// </summary>
        public ICollection<ICommand> GetReadCommands()
        {
            if (modem == null || device == null)
            {
                return CommandsCollection.Empty;
            }

            return new ICommand[] { new HartLongCommandTransaction(modem, device, new Command133(device)), 
                                    new HartLongCommandTransaction(modem, device, new Command245(device)) };
        }

        /// <summary>
        /// Command132 carries the display settings from the proxy getters and Command244 the user
        /// unit, shift and amplitude; with reset true Command42 is added as a third transaction in
        /// a new list, leaving the basic array as it is.
        /// </summary>
        public ICollection<ICommand> GetWriteCommands(bool reset)
        {
            if (modem == null || device == null)
            {
                return CommandsCollection.Empty;
            }

            ICommand[] basicCommands = new ICommand[] { new HartLongCommandTransaction(modem, device, new Command132(device, LcdLocalControl,
                                    LcdMeterConf, LcdMeterDisplMode, LcdMeterDisplVar, LcdMeterDisplDecPoint, LCDMeterDispEBiasCnt)), 
                                    new HartLongCommandTransaction(modem, device, new Command244(device, UserUnit, RearrangeShift, RearrangeAmpl)) };
            if (reset)
            {
                return new List<ICommand>(basicCommands) { new HartLongCommandTransaction(modem, device, new Command42(device)) };
            }
            return basicCommands;
        }

        /// <summary>
        /// Null when no host has been assigned, which makes both command builders return the empty
        /// collection.
        /// </summary>
        private CommandTransactionLib.IModem modem
        {
            get
            {
                if (host != null)
                {
                    return host.Modem;
                }
                return null;
            }
        }

        /// <summary>
        /// Created empty in the constructor; UpdateView pushes the decimal count into each entry on
        /// every refresh.
        /// </summary>
        public IList<IConfigurableDecimalPointPlugin> ConfigurableDecimalPointPlugins { get; private set; }
    }
}
