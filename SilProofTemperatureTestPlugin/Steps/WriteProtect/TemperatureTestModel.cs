/*
 * Plain holder for a transmitter temperature and four floats named Pv, Sv, Tv and Fv, with public
 * setters and no logic.
 */
using CommandTransactionLib;
using HartFrameLib;
using SilProofTemperatureTestPlugin;

namespace SilProofTemperatureTestPlugin.Steps.WriteProtect {
    public class TemperatureTestModel {
        public float TransmitterTemperature { get; set; }
        public float Pv { get; set; }
        public float Sv { get; set; }
        public float Tv { get; set; }
        public float Fv { get; set; }
    }
}
