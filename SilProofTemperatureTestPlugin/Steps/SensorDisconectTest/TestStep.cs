/*
 * Wizard step that runs the sensor disconnect test. On load it sends the command from
 * Command145Build through the host and refreshes the sensor configuration into the view. The
 * view's start event then runs SensorTestProcess on a background task. Next stays disabled until a
 * run ends without cancellation, and then passes the process's TestStatuses to the next-step
 * factory. Next, Previous and Cancel each first cancel any running test through the shared
 * CancellationTokenSource before acting.
 */
#region using

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models;

#endregion

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
   internal class TestStep : IStep, IDisposable
   {
      private readonly SensorTestView _view;
      private readonly IHostProvider _hostProvider;
      private readonly ICommandTransactionBuilder _commandBuilder;
      private readonly Func<IList<AlertValues>, IStep> _nextStep;
      private readonly Func<IStep> _previousStep;
      private readonly SensorConfigurationLoader _sensorConfiguration;
      private readonly SensorTestProcess _sensorTestProcess;
      private IWizard _wizard;
      /// <summary>
      /// Replaced at each start, so OnDisable and Dispose act on the latest run's source.
      /// </summary>
      private CancellationTokenSource _token;

      public TestStep(ISilLiDeviceProvide deviceProvide, IProofTestModel proofTestModel, IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, Func<IList<AlertValues>, IStep> nextStep, Func<IStep> previousStep)
      {
         StepDescription = Resources.SensorTestStepStart;

         _hostProvider = hostProvider;
         _commandBuilder = commandBuilder;
         _nextStep = nextStep;
         _previousStep = previousStep;
         _view = new SensorTestView();
         _sensorConfiguration = new SensorConfigurationLoader(deviceProvide, proofTestModel, _view);
         _sensorTestProcess = new SensorTestProcess(_view, _sensorConfiguration, commandBuilder);
         _view.Load += OnLoadStep;
         _view.OnStartTest += StartTest;
         _token = new CancellationTokenSource();
      }

      IWizard IStep.Wizard
      {
         set
         {
            _wizard = value;
            _wizard.ButtonPreviousEnabled = true;
            _wizard.ButtonNextEnabled = false;
            _wizard.ButtonNextText = Resources.Next;
         }
      }

      public Control Gui => _view;

      public string StepDescription { get; }

      public void Next()
      {
         OnDisable(() =>
         {
            // TestStatuses is read at navigation time, after cancellation has been requested.
            _wizard.SetStep(_nextStep(_sensorTestProcess.TestStatuses));
         });
      }

      public void Previous()
      {
         OnDisable(() =>
         {
            _wizard.SetStep(_previousStep());
         });
      }

      public void Cancel()
      {
         OnDisable(() => { });
      }

      private void OnLoadStep(object sender, EventArgs e)
      {
         var command145 = _commandBuilder.Command145Build();
         _hostProvider.DoCommands(command145);
         // Next is disabled again on every load, so coming back to this step needs a new run
         // before moving on.
         _wizard.ButtonNextEnabled = false;
         _sensorConfiguration.Refresh();
      }

      private void StartTest(object sender, EventArgs e)
      {
         _token = new CancellationTokenSource();
         // The local copy lets the continuation check this run's own source, even after a later
         // start has replaced _token.
         var token = _token;
         _wizard.ButtonNextEnabled = false;
         // The continuation is scheduled on the current synchronization context so it can touch
         // the view and the wizard. StartTest must therefore be raised on the UI thread.
         Task.Factory
            .StartNew(() => { _sensorTestProcess.StartTest(_token.Token); }, _token.Token)
            .ContinueWith(_ =>
            {
               // The continuation also runs after a cancellation or a failure, so the start button is
               // always re-enabled; Next is left alone once the step has been left.
               _view.StartButtonEnable = true;
               if (token.IsCancellationRequested)
               {
                  return;
               }
               _wizard.ButtonNextEnabled = true;
            }, TaskScheduler.FromCurrentSynchronizationContext());
      }

      private void OnDisable(Action action)
      {
         // Cancel only signals the token; the action runs at once, without waiting for the
         // background test to stop.
         _token?.Cancel();
         action?.Invoke();
      }

      public void Dispose()
      {
         _token?.Dispose();
         _view?.Dispose();
      }
   }
}
