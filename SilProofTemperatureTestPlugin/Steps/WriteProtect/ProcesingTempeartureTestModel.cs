/*
 * Holds three float readings named for 0, 50 and 100 percent of range, with no logic or checks.
 */
using CommandTransactionLib;
using HartFrameLib;
using SilProofTemperatureTestPlugin;

namespace SilProofTemperatureTestPlugin.Steps.WriteProtect {
    public class ProcesingTempeartureTestModel {
        public float PercentOfRange0 { get; set; }
        public float PercentOfRange50 { get; set; }
        public float PercentOfRange100 { get; set; }
    }
}
