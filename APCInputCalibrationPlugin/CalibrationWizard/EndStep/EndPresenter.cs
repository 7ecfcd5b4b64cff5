using System;
using System.Windows.Forms;
using CommonWizard;
using ConvertersLib;
using APCInputCalibrationPlugin.Properties;

namespace APCInputCalibrationPlugin.CalibrationWizard.EndStep
{
    /// <summary>
    /// Last wizard step: reads the trim points the device now holds (command 129) and shows them;
    /// Next closes the wizard.
    /// </summary>
    public class EndPresenter : IStep
    {
        private readonly IEndView gui;
        private readonly WizardLogic logic;
        private IWizard wizard;

        public EndPresenter(WizardLogic logic)
        {
            this.logic = logic;
            gui = new End();
            logic.SensorLowerTrimPointChanged += logic_SensorLowerTrimPointChanged;
            logic.SensorUpperTrimPointChanged += logic_SensorUpperTrimPointChanged;
            gui.OnLoad += gui_OnLoad;
        }

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextEnabled = true;
                wizard.ButtonNextText = Resource.EndButtonText;
            }
        }

        public Control Gui
        {
            get { return gui as Control; }
        }

        public string StepDescription
        {
            get { return Resource.EndStateDescription; }
        }

        public void Next()
        {
            Detach();
            wizard.EndWizard();
        }

        public void Previous()
        { }

        public void Cancel()
        {
            Detach();
        }

        private void gui_OnLoad(object sender, EventArgs e)
        {
            logic.DoCommand129();
        }

        private void logic_SensorLowerTrimPointChanged(object sender, PrimaryVariableEventArgs e)
        {
            gui.LowerPointValue = e.PrimaryVariable.ToString(logic.displayFormat);
            gui.LowerPointUnitCode = e.PvUnitCode.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager);
        }

        private void logic_SensorUpperTrimPointChanged(object sender, PrimaryVariableEventArgs e)
        {
            gui.UpperPointValue = e.PrimaryVariable.ToString(logic.displayFormat);
            gui.UpperPointUnitCode = e.PvUnitCode.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager);
        }

        private void Detach()
        {
            logic.SensorLowerTrimPointChanged -= logic_SensorLowerTrimPointChanged;
            logic.SensorUpperTrimPointChanged -= logic_SensorUpperTrimPointChanged;
        }
    }
}
