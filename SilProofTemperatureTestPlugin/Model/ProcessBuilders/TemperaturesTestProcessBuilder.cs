/*
 * Builds the sensor temperature test wizard: start, sensor temperature test, then summary. A
 * BackUpParams instance created per run is shared by the start step and every test step, including
 * test steps recreated by back navigation. The test step passes its TemperatureTestModel to the
 * summary factory. Going back from the summary creates a new test step, and going back from the
 * test step creates a new start step.
 */
using CommonWizard;
using SilProofTemperatureTestPlugin.Steps.TemperaturesTest;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders
{
    public class TemperaturesTestProcessBuilder : ITestProcessBuilder
    {
        private readonly IProofTestModel _proofTest;
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private BackUpParams _backup;

        public TemperaturesTestProcessBuilder(ISilLiDeviceProvide deviceProvider, IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, IProofTestModel proofTest)
        {
            _deviceProvider = deviceProvider;
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _proofTest = proofTest;
        }

        public IStep BeginProcessBuild()
        {
            // The backup object is created at the start of each run from the device provider, so
            // separate runs never share one. The step factories are reached only through the start
            // step, so they never receive a null backup.
            _backup = new BackUpParams(_deviceProvider);
           return CreateStartStep();
        }

        private StartStep CreateStartStep()
        {
            return new StartStep(_deviceProvider, _hostProvider, _commandBuilder, _backup, CreateSensorTemperatureTestStep);
        }


        private SensorTemperatureTestStep CreateSensorTemperatureTestStep() {
            return new SensorTemperatureTestStep(_hostProvider, _deviceProvider, _proofTest, _commandBuilder, _backup, CreateSummaryStep, CreateStartStep,25);
        }
    
      
        /// <summary>
        /// The summary's temperature data comes only from the test step that calls this factory.
        /// </summary>
        private SummaryStep CreateSummaryStep(TemperatureTestModel temperature) {
            return new SummaryStep(temperature,_proofTest, CreateSensorTemperatureTestStep);
        }
    }
}
