/*
 * Plain data holder with three pairs of floats, a measured current and a Pviret value for each of
 * the suffixes 22, 36 and 30; it has no logic or checks.
 */
using CommandTransactionLib;
using HartFrameLib;
using SilProofTemperatureTestPlugin;

namespace SilProofTemperatureTestPlugin.Steps.WriteProtect {
    public class OutputTestModel {
        public float MeasuredCurrentFor22 { get; set; }
        public float PviretFor22 { get; set; }
        public float MeasuredCurrentFor36 { get; set; }
        public float PviretFor36 { get; set; }
        public float MeasuredCurrentFor30 { get; set; }
        public float PviretFor30 { get; set; }
    }
}
