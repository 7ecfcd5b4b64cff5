/*
 * Runs one point of the current-loop analog output test as a wizard step. When its screen loads,
 * it sends command 40 with the step's fixed current and waits for the technician to type the meter
 * reading. Send is enabled only while that text parses as a float. Send then runs five command 237
 * transactions, whose callbacks collect device readings, and passes the typed value and their
 * average to the subclass's Store, which writes them into the shared OutputTestModel. Next is
 * enabled only after that; Cancel sends command 40 with zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommandTransactionLib;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    /// <summary>
    /// One point of the analog output test: drives the loop to a fixed current (command 40), takes
    /// the technician's meter reading and averages five device readings of the loop current
    /// (command 237, PvIret). Check22Step, Check30Step and Check36Step differ only in the point.
    /// </summary>
    internal abstract class CheckStep : IStep
    {
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly float _fixedCurrent;
        /// <summary>
        /// These are called only in Next and Previous, so the neighbouring step is obtained when
        /// the wizard moves, not when this step is built.
        /// </summary>
        private readonly Func<IStep> _nextStep;
        private readonly Func<IStep> _previousStep;
        private readonly ICheckStepScreen _view;
        /// <summary>
        /// Holds the meter reading last parsed from the text box. A failed TryParse sets it to 0,
        /// but Send is disabled in that case.
        /// </summary>
        private float _curr;
        private IWizard _wizard;

        protected CheckStep(IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, OutputTestModel outputTestModel,
            float fixedCurrent, string description, Func<IStep> nextStep, Func<IStep> previousStep)
        {
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            OutputTestModel = outputTestModel;
            _fixedCurrent = fixedCurrent;
            _nextStep = nextStep;
            _previousStep = previousStep;

            // Send starts disabled until the text box holds a number that parses.
            _view = new CheckStepScreen { SendButtonEnabled = false, Dock = DockStyle.Fill };
            _view.Description = description;
            _view.Load += ViewOnLoad;
            _view.SendClicked += ViewOnSendClicked;
            _view.CurrentChanged += ViewOnCurrentChanged;
        }

        protected OutputTestModel OutputTestModel { get; }

        public IWizard Wizard
        {
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                // Next stays disabled until ViewOnSendClicked has stored a result for this point.
                _wizard.ButtonNextEnabled = false;
                _wizard.ButtonNextText = Resources.Next;
            }
        }

        public Control Gui
        {
            get { return _view.Control; }
        }

        public string StepDescription
        {
            get { return Resources.CheckStep_ViewDescription; }
        }

        public void Next()
        {
            _wizard.SetStep(_nextStep());
        }

        public void Previous()
        {
            _wizard.SetStep(_previousStep());
        }

        public void Cancel()
        {
            // Leaves the step by building command 40 with zero in place of this step's fixed
            // current.
            _hostProvider.DoCommands(_commandBuilder.Command40Build(0f));
        }

        /// <summary>Stores the meter reading and the averaged device reading of this point.</summary>
        protected abstract void Store(float measuredCurrent, float pviret);

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // Sets the loop to this step's fixed current each time the screen loads, before the
            // technician reads the meter.
            _hostProvider.DoCommands(_commandBuilder.Command40Build(_fixedCurrent));
        }

        private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
        {
            // Parses with the current culture, so the decimal separator the technician must type
            // follows the system locale.
            var res = float.TryParse(_view.Current, out _curr);

            _view.IsNotValid = !res;
            _view.SendButtonEnabled = res;
        }

        private void ViewOnSendClicked(object sender, EventArgs eventArgs)
        {
            var readings = new List<float>();
            // Each command gets readings.Add as its callback, so the list holds only the values
            // the transactions deliver. ToArray builds all five commands before any is sent.
            var commands = Enumerable.Range(0, 5).Select(i => _commandBuilder.Command237Build(readings.Add)).ToArray();
            _hostProvider.DoCommands(commands);

            // With no reading at all, nothing is stored and Next stays disabled.
            if (readings.Count == 0)
                return;
            // Averages however many readings arrived; for example, 3.58, 3.60 and 3.62 give 3.60.
            Store(_curr, readings.Average());
            _wizard.ButtonNextEnabled = true;
        }
    }

    internal class Check22Step : CheckStep
    {
        /// <summary>
        /// Only this point chooses its description by deviceProvider.IsAlw. It follows StartStep
        /// and leads to Check30Step.
        /// </summary>
        public Check22Step(ISilLiDeviceProvide deviceProvider, ICommandTransactionBuilder commandBuilder, IHostProvider hostProvider,
            OutputTestModel outputTestModel, Func<Check30Step> nextStep, Func<StartStep> previousStep)
            : base(hostProvider, commandBuilder, outputTestModel, 22f,
                deviceProvider.IsAlw ? Resources.Check22Step_ViewDescriptionForAlw : Resources.Check22Step_ViewDescription,
                nextStep, previousStep)
        {
        }

        /// <summary>
        /// Each subclass writes its own pair of OutputTestModel properties, so the three points
        /// never overwrite one another.
        /// </summary>
        protected override void Store(float measuredCurrent, float pviret)
        {
            OutputTestModel.MeasuredCurrentFor22 = measuredCurrent;
            OutputTestModel.PviretFor22 = pviret;
        }
    }

    internal class Check30Step : CheckStep
    {
        /// <summary>
        /// This is the middle point, between Check22Step and Check36Step.
        /// </summary>
        public Check30Step(IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, OutputTestModel outputTestModel,
            Func<Check36Step> nextStep, Func<Check22Step> previousStep)
            : base(hostProvider, commandBuilder, outputTestModel, 3.0f, Resources.Check30Step_ViewDescription, nextStep, previousStep)
        {
        }

        protected override void Store(float measuredCurrent, float pviret)
        {
            OutputTestModel.MeasuredCurrentFor30 = measuredCurrent;
            OutputTestModel.PviretFor30 = pviret;
        }
    }

    internal class Check36Step : CheckStep
    {
        /// <summary>
        /// This is the last point; after it the wizard goes on to SummaryStep.
        /// </summary>
        public Check36Step(IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, OutputTestModel outputTestModel,
            Func<SummaryStep> nextStep, Func<Check30Step> previousStep)
            : base(hostProvider, commandBuilder, outputTestModel, 3.6f, Resources.Check36Step_ViewDescription, nextStep, previousStep)
        {
        }

        protected override void Store(float measuredCurrent, float pviret)
        {
            OutputTestModel.MeasuredCurrentFor36 = measuredCurrent;
            OutputTestModel.PviretFor36 = pviret;
        }
    }
}
