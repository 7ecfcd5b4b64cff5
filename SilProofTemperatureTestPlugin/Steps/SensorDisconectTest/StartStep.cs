/*
 * First step of the sensor disconnect test wizard. It shows an introductory screen and, on Next,
 * moves the wizard to whatever step the injected factory builds; Previous and Cancel do nothing.
 */
#region using

using System;
using System.Windows.Forms;
using CommonWizard;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;

#endregion

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
   public class StartStep : IStep
   {
      private readonly Func<IStep> _nextStep;
      private readonly IStartStepScreen _view;
      private IWizard _wizard;

      public StartStep(Func<IStep> nextStep)
      {
         _nextStep = nextStep;
         StepDescription = Resources.TestStart;
         _view = new StartStepScreen
                 {
                    Description = Resources.SensorTestStepStart
                 };
      }

      public IWizard Wizard
      {
         set
         {
            _wizard = value;
            // Previous stays disabled because this is the entry step.
            _wizard.ButtonPreviousEnabled = false;
            _wizard.ButtonNextEnabled = true;
         }
      }

      public Control Gui => _view.Gui;

      public string StepDescription { get; }

      public void Next()
      {
         // The Wizard setter must run before Next, since it is the only place _wizard is assigned.
         // The factory is called at each Next rather than once in the constructor.
         _wizard.SetStep(_nextStep());
      }

      public void Previous() { }

      public void Cancel() { }
   }
}
