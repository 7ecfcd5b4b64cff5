/*
 * Builds the processing temperature test wizard: start, steps at 0, 50 and 100 percent of range,
 * then summary. The builder holds no test model itself. The 0% step supplies a
 * ProcesingTempeartureTestModel to the next factory, and each later factory receives it as an
 * argument and passes it on. Going back from 100% to 50%, or from the summary to 100%, keeps the
 * same model. Going back from 50% to 0% calls the parameterless factory, so the 0% step starts
 * without the earlier model.
 */
using CommonWizard;
using SilProofTemperatureTestPlugin.Steps.ProcesingTemperatureTest;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Model.ProcessBuilders
{
    public class ProcesingTemperatureTestProcessBuilder : ITestProcessBuilder
    {
        private readonly ISilLiDeviceProvide _device;
        private readonly IProofTestModel _proofTest;

        public ProcesingTemperatureTestProcessBuilder(ISilLiDeviceProvide device, IProofTestModel proofTest)
        {
            _device = device;
            _proofTest = proofTest;
        }

        public IStep BeginProcessBuild()
        {
            return CreateStartStep();
        }

        private StartStep CreateStartStep()
        {
            return new StartStep(CreatePercentOfRange0TestStep);
        }

        private PercentOfRange0TestStep CreatePercentOfRange0TestStep()
        {
            return new PercentOfRange0TestStep(_device, _proofTest, CreateStartStep, CreatePercentOfRange50TestStep);
        }

        private PercentOfRange50TestStep CreatePercentOfRange50TestStep(ProcesingTempeartureTestModel testModel)
        {
            return new PercentOfRange50TestStep(_device,testModel, CreatePercentOfRange100TestStep, CreatePercentOfRange0TestStep);
        }
        private PercentOfRange100TestStep CreatePercentOfRange100TestStep(ProcesingTempeartureTestModel testModel)
        {
            return new PercentOfRange100TestStep(_device,testModel, CreateSummaryStep, CreatePercentOfRange50TestStep);
        }
        private SummaryStep CreateSummaryStep(ProcesingTempeartureTestModel testModel)
        {
            return new SummaryStep(testModel, _proofTest, CreatePercentOfRange100TestStep);
        }
    }
}
