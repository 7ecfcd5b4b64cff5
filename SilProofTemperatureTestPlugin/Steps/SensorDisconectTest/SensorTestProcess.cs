/*
 * Runs the sensor disconnect test circuit by circuit. For each circuit it waits for a ready
 * current, asks the operator to disconnect it, waits for an alarm-level current, records the
 * result and asks for reconnection. Each circuit's Rayliway chain has an OnFailure handler that
 * records Failed and shows the error message. Results collect in TestStatuses, which is cleared at
 * the start of each run.
 */
using System.Collections.Generic;
using System.Threading;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
    public class SensorTestProcess
    {
        private readonly ISensorTestView _view;
        private readonly SensorConfigurationLoader _sensorConfiguration;
        private readonly ICommandTransactionBuilder _commandBuilder;

        public SensorTestProcess(ISensorTestView view, SensorConfigurationLoader sensorConfiguration,
            ICommandTransactionBuilder commandBuilder)
        {
            _view = view;
            _sensorConfiguration = sensorConfiguration;
            _commandBuilder = commandBuilder;
            TestStatuses = new List<AlertValues>();
        }

        internal IList<AlertValues> TestStatuses { get; }

        public void StartTest(CancellationToken token)
        {
            TestStatuses.Clear();
            _view.StartButtonEnable = false;
            var checker = new DeviceReadyChecker(_commandBuilder);
            for (var i = 0; i < _sensorConfiguration.CircuitCount; i++)
            {
                // Cancellation is checked only between circuits, so a circuit that has started
                // runs its whole chain.
                if (token.IsCancellationRequested) break;
                // The loop index is the step id shown in the view, while the circuit number comes
                // from the loader.
                var data = new CircuteTestData(_sensorConfiguration[i], i);

                var test = Rayliway.Apply<CircuteTestData>(d =>
                {
                    _view.BeginStep(d.Id);
                }).OnSuccess((checker.WaitForDeviceReady))
                    .OnSuccess(r =>
                    {
                        _view.DisconnectMessage(data.Circute, -1);
                    })
                    .OnSuccess(p =>
                    {
                        // Stores the below-border current, which AddAlert then reports.
                        p.Current = checker.CheckCurrentIsAlert();
                        return p;
                    })
                    .OnSuccess(r => AddAlert(r, TestStatus.Success))
                    .OnSuccess(a => { _view.SetStep(data.Id, a.Status); })
                    .OnSuccess((r =>
                    {
                        _view.WaitOnConnectMessage(data.Circute);
                    }))
                    .OnFailure(e =>
                    {
                        // Records data.Current as it stands, which is NaN unless a reading was
                        // stored into data.
                        var s = AddAlert(data, TestStatus.Failed);
                        _view.SetStep(data.Id, s.Status);
                        Raport2.MessageBox.Show(e.Message);
                        return e;
                    });

                test(data);
            }

        }

        private AlertValues AddAlert(CircuteTestData structure, TestStatus status)
        {
            var alert = new AlertValues(structure.Circute, structure.Current, status);
            TestStatuses.Add(alert);
            return alert;
        }
    }
}
