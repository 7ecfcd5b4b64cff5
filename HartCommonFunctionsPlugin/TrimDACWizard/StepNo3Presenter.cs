/*
 * Runs the page where the operator enters the output current actually read from the device. The
 * message shows the calibration point passed in from StepNo2aPresenter. Each edit is parsed and
 * enables Send only when valid, and Send hands the reading to command 46; Next stays locked until
 * that succeeds. Next then takes the device out of fixed current mode and moves to
 * StepNo4Presenter only if that works.
 */
using System;
using CommonWizard;
using Raport2;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public class StepNo3Presenter : IStep
    {
        WizardLogic logic;
        IWizard wizard;
        IStepNo2and3View gui;

        bool currentValueInvalid = false;
        /// <summary>
        /// This field holds the last parsed reading and is 0 until the first edit, but Send stays
        /// disabled until an edit parses.
        /// </summary>
        float currentValue;

        public StepNo3Presenter(WizardLogic logic, float pointOfCalibration)
        {
            this.logic = logic;

            gui = new StepNo2();
            gui.Message = string.Format(HartCommonFunctionsPlugin.Properties.Resource.TrimDACWizardMessage, pointOfCalibration);

            gui.CurrentValueChange += new EventHandler<CommonControls.TextEventArgs>(gui_CurrentValueChange);
            gui.OnBtnSendClicked += new EventHandler(gui_OnBtnSendClicked);
            // Send starts disabled until a value parses.
            gui.BtnSendEnabled = false;
        }

        void gui_OnBtnSendClicked(object sender, EventArgs e)
        {
            if (!currentValueInvalid)
            {
                // Next is unlocked only once the device has taken the gain trim.
                if (logic.DoCommand46(currentValue))
                {
                    wizard.ButtonNextEnabled = true;
                    // Disabling Send after success stops the same reading from being applied again
                    // until the text is edited, since an edit re-enables it.
                    gui.BtnSendEnabled = false;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(HartCommonFunctionsPlugin.Properties.Resource.WrongValue);
            }
        }

        void gui_CurrentValueChange(object sender, CommonControls.TextEventArgs e)
        {
            currentValueInvalid = !(Float.TryParse(e.Value, out currentValue));
            gui.CurrentValueInvalid = currentValueInvalid;
            gui.BtnSendEnabled = !currentValueInvalid;
        }

        #region IStep Members

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                gui.BtnSendEnabled = false;
                wizard.ButtonNextEnabled = false;
                // The caption is set explicitly rather than relying on whatever an earlier page
                // left on the button.
                wizard.ButtonNextText = HartCommonFunctionsPlugin.Properties.Resource.Next;
            }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return (System.Windows.Forms.Control) gui; }
        }

        public void Next()
        {
            if (logic.ExitFixedCurrentMode())
            {
                wizard.SetStep(new StepNo4Presenter(logic));
            }            
        }

        public void Previous()
        {
            wizard.SetStep(new StepNo2aPresenter(logic));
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
