/*
 * Runs the step that sets the primary variable to zero. A background thread keeps reading the
 * device with command 1. Each pass it shows either the value and unit or the status text on the
 * view. The view's button sends command 43 through the logic. The wizard host must assign Wizard
 * before the button is clicked or Next is pressed, since both use it. Next, Previous, Cancel and
 * Dispose each raise the stop flag and abort the polling thread, and Next also ends the wizard.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CommonWizard;
using CommonsLib;
using HartUniversalCommandsLib;
using HartCommonFunctionsPlugin.Properties;
using Resource = HartCommonFunctionsPlugin.Properties.Resource;
using ConvertersLib;

namespace HartCommonFunctionsPlugin.SetPVZeroWizard
{
	public class FirstStepPresenter : IStep, IDisposable
	{
		private IWizard wizard;
		private readonly IFirstStep view;
		private readonly WizardLogic logic; 
		private Thread t;
		/// <summary>
		/// Checked at the top of every polling pass, so setting it stops the loop even if the abort
		/// is not delivered mid-read.
		/// </summary>
		private bool threadAbort;
		
		public FirstStepPresenter(WizardLogic logic)
		{
			this.logic = logic;

			view = new FirstStep();

			view.SetPVZeroClicked += view_SetPVZeroClicked;

			// Polling starts as soon as the step is built, before Wizard is assigned; Start
			// touches only the view, not the wizard.
			t = ThreadFactory.GetThread(Start);
			t.Start();
		}

		public void Dispose()
		{
			threadAbort = true;
			t.Abort();
		}

		void view_SetPVZeroClicked(object sender, EventArgs e)
		{
			logic.DoCommand43();
			// Next stays disabled until the zero has been sent, and the button is then disabled so
			// command 43 goes out once per entry to the step.
			wizard.ButtonNextEnabled = true;
			view.SetButtonEnabled = false;
		}

		#region IStep Members

		public IWizard Wizard
		{
			set
			{
				wizard = value;
				wizard.ButtonPreviousEnabled = false;
				view.SetButtonEnabled = true;
				wizard.ButtonNextEnabled = false;
				// Next is labelled as the end because Next calls EndWizard rather than moving to
				// another step.
				wizard.ButtonNextText = Resource.End;
			}
		}

		public Control Gui
		{
			get { return view as Control; }
		}

		public void Next()
		{
			threadAbort = true;
			t.Abort();
			wizard.EndWizard();
		}

		public void Previous()
		{
			threadAbort = true;
			t.Abort();
		}

		public void Cancel()
		{
			threadAbort = true;
			t.Abort();
		}

		public virtual string StepDescription
		{
			get { return Resource.Step1SetPVZeroDescription; }
		}

		#endregion
		
		void Start()
		{
			while (!threadAbort)
			{
				IHartUniversalDevice device;
				string status = string.Empty;
				//Read command 1
				device = logic.DoCommand1WithOutputStatus(out status);
				// Any status text other than "OK" replaces the reading, and the unit is blanked so
				// no stale unit remains beside it.
				if (status != "OK")
				{
					view.PV = status;
					view.PVUnitCode = "";
				}
				else
				{
					// Three decimals, so 12.3456 is shown as "12.346".
					view.PV = device.PrimaryVariable.ToString("0.000");
					view.PVUnitCode = ConvertersLib.Enum.GetDescription(device.PVUnitsCode);
				}
			}
		}
	}
}
