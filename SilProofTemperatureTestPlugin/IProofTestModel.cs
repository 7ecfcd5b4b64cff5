/*
 * Holds the state of a proof-test session: one TestStatus per test, nullable start and finish
 * times that stay null until set, calibration flags and an image. It also keeps the executed
 * reports and a read-only display name for each test, and raises TestStatusChanged so listeners
 * can refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SilProofTemperatureTestPlugin.Report;

namespace SilProofTemperatureTestPlugin {
    public interface IProofTestModel {
        TestStatus AlarmTest { get; set; }
        TestStatus CurrentLoopAnalogOutputTest { get; set; }
        DateTime? FinishTests { get; set; }
        Bitmap Image { get; set; }
        bool InputCalibration { get; set; }
        bool OutputCalibration { get; set; }
        TestStatus ProcesingTemperatureTest { get; set; }
        TestStatus SensorConnectionTest { get; set; }
        DateTime? StartTests { get; set; }
        TestStatus TemperatureMeasurementTest { get; set; }
        List<BaseReport> ExecutedReports { get; }
        string CurrentLoopAnalogOutputTestName { get; }
        string ProcesingTempeartureTestName { get; }
        string TemperatureMeasurementTestName { get; }
        string AlarmTestName { get; }
        string SensorTestName { get; }
        event EventHandler TestStatusChanged;
    }
}
