/*
 * Holds the state of one proof test run: the status of five tests, their display names read from
 * resources, the reports run so far, calibration flags, start and finish times and an image. Each
 * of the five status setters raises the single TestStatusChanged event only when the value really
 * changes. Every subscribed handler is notified of any change and re-reads its own status from
 * this shared model. The start time can be set just once.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Report;
    using CommonWizard;
    using SilProofTemperatureTestPlugin;
    using SilProofTemperatureTestPlugin.Report;

    public class ProofTestModel : IProofTestModel {

        /// <summary>
        /// Backing fields for the five statuses; the constructor sets each to NotRun, so a new
        /// model shows no test as started.
        /// </summary>
        private TestStatus _currentLoopAnalogOutputTest;
        private TestStatus _procesingTemperatureTest;
        private TestStatus _temperatureMeasurementTest;
        private TestStatus _sensorConnectionTest;
        private TestStatus _alarmTest;

        private DateTime? _startTests;
        /// <summary>
        /// Single delegate behind TestStatusChanged; the explicit add and remove accessors combine
        /// subscribers into it and remove them from it directly.
        /// </summary>
        private EventHandler _testStatusChanged;

        public ProofTestModel() {
            this.ExecutedReports = new List<BaseReport>();

            this._currentLoopAnalogOutputTest = TestStatus.NotRun;
            this._procesingTemperatureTest = TestStatus.NotRun;
            this._temperatureMeasurementTest = TestStatus.NotRun;
            this._sensorConnectionTest = TestStatus.NotRun;
            this._alarmTest = TestStatus.NotRun;
            this.CurrentLoopAnalogOutputTestName = Properties.Resources.ProofTestDataModel_CurrentLoopAnalogOutputTestName;
            this.ProcesingTempeartureTestName = Properties.Resources.ProofTestDataModel_PressureMeasurementTestName;
            this.TemperatureMeasurementTestName = Properties.Resources.ProofTestDataModel_TemperatureMeasurementTestName;
            this.AlarmTestName = Properties.Resources.ProofTestDataModel_AlarmTestName;
            this.SensorTestName = Properties.Resources.ProofTestDataModel_SensorTestName;
        }

        public string CurrentLoopAnalogOutputTestName { get; }
        public string ProcesingTempeartureTestName { get; }
        public string TemperatureMeasurementTestName { get; }
        public string AlarmTestName { get; }
        public string SensorTestName { get; }

        public event EventHandler TestStatusChanged {
            add {
                this._testStatusChanged += value;
            }
            remove {
                this._testStatusChanged -= value;
            }
        }
        public TestStatus AlarmTest {
            get {
                return this._alarmTest;
            }

            set {
                // Writing the same status again does nothing, so repeated writes fire no event;
                // NotRun to NotRun stays silent, while NotRun to any other status raises exactly
                // one event.
                if(!this._alarmTest.Equals(value)) {
                    this._alarmTest = value;
                    this.OnTestStatusChanged();
                }
            }
        }

        public TestStatus CurrentLoopAnalogOutputTest {
            get {
                return this._currentLoopAnalogOutputTest;
            }
            set {
                if(!this._currentLoopAnalogOutputTest.Equals(value)) {
                    this._currentLoopAnalogOutputTest = value;
                    this.OnTestStatusChanged();
                }
            }
        }
        public TestStatus TemperatureMeasurementTest {
            get {
                return this._temperatureMeasurementTest;
            }

            set {
                if(!this._temperatureMeasurementTest.Equals(value)) {
                    this._temperatureMeasurementTest = value;
                    this.OnTestStatusChanged();
                }
            }
        }
        public TestStatus SensorConnectionTest {
            get {
                return this._sensorConnectionTest;
            }

            set {
                if(!this._sensorConnectionTest.Equals(value)) {
                    this._sensorConnectionTest = value;
                    this.OnTestStatusChanged();
                }
            }
        }

        /// <summary>
        /// The calibration flags are plain auto-properties and raise no event when changed.
        /// </summary>
        public bool InputCalibration { get; set; }

        public bool OutputCalibration { get; set; }

      
        public TestStatus ProcesingTemperatureTest {
            get {
                return this._procesingTemperatureTest;
            }

            set {
                if(!this._procesingTemperatureTest.Equals(value)) {
                    this._procesingTemperatureTest = value;
                    this.OnTestStatusChanged();
                }
            }
        }

        /// <summary>
        /// Created empty in the constructor; only a getter exists, so the list can't be replaced,
        /// though its contents can change.
        /// </summary>
        public List<BaseReport> ExecutedReports { get; }

        public Nullable<DateTime> StartTests {
            get {
                return this._startTests;
            }
            set {
                // Only the first stored value sticks: setting T1 then T2 leaves T1, and a later
                // null is ignored too. Assigning null while empty keeps it empty, so a later real
                // time can still be stored.
                if(!this._startTests.HasValue) {
                    this._startTests = value;
                }
            }
        }
        /// <summary>
        /// Unlike StartTests, the finish time can be overwritten freely.
        /// </summary>
        public Nullable<DateTime> FinishTests { get; set; }

        protected virtual void OnTestStatusChanged() {
            // With no subscribers the delegate is null and nothing is invoked; otherwise the
            // handlers run synchronously in subscription order.
            this._testStatusChanged?.Invoke(this, EventArgs.Empty);
        }

        public Bitmap Image { get; set; }
    }
}
