/*
 * Runs the wizard step that writes the sensor's upper trim value. On construction it builds the
 * view, subscribes to its edit and button events and fills the unit list. It then starts a command
 * executor that reads Command1 and reports each result through OnCommandExecuted. That handler
 * shows the device's current primary variable and whether the typed value differs from it. Text
 * and unit edits update the pending value and unit, and the write button sends them through
 * WizardLogic.DoCommand130. Next, Previous and Cancel end the shared progress view before the step
 * is left.
 */
using System;
using HartUniversalCommandsLib;
using CommonWizard;
using CommandExeLib;
using CommandTransactionLib;
using System.Collections.Generic;
using ConvertersLib;
using CommonControls;
using ValueWithUnitLib;
using APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep;

namespace APCInputCalibrationPlugin.CalibrationWizard.UpperPointStep
{
    public class SetUpperPointValuePresenter: IStep, IDisposable
    {
        private readonly ISetUpperPointValueStep gui;
        private readonly WizardLogic logic;
        /// <summary>
        /// Progress view over this step's own control. It is handed both to the read executor and
        /// to DoCommand130, and ending it in Next, Previous or Cancel raises its abort flag.
        /// </summary>
        private readonly Progress.IProgressCallback nullProgressView;
        private CommandsLoopExecutor exec;
        private float newPvValue;
        private UnitsCodes newPvUnitCode;
        private bool newPvValueInvalid;
        private IWizard wizard;
        
        /// <summary>
        /// True when the typed value in its chosen unit is not equal to the device's current
        /// primary variable in the device's unit, compared at logic.DecimalPoint precision. The
        /// view uses it to mark the value as changed.
        /// </summary>
        private bool newPvValueChanged
        {
            get
            {
                ValueWithUnitLib.AbsoluteValueWithUnit currentValue =
                    ((double)((HartUniversalCommandsLib.HartUniversalDeviceWrapper)this.logic.Device).PrimaryVariable).
                    CreateAbsoluteValueWithUnit(((HartUniversalCommandsLib.HartUniversalDeviceWrapper)this.logic.Device).PVUnitsCode);

                ValueWithUnitLib.AbsoluteValueWithUnit newValue =
                    ((double)this.newPvValue).CreateAbsoluteValueWithUnit(this.newPvUnitCode);
                return ValueWithUnitLib.Comparer.IsEqual(currentValue, newValue, this.logic.DecimalPoint) == false;
            }
        }
        
        public SetUpperPointValuePresenter(WizardLogic logic)
        {
            this.logic = logic;
            this.gui = new SetUpperPointValue();
            this.nullProgressView = new APCInputCalibrationPlugin.NullProgressView(this.gui as System.Windows.Forms.Control);

            this.gui.NewPvValueChange += gui_NewPvValueChange;
            this.gui.NewPvUnitCodeChange += gui_NewPvUnitCodeChange;
            this.gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;

            var lDataSet = new LookUpDataSet();
            this.gui.SetDataSource(lDataSet);

            // The pending unit starts from the wizard-wide unit, so an untouched unit box writes
            // the unit already in use.
            newPvUnitCode = this.logic.PvUnitsCode;
            this.gui.NewPvValueUnitCode = this.logic.PvUnitsCode.GetDescription();
            // Reading starts here, inside the constructor, so result handlers can fire before the
            // Wizard property has been set.
            this.gui_OnLoad(this, new EventArgs());
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.exec = null;
        }

        #endregion

        #region IStep Members

      

        public IWizard Wizard
        {
            // Setting the wizard also resets the buttons: the write operation is enabled, Previous
            // is allowed, and Next stays disabled until the write button has been handled.
            set
            {
                wizard = value;
                gui.SetOperationEnabled = true;
                wizard.ButtonPreviousEnabled = true;
                wizard.ButtonNextEnabled = false;
                wizard.ButtonNextText = Properties.Resource.NextButtonText;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return this.gui as System.Windows.Forms.Control; }
        }

        public void Next()
        {
            // Ending the progress view raises its abort flag, visible through IsAborting to the
            // executor holding it, before the next step is shown.
            this.nullProgressView.End();
            this.wizard.SetStep(new CalibrationWizard.EndStep.EndPresenter(this.logic));
        }

