/*
 * Runs the wizard step where the user enters a new primary-variable value and unit and writes it
 * to the device. The constructor builds the view, wires its events, sets the starting unit from
 * the shared WizardLogic, and at once runs the load routine. That routine reads sensor type and
 * input range, then starts a command-1 loop whose callbacks refresh the current PV display. Each
 * edit of the new value or unit re-parses it and compares it with the device PV at the logic's
 * decimal precision. The write button converts the value by unit, sensor type and input range,
 * then sends it through DoCommand203.
 */
using System;
using System.Windows.Forms;
using Li24InputCalibrationPlugin.Calculations;
using CommandExeLib;
using CommandTransactionLib;
using CommonWizard;
using ConvertersLib;
using CommonControls;
using HartUniversalCommandsLib;
using Li24InputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep;
using Progress;
using Raport2;
using ValueWithUnitLib;
using Resource = Li24InputCalibrationPlugin.Properties.Resource;

namespace Li24InputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    public class CalibrateGainPresenter : IStep, IDisposable
    {
        private readonly ICalibrateGainStep _gui;
        private readonly WizardLogic _logic;
        private readonly IProgressCallback _nullProgressView;
        /// <summary>
        /// Created in gui_OnLoad with its event handlers attached, and only set to null in Dispose.
        /// </summary>
        private CommandsLoopExecutor _exec;
        private UnitsCodes _newPvUnitCode;
        private float _newPvValue;
        /// <summary>
        /// Set while the last typed text failed to parse; it blocks the write button and forces the
        /// changed flag to false.
        /// </summary>
        private bool _newPvValueInvalid;
        private IWizard _wizard;

        public CalibrateGainPresenter(WizardLogic logic)
        {
            _logic = logic;
            _gui = new CalibrateGain();
            _nullProgressView = new NullProgressView((Control)_gui);
            _gui.NewPvValueChange += gui_NewPvValueChange;
            _gui.NewPvUnitCodeChange += gui_NewPvUnitCodeChange;
            _gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;
            var lookups = new LookUpDataSet(logic.Device);
            _gui.SetDataSource(lookups);
            // The comparison and the unit list start from the unit that the shared logic currently
            // holds, until the user picks another.
            _newPvUnitCode = _logic.PvUnitsCode;
            _gui.NewPvValueUnitCode = _logic.PvUnitsCode.GetDescription();
            // The load routine is called directly from the constructor, so the device reads and
            // the polling loop start when the presenter is created.
            gui_OnLoad(this, new EventArgs());
        }

        /// <summary>
        /// Wraps both the device PV and the entered value with their own units and compares them at
        /// _logic.DecimalPoint, so it is true only when they differ at that precision.
        /// </summary>
        private bool NewPvValueChanged
        {
            get
            {
                IHartUniversalDevice device = _logic.Device;
                AbsoluteValueWithUnit v1 = ((double)device.PrimaryVariable).CreateAbsoluteValueWithUnit(device.PVUnitsCode);
                AbsoluteValueWithUnit v2 = ((double)_newPvValue).CreateAbsoluteValueWithUnit(_newPvUnitCode);
                return !Comparer.IsEqual(v1, v2, _logic.DecimalPoint);
            }
        }

        public void Dispose()
        {
            _exec = null;
        }

        public IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextText = Resource.EndButtonText;
            }
        }

        public Control Gui
        {
            get { return _gui as Control; }
        }

        public void Next()
        {
            // Ends the progress view before handing control back to the wizard; Previous and
            // Cancel do the same.
            _nullProgressView.End();
            _wizard.EndWizard();
        }

        public void Previous()
        {
            _nullProgressView.End();
            // Returning builds a fresh zero-step presenter on the same WizardLogic, so state such
            // as PvUnitsCode carries across.
            _wizard.SetStep(new CalibrateZeroPresenter(_logic));
        }

        public void Cancel()
        {
            _nullProgressView.End();
        }

        public string StepDescription
        {
            get { return Resource.SetSensorUpperTrimPoint; }
        }

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            // On a warning or an error the command status text takes the place of the PV value in
            // the display.
            _gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            _gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {}

        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            _gui.CurrentPvValue =
                _logic.Device.PrimaryVariable.ToString(_logic.DisplayFormat);
            _gui.CurrentPvUnitCode =
                _logic.Device.PVUnitsCode.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager);
            // Recomputed after each poll because the device PV can change while the entered value
            // stays the same.
            _gui.NewPvValueChanged = !_newPvValueInvalid && NewPvValueChanged;
        }

        private void gui_OnLoad(object sender, EventArgs e)
        {
            _logic.ReadCurrentSensorTypeAndInputRangeViaCommand145FromDevice(_nullProgressView);
            // The loop runs only command 1; each execution updates the PV value and unit through
            // OnCommandExecuted.
            _exec = new CommandsLoopExecutor(_nullProgressView, new ICommand[] { _logic.GetCommand1() });
            _exec.OnCommandExecuted += OnCommandExecuted;
            _exec.OnCommandException += OnCommandException;
            _exec.OnCommandError += OnCommandError;
            _exec.OnCommandWarning += OnCommandWarning;
            _exec.Execute();
        }

        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e)
        {
            // Converts the entered number from its selected unit into that unit's base unit before
            // sensor-specific mapping.
            double valueInBaseUnit = Helpers.GetValueInBaseUnit(_newPvValue, _newPvUnitCode);
            double inputValueDependsOnSensorTypeOrDisplayMessageIfNotFound;
            try
            {
                inputValueDependsOnSensorTypeOrDisplayMessageIfNotFound =
                    Helpers.GetInputValueDependsOnSensorTypeOrDisplayMessageIfNotFound(valueInBaseUnit, _logic.Device.SensorType);
            }
            catch (ArgumentException)
            {
                // An ArgumentException from the sensor-type mapping ends the click without sending
                // anything to the device.
                return;
            }
            // The unit sent with the value comes from the device's input range, not from the unit
            // the user picked.
            UnitsCodes baseUnitDependsOnInputRange = Helpers.GetBaseUnitDependsOnInputRange(_logic.Device.InputRange);
            _logic.DoCommand203(_nullProgressView, baseUnitDependsOnInputRange, (float)inputValueDependsOnSensorTypeOrDisplayMessageIfNotFound);
        }

        private void gui_NewPvValueChange(object sender, TextEventArgs e)
        {
            // _newPvValue is the out target, so it is overwritten even when parsing fails; only
            // the flag records validity.
            if (!Float.TryParse(e.Value, out _newPvValue))
                _newPvValueInvalid = true;
            else
                _newPvValueInvalid = false;
            _gui.SetOperationEnabled = !_newPvValueInvalid;
            _gui.NewPvValueInvalid = _newPvValueInvalid;
            _gui.NewPvValueChanged = !_newPvValueInvalid && NewPvValueChanged;
        }

        private void gui_NewPvUnitCodeChange(object sender, ObjectEventArgs e)
        {
            // The selected item's text is parsed to a UnitsCodes value, turned back into its name
            // and parsed again before the cast.
            _newPvUnitCode =
                (UnitsCodes)
                ConvertersLib.Enum.Parse(typeof(UnitsCodes),
                    ConvertersLib.Enum.Parse(typeof(UnitsCodes), e.Value.ToString()).ToString());
            // Stored on the shared WizardLogic so the chosen unit persists when another step is
            // built from the same logic.
            _logic.PvUnitsCode = _newPvUnitCode;
            _gui.NewPvValueChanged = !_newPvValueInvalid && NewPvValueChanged;
        }
    }
}
