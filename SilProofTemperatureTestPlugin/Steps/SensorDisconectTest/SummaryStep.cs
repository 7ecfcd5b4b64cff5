/*
 * Final step of the sensor disconnect test. From the per-circuit alerts it derives an overall pass
 * or fail, stores it on the shared proof test model, and adds a report whose rows pair each
 * circuit id with its measured value. Exit stamps the finish time and ends the wizard. Previous
 * takes the report entry back out and returns to the step built by the factory.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonWizard;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Report;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models;

#endregion

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
   internal class SummaryStep : IStep
   {
      private readonly IProofTestModel _proofTestModel;
      private readonly Func<IStep> _previousStep;
      private readonly SummaryView _view;
      private readonly BaseReport _report;
      private IWizard _wizard;

      public SummaryStep(IProofTestModel proofTestModel, IList<AlertValues> alerts, Func<IStep> previousStep)
      {
         StepDescription = Resources.SensorTestStepStart;
         // All over an empty list is true, so no alerts gives Success. One invalid alert fails the
         // whole test; for example, statuses Success and Failed give Failed.
         var status = alerts.All(p => p.IsValid) ? TestStatus.Success : TestStatus.Failed;

         _proofTestModel = proofTestModel;
         _previousStep = previousStep;
         _view = new SummaryView(Resources.SensorTestSummaryStep_Description, proofTestModel.Image, alerts);

         // The result and report are recorded when the step is constructed, not when the user
         // exits; going back removes this step's report.
         _proofTestModel.SensorConnectionTest = status;
         _report = GetReport(alerts, status);
         _proofTestModel.ExecutedReports.Add(_report);
      }

      public IWizard Wizard
      {
         get { return _wizard; }
         set
         {
            _wizard = value;
            _wizard.ButtonPreviousEnabled = true;
            _wizard.ButtonNextEnabled = true;
            _wizard.ButtonNextText = Resources.Exit;
         }
      }

      public Control Gui => _view;

      public string StepDescription { get; }

      public void Next()
      {
         // The finish time is taken in local time just before the wizard closes.
         _proofTestModel.FinishTests = DateTime.Now;
         Wizard.EndWizard();
      }

      public void Previous()
      {
         _proofTestModel.ExecutedReports.Remove(_report);
         // SensorConnectionTest keeps the value set in the constructor; only the report entry is
         // removed before going back.
         Wizard.SetStep(_previousStep());
      }

      public void Cancel() { }

      private static BaseReport GetReport(IEnumerable<AlertValues> alerts, TestStatus status)
      {
         var parameters = alerts.Select(AlertToPair).ToList();

         return new BaseReport(Resources.ProofTestDataModel_SensorTestName, status, parameters);
      }

      private static KeyValuePair<string, string> AlertToPair(AlertValues alert)
      {
         var description = string.Format(Resources.SensorTestView_SetTestParam_CircuitId, alert.Id);
         // The "F" format prints a fixed-point number with the current culture's default decimal
         // digits. For example, 12.3456 becomes 12.35 where that default is two.
         var status = alert.Value.ToString("F");

         return new KeyValuePair<string, string>(description, status);
      }
   }
}
