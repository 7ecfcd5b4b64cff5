using System;
using System.Diagnostics;
using CommandExeLib;
using CommandTransactionLib;
using CommonControls;
using CommonWizard;
using ConvertersLib;
using HartUniversalCommandsLib;
using Progress;
using ValueWithUnitLib;

namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    public class SetLowerPointValuePresenter : IStep, IDisposable
    {
        #region Fields
        private readonly ISetLowerPointValueView gui;
        private readonly WizardLogic logic;
        private readonly IProgressCallback nullProgressView;
        private CommandsLoopExecutor exec;
        private UnitsCodes newPvUnitCode;
        private float newPvValue;
        private bool newPvValueInvalid;
        private IWizard wizard;
        #endregion

        #region Constructors
        public SetLowerPointValuePresenter(WizardLogic logic)
        {
            this.logic = logic;
            gui =new SetLowerPointValue();
            nullProgressView = new APCInputCalibrationPlugin.NullProgressView((System.Windows.Forms.Control)gui);
            var lookUpDataSet = new LookUpDataSet();
            gui.SetDataSource(lookUpDataSet);
            gui.NewPvUnitCodeChange += gui_NewPvUnitCodeChange;
            gui.NewPvValueChange += gui_NewPvValueChange;
            gui.OnBtnWriteNewPvValueClicked += gui_OnBtnWriteNewPvValueClicked;
            newPvUnitCode = this.logic.PvUnitsCode;
            gui.NewPvValueUnitCode = ConvertersLib.Enum.GetDescription(this.logic.PvUnitsCode);
            gui_OnLoad(this, new EventArgs());
            #if DEBUG
                Debug.Write("SetLowerPointStep() constructor.");
            #endif
        }

        #endregion

        #region Properties
        private bool newPvValueChanged
        {
            get
            {
                var currentPvValueInPvUnit =
                    ((double) ((HartUniversalDeviceWrapper) logic.Device).PrimaryVariable).CreateAbsoluteValueWithUnit(((HartUniversalDeviceWrapper) logic.Device).PVUnitsCode);
                var newPvValueWithUnit = ((double) newPvValue).CreateAbsoluteValueWithUnit(newPvUnitCode);
                return !ValueWithUnitLib.Comparer.IsEqual(currentPvValueInPvUnit, newPvValueWithUnit, logic.DecimalPoint);
            }
        }

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            #if DEBUG
                Debug.Write("Dispose()");
            #endif
            exec = null;
        }

        #endregion

        #region Implementation of IStep

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                #if DEBUG
                    Debug.Write("Wizard = value()");
                #endif
                wizard.ButtonNextEnabled = false;
                wizard.ButtonPreviousEnabled = false;
                gui.SetOperationEnabled = true;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return gui as System.Windows.Forms.Control; }
        }

        public void Next()
        {
            #if DEBUG
                Debug.Write("Next()");
            #endif
            nullProgressView.End();
            wizard.SetStep(new CalibrationWizard.UpperPointStep.SetUpperPointValuePresenter(logic));
        }

        public void Previous()
        {
            #if DEBUG
                Debug.Write("Previous())");
            #endif
        }

        public void Cancel()
        {
            #if DEBUG
                Debug.Write("Cancel()");
            #endif
            nullProgressView.End();
            exec = null;
        }

        public string StepDescription
        {
            get { return Properties.Resource.SetSensorLowerTrimPoint; }
        }

        #endregion

        #region gui_...

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            gui.CurrentPvValue = args.Command.Status.ToString();
            #if DEBUG
                    Debug.Write("OnCommandWarning()");
            #endif
        }

        private void OnCommandError(object sender, CommandExeEventArgs args)
        {
            gui.CurrentPvValue = args.Command.Status.ToString();
            #if DEBUG
                    Debug.Write("OnCommandError()");
            #endif
        }
        
        private void OnCommandException(object sender, CommandExceptionEventArgs args)
        {
            
        }

        private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
        {
            gui.CurrentPvValue = ((HartUniversalDeviceWrapper)logic.Device).PrimaryVariable.ToString(logic.displayFormat);
            gui.CurrentPvUnitCode = ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)logic.Device).PVUnitsCode,
                                                                  HartUniversalCommandsLib.Resource.ResourceManager);
            gui.NewPvValueChanged = newPvValueChanged;
            #if DEBUG
                Debug.Write("OnCommandExecuted()");
            #endif
        }

        private void gui_OnLoad(object sender, EventArgs e)
        {
            #if DEBUG
                Debug.Write("gui_OnLoad()");
            #endif
            exec = new CommandsLoopExecutor(nullProgressView, new ICommand[] { logic.GetCommand1() });
            exec.OnCommandExecuted += OnCommandExecuted;
            exec.OnCommandException += OnCommandException;
            exec.OnCommandError += OnCommandError;
            exec.OnCommandWarning += OnCommandWarning;
            exec.Execute();
        }

        private void gui_OnBtnWriteNewPvValueClicked(object sender, EventArgs e)
        {
            #if DEBUG
                Debug.Write("gui_OnBtnWriteNewPvValueClicked()");
            #endif
            logic.DoCommand131(nullProgressView, newPvUnitCode, newPvValue);
            gui.SetOperationEnabled = false;
            wizard.ButtonNextEnabled = true;
        }

        private void gui_NewPvValueChange(object sender, TextEventArgs e)
        {
            if (!Raport2.Float.TryParse(e.Value, out newPvValue))
            {
                newPvValueInvalid = true;
            }
            else
            {
                newPvValueInvalid = false;
            }
            gui.SetOperationEnabled = !newPvValueInvalid;
            gui.NewPvValueInvalid = newPvValueInvalid;
            gui.NewPvValueChanged = newPvValueChanged;
        }

        private void gui_NewPvUnitCodeChange(object sender, ObjectEventArgs e)
        {
            newPvUnitCode = (UnitsCodes)ConvertersLib.Enum.Parse(typeof(UnitsCodes),
                ConvertersLib.Enum.Parse(typeof(UnitsCodes), ((object)e.Value).ToString()).ToString());
            logic.PvUnitsCode = newPvUnitCode;
            gui.NewPvValueChanged = newPvValueChanged;
        }
        #endregion
    }
}
