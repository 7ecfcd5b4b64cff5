/*
 * Exposes the circuit numbers for the connected sensor through an indexer and a count. Refresh
 * pushes the wiring image and circuit list to the view and stores the image in the proof-test
 * model, where the report later saves it.
 */
using System.Drawing;
using SilProofTemperatureTestPlugin.Model;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models
{
    public class SensorConfigurationLoader
    {
        private readonly IProofTestModel _proofTest;
        private readonly SensorConnectionValue _sensorConnectionValue;
        private readonly ISensorTestView _view;

        public SensorConfigurationLoader(ISilLiDeviceProvide deviceProvide, IProofTestModel proofTest, ISensorTestView view)
        {
            _proofTest = proofTest;
            _view = view;
            _sensorConnectionValue = new SensorConnectionValue(deviceProvide);
        }

        /// <summary>
        /// Each access rebuilds the list through CircuitConnectionList(), and i must be below
        /// CircuitCount.
        /// </summary>
        public int this[int i]
        {
            get { return _sensorConnectionValue.CircuitConnectionList()[i]; }
        }

        public int CircuitCount
        {
            get { return _sensorConnectionValue.CircuitConnectionList().Length; }
        }

        public void Refresh()
        {
            var circuits = _sensorConnectionValue.CircuitConnectionList();
            Bitmap image = _sensorConnectionValue.GetConnectionImage();

            _proofTest.Image = image;
            _view.SetTestParam(image, circuits);
        }
    }
}
