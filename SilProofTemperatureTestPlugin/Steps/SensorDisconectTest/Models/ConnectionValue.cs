/*
 * Pairs a connection type with its wiring image and the circuit numbers, passed as trailing
 * arguments, that belong to that connection.
 */
using System.Drawing;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models
{
    public class ConnectionValue<TType>
    {
        public ConnectionValue(TType connectionType, Bitmap image, params int[] connectionList)
        {
            Image = image;
            ConnectionList = connectionList;
            ConnectionType = connectionType;
        }

        public TType ConnectionType { get; }

        public Bitmap Image { get; }

        public int[] ConnectionList { get; }
    }
}
