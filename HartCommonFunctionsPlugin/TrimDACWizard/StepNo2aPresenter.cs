/*
 * Runs the page where the operator sets the fixed output current for the gain trim. The text box
 * starts at 20, and each edit is parsed and gates the wizard's Next button. Send pushes the value
 * to the device at once through command 40. Next sends it again and waits for the reply before
 * handing the value to StepNo3Presenter as the calibration point, and Previous returns to
 * StepNo1aPresenter.
 */
using System;
using CommonWizard;
using Raport2;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class StepNo2aPresenter : IStep
    {
        WizardLogic logic;
        IStepNo1aAnd2aView gui;
        IWizard wizard;
        bool currentValueInvalid = false;
        /// <summary>
        /// This default level fills both the message and the text box before any edit.
        /// </summary>
        float currentValue = 20;

        public StepNo2aPresenter(WizardLogic logic)
        {
            this.logic = logic;

            gui = new StepNo1a();
            gui.Message = string.Format(HartCommonFunctionsPlugin.Properties.Resource.TrimDACWizardMessage1a, currentValue);
            gui.CurrentValue = currentValue.ToString();

            gui.CurrentValueChange += new EventHandler<CommonControls.TextEventArgs>(gui_CurrentValueChange);
            gui.OnBtnSendClicked += new EventHandler(gui_OnBtnSendClicked);
            gui.BtnSendEnabled = true;
        }

        void gui_CurrentValueChange(object sender, CommonControls.TextEventArgs e)
        {
            currentValueInvalid = !(Float.TryParse(e.Value, out currentValue));
            gui.CurrentValueInvalid = currentValueInvalid;
            // wizard is only set through the Wizard property, so that setter must have run before
            // the first edit reaches this handler.
            wizard.ButtonNextEnabled = !currentValueInvalid;
        }

        void gui_OnBtnSendClicked(object sender, EventArgs e)
        {
            if(!currentValueInvalid)
            {
                logic.DoCommand40(currentValue);
                    //fixed current mode active = w statusie field device status jest zapalony bit 3
                gui.BtnSendEnabled = false;
                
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
                gui.BtnSendEnabled = true;
                wizard.ButtonPreviousEnabled = true;
                wizard.ButtonNextEnabled = true;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control) gui; }
        }

        public void Next()
        {
            // ExitFixedCurrentMode sends 0 to leave fixed mode, so a typed 0 is nudged to 0.00001
            // to keep the request a fixed level rather than an exit.
            if (currentValue == 0) currentValue = 0.00001F;
            if (logic.DoCommand40(currentValue))    //wait for response
            {
                wizard.SetStep(new StepNo3Presenter(logic, currentValue));
            }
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
            get { return HartCommonFunctionsPlugin.Properties.Resource.SetCurrent; }
        }

        #endregion
    }
}
