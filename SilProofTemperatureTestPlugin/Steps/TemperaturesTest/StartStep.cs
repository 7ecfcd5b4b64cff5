/*
 * Opens the temperature test with a start screen whose text is chosen by device.IsAlw. Previous is
 * disabled and does nothing, and Next needs no input. Next first sends commands 15, 143 and 145 in
 * one DoCommands call. It then has the shared BackUpParams object build its backup, and only then
 * creates the next step. The backup therefore reflects the configuration read just before the test
 * steps run.
 */
namespace SilProofTemperatureTestPlugin.Steps.TemperaturesTest
{
    #region using

    using System;
    using CommonWizard;
    using Model;
    using Properties;
    using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;

    #endregion

    internal class StartStep : IStep
    {
        private readonly IStartStepScreen _view;
        private readonly Func<IStep> _nextStep;
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        /// <summary>
        /// Filled by BuildBackup in Next. The same object type is what the sensor step later writes
        /// back.
        /// </summary>
        private readonly BackUpParams _backUp;
        private IWizard _wizard;

        public StartStep(
            ISilLiDeviceProvide device,
            IHostProvider hostProvider,
            ICommandTransactionBuilder commandBuilder,
            BackUpParams backUp,
            Func<IStep> nextStep)
        {
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _backUp = backUp;
            _nextStep = nextStep;
            _view = new StartStepScreen
            {
                Description = device.IsAlw
                    ? Resources.TemperaturesTest_StartStep_DescriptionForAlw
                    : Resources.TemperaturesTest_StartStep_Description
            };
        }

        string IStep.StepDescription
        {
            get { return Resources.TestStart; }
        }

        private IWizard Wizard
        {
            set
            {
                _wizard = value;
                // Previous stays off because this is the first step of the sequence. The Next
                // caption is not changed here.
                _wizard.ButtonPreviousEnabled = false;
                _wizard.ButtonNextEnabled = true;
            }
        }

        IWizard IStep.Wizard
        {
            set { Wizard = value; }
        }

        public System.Windows.Forms.Control Gui
        {
            get { return _view.Gui; }
        }

        public void Next()
        {
            // Runs on every Next, so returning to this step and pressing Next again re-reads the
            // device and rebuilds the backup.
            ReadDeviceConfiguration();
            _wizard.SetStep(_nextStep());
        }

        public void Previous()
        {
        }

        public void Cancel()
        {
        }

        private void ReadDeviceConfiguration()
        {
            var command15 = _commandBuilder.Command15Build();
            var command143 = _commandBuilder.Command143Build();
            var command145 = _commandBuilder.Command145Build();
            // All three reads are sent together. BuildBackup is called only after DoCommands
            // returns.
            _hostProvider.DoCommands(command15, command143, command145);
            _backUp.BuildBackup();
        }
    }
}
