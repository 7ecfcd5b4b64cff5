/*
 * Polls the device's loop current once a second with command 237 for up to 12 seconds. It first
 * waits for the current to rise above 3.7, then catches it falling below 3.7. CircuteTestData
 * carries one circuit's number, step index and last current reading.
 */
using System;
using System.Threading;
using System.Timers;
using Li24HartCommandsLib;
using SilProofTemperatureTestPlugin.Model;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models
{
    public class DeviceReadyChecker
    {
        /// <summary>
        /// Timeout in milliseconds; with a one-second sleep before each poll, this allows about 12
        /// reads.
        /// </summary>
        private const int _intervalTest = 12000;
        private const float _currentBorder = 3.7f;
        private readonly ICommandTransactionBuilder _commandBuilder;

        public DeviceReadyChecker(ICommandTransactionBuilder commandBuilder)
        {
            _commandBuilder = commandBuilder;
        }

        public void WaitForDeviceReady(CircuteTestData data)
        {
            // The timer sets isTimeout from another thread, but the flag is checked only before
            // each sleep and poll, so one extra poll can follow the timeout.
            var timer = new System.Timers.Timer();
            var isTimeout = false;

            timer.Interval = _intervalTest;
            timer.Elapsed += (_, __) => { isTimeout = true; };
            timer.Start();

            while (!isTimeout)
            {
                Thread.Sleep(1000);
                _commandBuilder.Command237Build(
                        c =>
                        {
                            data.Current = c;
                        })
                    .Execute();
                // The NaN stored by a fresh CircuteTestData never exceeds the border, so only a
                // real reading above 3.7, such as 4.0, ends the wait.
                if (data.Current > _currentBorder)
                    return;
            }
            throw new InvalidOperationException("Device timeout");
        }

        public double CheckCurrentIsAlert()
        {
            var timer = new System.Timers.Timer();
            var isTimeout = false;
            var pvIrert = 0f;
            timer.Interval = _intervalTest;
            timer.Elapsed += (_, __) => { isTimeout = true; };
            timer.Start();

            while (!isTimeout)
            {
                Thread.Sleep(1000);
                _commandBuilder.Command237Build(c =>
                    {
                        pvIrert = c;
                    })
                    .Execute();
                // Example: readings of 4.0 then 3.6 return 3.6 on the second poll; a reading of
                // exactly 3.7 keeps polling.
                if (pvIrert < _currentBorder)
                    return pvIrert;
            }
            throw new ArgumentOutOfRangeException("Device timeout");
        }
    }

    public class CircuteTestData
    {
        public CircuteTestData(int circute, int id)
        {
            Circute = circute;
            Id = id;
            Current = double.NaN;
        }

        public int Circute { get; }

        public int Id { get; }

        public double Current { get; set; }
    }
}
