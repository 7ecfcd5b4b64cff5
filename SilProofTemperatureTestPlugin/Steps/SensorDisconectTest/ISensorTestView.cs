/*
 * Sensor connection test view: it takes an image and a connection list, marks steps as begun or
 * with a TestStatus, and prompts the user to disconnect or reconnect circuits.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest {
    public interface ISensorTestView {
        bool StartButtonEnable { get; set; }
        event System.EventHandler OnStartTest;
        void BeginStep(int stepId);
        /// <summary>
        /// oldCircuit is -1 when no previous circuit is passed.
        /// </summary>
        void DisconnectMessage(int circuit, int oldCircuit = -1);
        void SetStep(int stepId, TestStatus status);
        void SetTestParam(Bitmap image, IList<int> connectionList);
        void WaitOnConnectMessage(int oldCircuit);
    }
}
