/*
 * Drives the gain step of the calibration wizard for the SV or TV input: it reads the current
 * value, takes a target value from the user and writes it as the gain point. The constructor runs
 * command 3 once, and OnCommandExecuted shows the chosen reading and re-evaluates the write
 * button. Edits reach gui_NewPvValueChange, which parses them into newPvValue; the click handler
 * checks that value with logic.IsGainValueValid before calling the SV1 or SV2 calibration.
 */
using System;
using CommandExeLib;
using CommonWizard;
using APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep;
using APT2kInputCalibrationPlugin.Properties;
using HartUniversalCommandsLib;
using Progress;
using Raport2;
using ValueWithUnitLib;
using Enum = ConvertersLib.Enum;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    /// <summary>
    /// Sv1 selects SecondVariable with SV units, Sv2 selects ThirdVariable with TV units.
    /// </summary>
    public enum InputType { Sv1, Sv2 }
    public class CalibrateGainPresenter : IStep
    {
        private readonly InputType _input;
        private readonly ICalibrateGainStep gui;
        private readonly WizardLogic logic;
        private readonly IProgressCallback nullProgressView;
        private CommandsLoopExecutor exec;
        // The written value is in the unit of the SV or TV reading the step shows.
        private UnitsCodes NewPvUnitCode => _input == InputType.Sv1 ? logic.Device.SVUnitsCode : logic.Device.TVUnitsCode;
        private float newPvValue;
        private bool newPvValueInvalid;
        private IWizard wizard;

        /// <summary>
        /// The NewPvValueChange handler is attached before NewPvValue is set, so the default text
        /// (upper sensor limit minus WizardLogic.SensorLimitPadding) passes through
        /// gui_NewPvValueChange and fills newPvValue at once. gui_OnLoad is called directly, and
        /// the unit label set from logic.PvUnitsCode is replaced once command 3 completes.
        /// </summary>
        public CalibrateGainPresenter(WizardLogic logic,InputType input)
        {
            _input = input;
            this.logic = logic;
            gui = new CalibrateGain();
            nullProgressView = new NullProgressView(gui as System.Windows.Forms.Control);

            gui.NewPvValueChange += gui_NewPvValueChange;
            gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;
            
            gui.CurrentPvUnitCode = Enum.GetDescription(this.logic.PvUnitsCode);

            gui_OnLoad(this, EventArgs.Empty);

            gui.NewPvValue = (logic.Device.UpperSensorLimit - WizardLogic.SensorLimitPadding).ToString();
        }

        /// <summary>
        /// True when the device's primary variable and the typed value, each wrapped with its own
        /// unit code, differ at logic.DecimalPoint precision; a target equal to the primary
        /// variable keeps the write button disabled.
        /// </summary>
        private bool newPvValueChanged
        {
            get
            {
                AbsoluteValueWithUnit cpv = ((double)logic.Device.PrimaryVariable).CreateAbsoluteValueWithUnit(logic.Device.PVUnitsCode);
                AbsoluteValueWithUnit npv = ((double)newPvValue).CreateAbsoluteValueWithUnit(NewPvUnitCode);
                return !Comparer.IsEqual(cpv, npv, logic.DecimalPoint);
            }
        }

        #region IStep Members

    public void Dispose()
        {
            exec = null;
        }

        /// <summary>
        /// Runs when the step is attached: Previous stays available, and Next gets the end caption
        /// because Next closes the wizard.
        /// </summary>
        public IWizard Wizard
        {
            set
            {
                wizard = value;
                wizard.ButtonPreviousEnabled = true;
                wizard.ButtonNextText = Resources.EndButtonText;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return gui as System.Windows.Forms.Control; }
        }

        public void Next()
        {
            nullProgressView.End();
            wizard.EndWizard();
        }

        public void Previous()
        {
            nullProgressView.End();
            wizard.SetStep(new CalibrateZeroPresenter(logic, _input));
        }

        public void Cancel()
        {
            nullProgressView.End();
        }

        public string StepDescription
        {
            get { return Resources.SetSensorUpperTrimPoint; }
        }

        #endregion

        #region Command executor events

        /// <summary>
        /// Warnings and errors show the command status text in place of a reading.
        /// </summary>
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
        /// Runs after command 3 succeeds; the button state is recomputed because newPvValueChanged
        /// reads the freshly updated device values.
        /// </summary>
        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            if (_input == InputType.Sv1) {
                gui.CurrentPvValue = logic.Device.SecondVariable.ToString(logic.DisplayFormat);
                gui.CurrentPvUnitCode = Enum.GetDescription(logic.Device.SVUnitsCode, HartUniversalCommandsLib.Resource.ResourceManager);
            }
            else {
                gui.CurrentPvValue = logic.Device.ThirdVariable.ToString(logic.DisplayFormat);
                gui.CurrentPvUnitCode = Enum.GetDescription(logic.Device.TVUnitsCode, HartUniversalCommandsLib.Resource.ResourceManager);
            }

            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }

        #endregion

        #region IApplicationStep Membere

        private void gui_OnLoad(object sender, EventArgs e)
        {
            exec = new CommandsLoopExecutor(nullProgressView, new[]
                                                                  {
                                                                      logic.GetCommand3()
                                                                  });
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;
            exec.Execute();
        }

        /// <summary>
        /// Values that fail logic.IsGainValueValid are not written; an informational message box is
        /// shown instead.
        /// </summary>
        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e)
        {
            if (logic.IsGainValueValid(newPvValue)) {
                if (_input == InputType.Sv2) {
                    logic.DoGainCalibrationSV2(nullProgressView, NewPvUnitCode,
                                           newPvValue);
                }
                else {
                    logic.DoGainCalibrationSV1(nullProgressView, NewPvUnitCode,
                                           newPvValue);
                }
            }
            else {
                MessageBox.Show("Punkty kalibracji muszą być oddalone o minimalną wartość kalibracji.", "Komunikat",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// SetOperationEnabled and NewPvValueChanged set the same button, so the last assignment
        /// wins. For example, "abc" turns the box pink and disables the button, and a parsable
        /// value equal to the primary variable also leaves it disabled.
        /// </summary>
        private void gui_NewPvValueChange(object sender, CommonControls.TextEventArgs e)
        {
            newPvValueInvalid = !Float.TryParse(e.Value, out newPvValue);
            gui.SetOperationEnabled= !newPvValueInvalid;
            gui.NewPvValueInvalid = newPvValueInvalid;
            gui.NewPvValueChanged = !newPvValueInvalid && newPvValueChanged;
        }

        #endregion
    }
}
