/*
 * Runs the trim-DAC step where the user types a loop current, 4 by default, to fix on the device
 * with command 40. Each edit is parsed at once; a bad value marks the field and disables Next.
 * Send fixes the current immediately. Next sends it again and, only on success, moves to step 2
 * carrying the value. Previous leaves fixed current mode before returning to step 1. Cancel hands
 * control to the logic.
 */
using System;
using Raport2;
using CommonWizard;
using HartCommonFunctionsPlugin.Properties;
using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
	public class StepNo1aPresenter : IStep
	{
		private readonly WizardLogic logic;
		private readonly IStepNo1aAnd2aView gui;
		private IWizard wizard;
		private bool currentValueInvalid;
		private float currentValue = 4f;

		public StepNo1aPresenter(WizardLogic logic)
		{
			this.logic = logic;
			gui = new StepNo1a();
			// The message shows the starting value, so the default 4 appears in the instruction
			// text.
			gui.Message = String.Format(Resource.TrimDACWizardMessage1a, currentValue);
			gui.CurrentValue = currentValue.ToString();
			gui.CurrentValueChange += gui_CurrentValueChange;
			gui.OnBtnSendClicked += gui_OnBtnSendClicked;
			gui.BtnSendEnabled = true;
		}

		private void gui_CurrentValueChange(object sender, CommonControls.TextEventArgs e)
		{
			currentValueInvalid = !Raport2.Float.TryParse(e.Value, out currentValue);
			gui.CurrentValueInvalid = currentValueInvalid;
			// Next follows the parse result on every edit, so an unparsable entry cannot be
			// carried forward.
			wizard.ButtonNextEnabled = !currentValueInvalid;
		}

		private void gui_OnBtnSendClicked(object sender, EventArgs e)
		{
			if (!currentValueInvalid)
			{
				logic.DoCommand40(currentValue);
				gui.BtnSendEnabled = false;
			}
			else
			{
				// An invalid value sends nothing and leaves the send button enabled.
				System.Windows.Forms.MessageBox.Show(Resource.WrongValue);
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
			get { return gui as Control; }
		}

		public void Next()
		{
			// Under HART, command 40 with 0 leaves fixed current mode. A typed 0 is therefore
			// raised to 0.00001 so the device stays in fixed mode.
			if (currentValue == 0)
			{
				currentValue += 0.00001f;
			}
			if (logic.DoCommand40(currentValue))
			{
				wizard.SetStep(new StepNo2Presenter(logic, currentValue));
			}
		}

		public void Previous()
		{
			// Moves back only once the device has left fixed current mode or was not in it.
			if (logic.ExitFixedCurrentMode())
			{
				wizard.SetStep(new StepNo1Presenter(logic));		
			}
		}

		public void Cancel()
		{
			logic.Cancel_FixedCurrentInLineModeWizard();
		}

		public string StepDescription
		{
			get { return Resource.SetCurrent; }
		}
		#endregion
	}
}
