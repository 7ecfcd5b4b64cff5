/*
 * Runs the zero-point step of the calibration wizard for one input channel, chosen by InputType.
 * The constructor builds the view and wires its events. It then starts a looping executor that
 * keeps sending the command from logic.GetCommand3(), and fills the entry box with the lower
 * sensor limit plus the wizard's padding. Each executed command refreshes the shown SV or TV
 * reading and recomputes whether the typed value differs from the device reading. Typing reparses
 * the value and toggles the write action. Writing first passes the value through WizardLogic, then
 * runs the SV1 or SV2 zero calibration. Next passes the same logic and channel to the gain step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using CommonControls;
using CommonWizard;
using HartUniversalCommandsLib;
using Raport2;
using APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep;
using APT2kInputCalibrationPlugin.Properties;
using ValueWithUnitLib;
using ConvertersLib;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep {
    public class CalibrateZeroPresenter : IStep, IDisposable {
        private readonly InputType _input;
        private readonly ICalibrateZeroView gui;
        private readonly WizardLogic logic;
        private readonly Progress.IProgressCallback nullProgressView;
        /// <summary>
        /// Created in gui_OnLoad; Dispose only clears this reference.
        /// </summary>
        private CommandsLoopExecutor exec;
        // The written value is in the unit of the SV or TV reading the step shows.
        private UnitsCodes NewPvUnitCode => _input == InputType.Sv1 ? ((HartUniversalDeviceWrapper) logic.Device).SVUnitsCode : ((HartUniversalDeviceWrapper) logic.Device).TVUnitsCode;
        private float newPvValue;
        /// <summary>
        /// Set when the last text from the view failed to parse; while true, the write action stays
        /// disabled and the value is never reported as changed.
        /// </summary>
        private bool newPvValueInvalid;
        private IWizard wizard;

        public CalibrateZeroPresenter(WizardLogic logic, InputType input) {
            _input = input;
            this.logic = logic;
            gui = new CalibrateZeroValue();
            // Progress callback bound to the view; it is passed to the command loop and to the
            // calibration calls, and ended on Next or Cancel.
            nullProgressView = new NullProgressView(gui as Control);

            gui.NewPvValueChange += gui_NewPvValueChange;
            gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;

            gui.CurrentPvUnitCode = ConvertersLib.Enum.GetDescription(this.logic.PvUnitsCode);
            // Called directly so polling starts as soon as the step is built, without waiting for
            // a view event.
            gui_OnLoad(this, new EventArgs());
            // Seeds the entry with the lower sensor limit plus padding; for example, a limit of
            // -50 with padding 1 gives the text -49.
            gui.NewPvValue = ((HartUniversalDeviceWrapper) logic.Device).LowerSensorLimit + WizardLogic.SensorLimitPadding + "";
        }

        /// <summary>
        /// True when the typed value, taken in NewPvUnitCode, differs from the device's primary
        /// variable in its PV unit, compared at the precision given by logic.DecimalPoint.
        /// </summary>
        private bool newPvValueChanged {
            get {
                var value1 = ((double) ((HartUniversalDeviceWrapper) logic.Device).PrimaryVariable).CreateAbsoluteValueWithUnit(((HartUniversalDeviceWrapper) logic.Device).PVUnitsCode);
                var value2 = ((double) newPvValue).CreateAbsoluteValueWithUnit(NewPvUnitCode);
                return !Comparer.IsEqual(value1, value2, logic.DecimalPoint);
            }
        }

        #region IDisposable Members

        public void Dispose() {
            exec = null;
        }

        #endregion IDisposable Members

        #region IStep Members

        public IWizard Wizard {
            set {
                wizard = value;
                // Previous does nothing in this step, so its button is disabled.
                wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextText = Properties.Resources.NextButtonText;
            }
        }

        public Control Gui {
            get {
                return gui as Control;
            }
        }

        public void Next() {
            nullProgressView.End();
            // The gain step gets the same logic and channel, so both trim points go to one input.
            wizard.SetStep(new CalibrateGainPresenter(logic, _input));
        }

        public void Previous() {
        }

        public void Cancel() {
            this.nullProgressView.End();
        }

        public string StepDescription {
            get {
                return Resources.SetSensorLowerTrimPoint;
            }
        }

        #endregion IStep Members

        private void OnCommandWarning(object sender, CommandExeEventArgs args) {
            gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandError(object sender, CommandExeEventArgs args) {
            gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args) {
        }

        /// <summary>
        /// Runs after each command in the loop; Sv1 shows the second variable and any other input
        /// shows the third, formatted with logic.DisplayFormat.
        /// </summary>
        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args) {
            if (_input == InputType.Sv1) {
                gui.CurrentPvValue = ((HartUniversalDeviceWrapper) logic.Device).SecondVariable.ToString(logic.DisplayFormat);
                gui.CurrentPvUnitCode = ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper) logic.Device).SVUnitsCode, Resource.ResourceManager);
            }
            else {
                gui.CurrentPvValue = ((HartUniversalDeviceWrapper) logic.Device).ThirdVariable.ToString(logic.DisplayFormat);
                gui.CurrentPvUnitCode = ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper) logic.Device).TVUnitsCode, Resource.ResourceManager);
            }

            // The value counts as changed only when it parsed and differs from the device reading.
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }

        private void gui_OnLoad(object sender, EventArgs e) {
            exec = new CommandsLoopExecutor(nullProgressView, new ICommand[] { logic.GetCommand3() });
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;

            exec.Execute();
        }

        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e) {
            // On a failed check a message box is shown and nothing is written to the device.
            if (logic.IsZeroValueValid(newPvValue)) {
                // Only Sv2 uses the SV2 routine; every other input, Sv1 included, goes through
                // SV1.
                if (_input == InputType.Sv2)
                    logic.DoZeroCalibrationSV2(nullProgressView, NewPvUnitCode, newPvValue);
                else
                    logic.DoZeroCalibrationSV1(nullProgressView, NewPvUnitCode, newPvValue);
            }
            else {
                Raport2.MessageBox.Show("Punkty kalibracji muszą być oddalone o minimalną wartość kalibracji.", "Komunikat",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void gui_NewPvValueChange(object sender, TextEventArgs e) {
            // Each edit reparses the whole text; a failed parse disables the write action and
            // flags the entry in the view.
            newPvValueInvalid = !Raport2.Float.TryParse(e.Value, out newPvValue);
            gui.SetOperationEnabled = !newPvValueInvalid;
            gui.NewPvValueInvalid = newPvValueInvalid;
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }
    }
}
