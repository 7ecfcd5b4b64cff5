/*
 * Wires the alarm test wizard as a chain of step factories: start, alarm test, then summary. Each
 * step receives a delegate that creates the next step and, where given, one that creates the
 * previous step. Going back therefore builds a fresh step instance rather than returning to the
 * old one. The alarm test step passes its alert enable status forward to the summary factory.
 */
using CommonWizard;
using SilProofTemperatureTestPlugin.Steps.AlarmTest;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders
{
    public class AlertTestProcessBuilder : ITestProcessBuilder
    {
        private readonly ISilLiDeviceProvide _deviceProvide;
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly IProofTestModel _proofTest;

        public AlertTestProcessBuilder(ISilLiDeviceProvide deviceProvide, IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, IProofTestModel proofTest)
        {
            _deviceProvide = deviceProvide;
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _proofTest = proofTest;
        }

        /// <summary>
        /// The builder keeps no per-run state, so each call starts an independent chain.
        /// </summary>
        public IStep BeginProcessBuild()
        {
            return CreateStartStep();
        }

        private IStep CreateStartStep()
        {
            return new StartStep(_deviceProvide, CreateAlarmTestStep);
        }

        private IStep CreateAlarmTestStep()
        {
            return new AlarmTestStep(_commandBuilder, _hostProvider, CreateSummaryStep, CreateStartStep);
        }

        private IStep CreateSummaryStep(TestStatus alertEnableStatus)
        {
            return new SummaryStep(_commandBuilder, _proofTest, alertEnableStatus, CreateAlarmTestStep);
        }
    }
}
