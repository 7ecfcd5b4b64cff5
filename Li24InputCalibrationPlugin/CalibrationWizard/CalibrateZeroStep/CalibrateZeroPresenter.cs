/*
 * Runs the wizard step that sets the sensor's lower trim point. On construction it reads the
 * device's sensor type and input range, then starts a command executor on command 1 whose results
 * show the current primary variable. On the write button, the entered value is converted to base
 * units, mapped through the sensor type's calculation to an ohm or volt input value, and sent with
 * command 202. Each edit and each executed read refreshes whether the entry differs from the
 * reading.
 */
using System;
using CommandExeLib;
using CommonControls;
using CommonWizard;
using ConvertersLib;
using Li24HartCommandsLib;
using Li24InputCalibrationPlugin.CalibrationWizard.CalibrateGainStep;
using Li24InputCalibrationPlugin.Properties;
using Resource = Li24InputCalibrationPlugin.Properties.Resource;
using Raport2;
using ValueWithUnitLib;
using Enum = ConvertersLib.Enum;

namespace Li24InputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep
{
    public class CalibrateZeroPresenter : IStep, IDisposable
    {
        private readonly ICalibrateZeroView gui;
        private readonly WizardLogic logic;
        /// <summary>
        /// This progress view is shared by the read loop, command 145 and command 202, and is ended
        /// before the step is left.
        /// </summary>
        private readonly Progress.IProgressCallback nullProgressView;
        private CommandsLoopExecutor exec;

        /// <summary>
        /// These hold the entered target unit and value; newPvValueInvalid is true when the last
        /// text did not parse, and then no difference from the reading is flagged.
        /// </summary>
        private HartUniversalCommandsLib.UnitsCodes newPvUnitCode;
        private float newPvValue;
        private bool newPvValueInvalid;

        private IWizard wizard;

        public CalibrateZeroPresenter(WizardLogic logic)
        {
            this.logic = logic;
            gui = new CalibrateZeroValue();
            nullProgressView = new NullProgressView(gui as System.Windows.Forms.Control);
            var ds = new LookUpDataSet(logic.Device);
            gui.SetDataSource(ds);

            gui.NewPvUnitCodeChange += gui_NewPvUnitCodeChange;
            gui.NewPvValueChange += gui_NewPvValueChange;
            gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;

            newPvUnitCode = this.logic.PvUnitsCode;
            gui.NewPvValueUnitCode = Enum.GetDescription(this.logic.PvUnitsCode);

            // The device is read and the executor started directly from the constructor, as soon
            // as the presenter exists, rather than from a GUI event.
            gui_OnLoad(this, new EventArgs());
        }

        #region IDisposable Members

        public void Dispose()
        {
            exec = null;
        }

        #endregion

        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                // Going back is disabled for this step, matching the empty Previous.
                wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextText = Resource.NextButtonText;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return gui as System.Windows.Forms.Control; }
        }

        public void Next()
        {
            nullProgressView.End();
            wizard.SetStep(new CalibrateGainStep.CalibrateGainPresenter(logic));
        }

        public void Previous()
        {
        }

        public void Cancel()
        {
            nullProgressView.End();
        }

        public string StepDescription
        {
            get { return Resource.SetSensorLowerTrimPoint; }
        }

        #endregion

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {
        }

        /// <summary>
        /// After each executed read, the current value and unit are shown using WizardLogic's
        /// display format, and the changed flag is recomputed against the new reading.
        /// </summary>
        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            gui.CurrentPvValue = logic.Device.PrimaryVariable.ToString(logic.DisplayFormat);
            gui.CurrentPvUnitCode = Enum.GetDescription(logic.Device.PVUnitsCode, HartUniversalCommandsLib.Resource.ResourceManager);
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }
        private void gui_OnLoad(object sender, EventArgs e)
        {
            // This must run before any write, because the write reads Device.SensorType and
            // Device.InputRange to choose the calculation and the unit.
            logic.ReadCurrentSensorTypeAndInputRangeViaCommand145FromDevice(nullProgressView);

            exec = new CommandsLoopExecutor(nullProgressView, new[] {logic.GetCommand1()});
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;
            exec.Execute();
        }
        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e)
        {
           
            double valueInBaseUnit = Calculations.Helpers.GetValueInBaseUnit(newPvValue, newPvUnitCode);
            double inputValue;
            try
            {
               inputValue = Calculations.Helpers.GetInputValueDependsOnSensorTypeOrDisplayMessageIfNotFound(valueInBaseUnit, logic.Device.SensorType);

            }
            catch (ArgumentException ex)
            {
                // The helper has already shown the unsupported-sensor message, so the write is
                // skipped without further notice.
                return;
            }

            // For example, a Linear sensor on a resistance range with 50 entered in the base unit
            // sends 50 Ω unchanged; the double is narrowed to float for the command.
            HartUniversalCommandsLib.UnitsCodes baseUnit = Calculations.Helpers.GetBaseUnitDependsOnInputRange(logic.Device.InputRange);
            logic.DoCommand202(nullProgressView,baseUnit ,(float) inputValue);

        }
        /// <summary>
        /// This is recomputed on every access from the live device reading, and compares it with
        /// the entry as absolute values with units to logic.DecimalPoint precision.
        /// </summary>
        private bool newPvValueChanged
        {
            get
            {
                AbsoluteValueWithUnit currentValue = logic.Device.PrimaryVariable.CreateAbsoluteValueWithUnit(logic.Device.PVUnitsCode);
                var valueEntered = ((float) newPvValue).CreateAbsoluteValueWithUnit(newPvUnitCode);
                return !Comparer.IsEqual(currentValue, valueEntered,logic.DecimalPoint );
               }
        }

        private void gui_NewPvValueChange(object sender, TextEventArgs e)
        {
            // Text that Float.TryParse rejects marks the entry invalid, which disables the write
            // operation and clears the changed indication.
            if (!Float.TryParse(e.Value, out newPvValue))
            {
                newPvValueInvalid = true;
            }
            else
            {
                newPvValueInvalid = false;
            }

            gui.SetOperationEnabled = !newPvValueInvalid;
            gui.NewPvValueInvalid = newPvValueInvalid;
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }

        private void gui_NewPvUnitCodeChange(object sender, ObjectEventArgs e)
        {
            newPvUnitCode =
                (HartUniversalCommandsLib.UnitsCodes)
                    Enum.Parse(typeof (HartUniversalCommandsLib.UnitsCodes), Enum.Parse(typeof (HartUniversalCommandsLib.UnitsCodes), e.Value.ToString()).ToString());
            // The unit is stored back into WizardLogic, which the constructor reads, so the choice
            // is shared with the rest of the wizard.
            logic.PvUnitsCode = newPvUnitCode;
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }
    }
}
