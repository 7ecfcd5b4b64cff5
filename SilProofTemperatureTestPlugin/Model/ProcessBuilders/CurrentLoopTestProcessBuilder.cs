/*
 * Builds the current-loop analog output test wizard as a chain of steps: start, Check22, Check30,
 * Check36, then summary. Every step after the start gets a factory for the next step and one for
 * the previous step, so back navigation creates a new instance. One OutputTestModel is shared by
 * all check steps and the summary. Results recorded by any check therefore reach the summary, even
 * across back and forward moves.
 */
using CommonWizard;
using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders
{
    public class CurrentLoopTestProcessBuilder : ITestProcessBuilder
    {
        private readonly IHostProvider _hostProvider;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly ISilLiDeviceProvide _deviceProvider;
        private readonly IProofTestModel _proofTest;
        private readonly WriteProtectModel _protectModel;
        private OutputTestModel _outputTest;

        public CurrentLoopTestProcessBuilder(IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, ISilLiDeviceProvide deviceProvider, IProofTestModel proofTest, WriteProtectModel protectModel)
        {
            _hostProvider = hostProvider;
            _commandBuilder = commandBuilder;
            _deviceProvider = deviceProvider;
            _proofTest = proofTest;
            _protectModel = protectModel;
        }

        public IStep BeginProcessBuild()
        {
           // A new model is created on each BeginProcessBuild, so starting a new run discards the
           // previous run's results. The step factories are reached only through the start step
           // this method returns, so they never see a null model.
           _outputTest = new OutputTestModel();
            return CreateStartStep();
        }

        private StartStep CreateStartStep()
        {
            return new StartStep(_deviceProvider, _proofTest, _protectModel, CreateCheck22Step);
        }
       
        private Check22Step CreateCheck22Step()
        {
            return new Check22Step(_deviceProvider, _commandBuilder, _hostProvider, _outputTest, CreateCheck30Step, CreateStartStep);
        }
        private Check30Step CreateCheck30Step()
        {
            return new Check30Step(_hostProvider, _commandBuilder, _outputTest, CreateCheck36Step, CreateCheck22Step);
        }
        private Check36Step CreateCheck36Step()
        {
            return new Check36Step(_hostProvider, _commandBuilder, _outputTest, CreateSummaryStep, CreateCheck30Step);
        }

        private SummaryStep CreateSummaryStep()
        {
            return new SummaryStep(_hostProvider, _outputTest, _commandBuilder,_proofTest, CreateCheck36Step);
        }

    }
}
