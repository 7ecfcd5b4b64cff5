/*
 * Plain holder of float readings: values named SV, TV and FV, plus pressure-sensor,
 * main-microcontroller and transmitter temperatures, with no logic.
 */
namespace SilProofTestPlugin.Steps.WriteProtect
{
    public class TemperatureTestModel
    {
        public float SV { get; set; }

        public float TV { get; set; }

        public float FV { get; set; }

        public float PressureSensorTemperature { get; set; }

        public float MainMicrocontrollerTemperature { get; set; }

        public float TransmitterTemperature { get; set; }
    }
}
