/*
 * Builds the sensor disconnect test wizard: start, test, then summary. The test step hands its
 * list of AlertValues to the summary factory, so the results travel with the step chain rather
 * than being stored in the builder. Going back from the summary creates a new test step, and going
 * back from the test step creates a new start step.
 */
using CommonWizard;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models;
using System.Collections.Generic;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders
{
    public class SensorTestProcessBuilder : ITestProcessBuilder
    {
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly IProofTestModel _proofTest;

        public SensorTestProcessBuilder(IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, ISilLiDeviceProvide deviceProvider, IProofTestModel proofTest)
        {
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _deviceProvider = deviceProvider;
            _proofTest = proofTest;
       
        }

        public IStep BeginProcessBuild()
        {
            return CreateStartStep();
        }
        private StartStep CreateStartStep()
        {
            return new StartStep(CreateTestStep);
        }
        private TestStep CreateTestStep()
        {
            return new TestStep(_deviceProvider,_proofTest, _hostProvider, _commandBuilder,CreateSummaryStep, CreateStartStep);
        }
        private SummaryStep CreateSummaryStep(IList<AlertValues> statuses)
        {
            // The statuses come only from the test step that finished; the summary has no other
            // source for them.
            return new SummaryStep(_proofTest, statuses, CreateTestStep);
        }
    }
}