        public void Previous()
        {
            this.nullProgressView.End();
            this.wizard.SetStep(new CalibrationWizard.LowerPointStep.SetLowerPointValuePresenter(this.logic));
        }

        public void Cancel()
        {
            this.nullProgressView.End();
            this.exec = null;
        }

        public string StepDescription
        {
            get { return Properties.Resource.SetSensorUpperTrimPoint; }
        }

        #endregion

        

        /// <summary>
        /// Warnings and errors from the read replace the current value display with the command's
        /// status text.
        /// </summary>
        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            this.gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            this.gui.CurrentPvValue = args.Command.Status.ToString();
        }

        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {
            
        }

        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            // Formats the device value with logic.displayFormat, so the shown digits follow
            // WizardLogic.DecimalPoint.
            this.gui.CurrentPvValue =
                ((HartUniversalCommandsLib.HartUniversalDeviceWrapper)this.logic.Device).PrimaryVariable.ToString(this.logic.displayFormat);
            
            this.gui.CurrentPvUnitCode =
                ((HartUniversalCommandsLib.HartUniversalDeviceWrapper)this.logic.Device).PVUnitsCode.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager);
            this.gui.NewPvValueChanged = newPvValueChanged;
        } 

        private void gui_OnLoad(object sender, EventArgs e)
        {
            // The executor runs a one-command list holding Command1, and all four result handlers
            // are attached before Execute is called.
            List<ICommand> command = new List<ICommand>();
            command.Add(this.logic.GetCommand1());
            this.exec = new CommandsLoopExecutor(this.nullProgressView, command);
            this.exec.OnCommandExecuted += OnCommandExecuted;
            this.exec.OnCommandException += OnCommandException;
            this.exec.OnCommandError += OnCommandError;
            this.exec.OnCommandWarning += OnCommandWarning;
            this.exec.Execute();
        }

        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e)
        {
            // The pending value and unit are written through the shared progress view. Afterwards
            // the write operation is switched off and Next is enabled.
            this.logic.DoCommand130(this.nullProgressView, this.newPvUnitCode,
                                                this.newPvValue);
            this.gui.SetOperationEnabled = false;
            this.wizard.ButtonNextEnabled = true;
        }
        
        private void gui_NewPvValueChange(object sender, CommonControls.TextEventArgs e)
        {
            // Text that does not parse marks the value invalid, which disables the write operation
            // and flags the field. The changed indicator is refreshed either way.
            if (!Raport2.Float.TryParse(e.Value, out newPvValue))
            {
                this.newPvValueInvalid = true;
            }
            else
                this.newPvValueInvalid = false;

            this.gui.SetOperationEnabled = !this.newPvValueInvalid;
            this.gui.NewPvValueInvalid = this.newPvValueInvalid;
            this.gui.NewPvValueChanged = newPvValueChanged;
        }

        private void gui_NewPvUnitCodeChange(object sender, ObjectEventArgs e)
        {
            // The selected value's text is parsed into a UnitsCodes member. Storing it in
            // logic.PvUnitsCode also raises the logic's PvUnitsCodeChanged event.
            var unitCode = ConvertersLib.Enum.Parse(typeof(UnitsCodes), ConvertersLib.Enum.Parse(typeof(UnitsCodes), e.Value.ToString()).ToString());

            this.newPvUnitCode = (UnitsCodes)unitCode;
            this.logic.PvUnitsCode = this.newPvUnitCode;
            this.gui.NewPvValueChanged = this.newPvValueChanged;
        }
    }

    /// <summary>
    /// Supplies the unit list for the view: one OptionName per UnitsCodes member, in enumeration
    /// order, labelled with its description from the HartUniversalCommandsLib resources.
    /// </summary>
    public class LookUpDataSet
    {
        public LookUpDataSet()
        {
            var tempList = new List<OptionName>();
            foreach (UnitsCodes item in ConvertersLib.Enum.GetValues(typeof(UnitsCodes)))
            {
                tempList.Add(new OptionName(item.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager)));
            }

            this.UnitsCodesValues = tempList.ToArray();
        }

        public OptionName[] UnitsCodesValues { get; set; }
    }
}
