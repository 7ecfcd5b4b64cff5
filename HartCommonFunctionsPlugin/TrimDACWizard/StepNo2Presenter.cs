/*
 * Runs the zero trim page. Each edit of the measured current is parsed into currentValue. Send
 * passes that value to the logic's command 45 call, which blocks until the command ends. Only a
 * successful send enables Next, and Next builds a StepNo2aPresenter. Previous builds a new
 * StepNo1aPresenter. Cancel sends command 40 with 0 only when the device status shows the analog
 * output fixed.
 */
using System;
using CommonWizard;
using Raport2;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    /// <summary>
    /// Zero trim step: the measured current at the calibration point is sent with command 45. Next
    /// then leads to the gain point setup.
    /// </summary>
    public class StepNo2Presenter : IStep
    {
        WizardLogic logic;
        IStepNo2and3View gui;
        IWizard wizard;
        bool currentValueInvalid = false;
        float currentValue;

        public StepNo2Presenter(WizardLogic logic, float pointOfCalibration)
        {
            this.logic = logic;

            gui = new StepNo2();
            // The calibration point is filled into the resource message format, so the page names
            // the current the loop should be at.
            gui.Message = string.Format(HartCommonFunctionsPlugin.Properties.Resource.TrimDACWizardMessage, pointOfCalibration);

            gui.CurrentValueChange += new EventHandler<CommonControls.TextEventArgs>(gui_CurrentValueChange);
            gui.OnBtnSendClicked += new EventHandler(gui_OnBtnSendClicked);
            gui.BtnSendEnabled = false;
        }

        void gui_CurrentValueChange(object sender, CommonControls.TextEventArgs e)
        {
            // One parse result drives both the text box mark and the Send button. Example: "4.0"
            // clears the mark and enables Send, while "4,x" marks the box and disables Send.
            currentValueInvalid = !(Float.TryParse(e.Value, out currentValue));
            gui.CurrentValueInvalid = currentValueInvalid;
            gui.BtnSendEnabled = !currentValueInvalid;
        }

        void gui_OnBtnSendClicked(object sender, EventArgs e)
        {          
            if (!currentValueInvalid)
            {               
                // Next opens, and Send closes, only once the device has taken the zero trim.
                if (logic.DoCommand45(currentValue))
                {
                    wizard.ButtonNextEnabled = true;
                    gui.BtnSendEnabled = false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(HartCommonFunctionsPlugin.Properties.Resource.WrongValue);
            }
        }
        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                // Send is disabled again each time the wizard is attached, even if a value has
                // already parsed. The field has to be edited before Send can be used.
                gui.BtnSendEnabled = false;
                wizard.ButtonPreviousEnabled = true;
                // Next stays disabled until a zero trim value has been sent.
                wizard.ButtonNextEnabled = false;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control) gui; }
        }

        public void Next()
        {
            wizard.SetStep(new StepNo2aPresenter(logic));           
        }

        public void Previous()
        {
            wizard.SetStep(new StepNo1aPresenter(logic));
        }

        public void Cancel()
        {
            logic.Cancel_FixedCurrentInLineModeWizard();
        }

        public string StepDescription
        {
            get { return HartCommonFunctionsPlugin.Properties.Resource.MeasureCurrent; }
        }

        #endregion
    }
}
