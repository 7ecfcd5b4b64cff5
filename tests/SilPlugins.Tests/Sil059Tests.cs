/*
 * Drives the temperature-transmitter proof-test plug-in, whose types are reached through the
 * sil059 extern alias, against a simulated bus. Each test builds a SimulatedBus for SilDevice,
 * joins a Plugin and runs its read commands. It then clicks one of the plug-in's links inside
 * Script.Run, so the queued actions can answer the wizard steps, message boxes and dialogs that
 * the link opens modally. When Run returns, the results are read from private fields of the
 * plug-in and its presenter, reached by reflection through Sil060Tests.Field. They are checked as
 * statuses, report rows, HTML and a saved PDF. The grading theories put one input on each side of
 * a threshold.
 */
extern alias sil059;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using sil059::SilProofTemperatureTestPlugin;
using sil059::SilProofTemperatureTestPlugin.Model;
using PluginTests;
using Xunit;

namespace SilPlugins.Tests
{
    /// <summary>
    /// 059: the SIL proof test of the LI-24 SIL temperature transmitter (14/117).
    /// </summary>
    public class Sil059Tests
    {
        /// <summary>
        /// Every bus in this class is built from this one device string, so all tests talk to the
        /// same simulated device.
        /// </summary>
        private const string SilDevice = "14/117/24";

        /// <summary>
        /// GetField returns null for a renamed or missing field, so each of these accessors then
        /// fails with a NullReferenceException instead of a clear assertion message.
        /// </summary>
        private static Presenter Presenter(Plugin plugin) => Sil060Tests.Field<Presenter>(plugin, "_presenter");

        /// <summary>
        /// The model is read from the presenter on each call, so it shows whatever the wizard runs
        /// wrote to it once Run has returned.
        /// </summary>
        private static IProofTestModel Model(Plugin plugin) => Sil060Tests.Field<IProofTestModel>(Presenter(plugin), "_proofTestModel");

        private static ISilLiDeviceProvide Provider(Plugin plugin) => Sil060Tests.Field<ISilLiDeviceProvide>(plugin, "_deviceProvider");

        /// <summary>
        /// The plug-in on the simulated device after the read cycle; the device's QR data names no
        /// LI-24 type, so the type is chosen once (as the operator would, in the selector).
        /// </summary>
        private static Plugin Join(SimulatedBus bus, SilDeviceType type = SilDeviceType.Li24L)
        {
            var plugin = bus.Join(new Plugin());
            // The read cycle runs before SetType, so the provider already holds the data it read
            // from the device when the type is set.
            bus.Host.DoCommands(plugin.GetReadCommands());
            // Without this call, the first link opens DeviceTypeSelectorView before any wizard,
            // which is the path the first test scripts by hand.
            Provider(plugin).SetType(type);
            return plugin;
        }

        /// <summary>
        /// ClickLink is passed as Script.Run's open action because the windows it shows are modal:
        /// it blocks until they close, while Script's timer acts on them from the same message
        /// loop. The script is returned so a caller can inspect its Log. This overload keeps Run's
        /// default 60 s timeout.
        /// </summary>
        private static Script Run(Script script, Plugin plugin, string link)
        {
            script.Run(() => Sil060Tests.ClickLink((Control)plugin.Gui, link));
            return script;
        }

        [Fact]
        public void ReadCycleReadsTheQrDataAndTheTypeIsAskedWhenItNamesNone()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = bus.Join(new Plugin());
            bus.Host.DoCommands(plugin.GetReadCommands());
            // No type has been set yet, so the provider reports "-" as its device name.
            Assert.Equal("-", Provider(plugin).DeviceName);

            Run(new Script()
                .On(f => f.GetType().Name == "DeviceTypeSelectorView", f =>
                {
                    // The index is the enum value cast to int, so this selects the intended entry
                    // only while the combo lists the types in SilDeviceType order.
                    Ui.Find<ComboBox>(f, "cmbDeviceType").SelectedIndex = (int)SilDeviceType.Li24AlwExi;
                    Ui.Click(f, "btnOk");
                })
                .On(f => f.GetType().Name == "WizardView", f => f.Close())
                .Answer("No"), plugin, "linkCurrentLoopAnalogOutputTest");

            // Both the name and the ALW flag follow from the one selection made in the selector.
            Assert.Equal("Li-24ALW Safety (Exi)", Provider(plugin).DeviceName);
            Assert.True(Provider(plugin).IsAlw);
        }

        [Fact]
        public void CurrentLoopTestChecksThreePointsAndRecordsTheStart()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            // Enter sets the reading and clicks Send. It is not passive, so it records the current
            // step as handled, and a plain Next would then wait for a new step. NextWhenEnabled is
            // allowed to act on that same step, and it waits until the work started by Send
            // enables Next.
            Run(new Script()
                .Next()                                 // start
                .Enter("22.00").NextWhenEnabled()
                .Enter("3.00").NextWhenEnabled()
                .Enter("3.60").NextWhenEnabled()
                .Next()
                .Answer("No"),                          // write protection back on?
                plugin, "linkCurrentLoopAnalogOutputTest");

            var model = Model(plugin);
            Assert.Equal(TestStatus.Success, model.CurrentLoopAnalogOutputTest);
            Assert.NotNull(model.StartTests);
            Assert.Equal(4, model.ExecutedReports.Single().Summary.Count);
        }

        /// <summary>
        /// A meter reading counts when it differs from the device's reading by less than 0.32 mA
        /// (after rounding to three decimals).
        /// </summary>
        [Theory]
        [InlineData("3.919", TestStatus.Success)]
        [InlineData("3.920", TestStatus.Failed)]
        public void CurrentLoopReadingIsGradedAgainstTheDevicesReading(string at36, TestStatus expected)
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            // With a device reading of 3.600 mA, the value 3.919 differs by 0.319 and passes. The
            // value 3.920 differs by exactly 0.320, which is not less than the bound, so it fails.
            var script = new Script().Next()
                .Enter("22.00").NextWhenEnabled()
                .Enter("3.00").NextWhenEnabled()
                .Enter(at36).NextWhenEnabled()
                .Next()
                .Answer("No");                          // write protection back on?
            // Answer matches any message box, so what matters is how many boxes appear, not their
            // order. A failed grading adds one more box, and it is also answered No.
            if (expected == TestStatus.Failed)
                script.Answer("No");                    // calibrate the output and test again?
            Run(script, plugin, "linkCurrentLoopAnalogOutputTest");

            Assert.Equal(expected, Model(plugin).CurrentLoopAnalogOutputTest);
        }

        /// <summary>
        /// The loop readings at 0, 50 and 100 % must be within 0.012 mA (after rounding to three
        /// decimals) of 4, 12 and 20 mA; a failure offers the input calibration.
        /// </summary>
        [Theory]
        [InlineData("20.011", TestStatus.Success)]
        [InlineData("20.012", TestStatus.Failed)]
        public void ProcessingTemperatureTestGradesTheLoopReadings(string at100, TestStatus expected)
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            // The 100 % reading is 20.011 in the passing row, 0.011 from 20 mA. In the failing row
            // it is 20.012, exactly 0.012 away, which is not within the bound, so only the second
            // row fails.
            var script = new Script()
                .Next()
                .Enter("4.000").NextWhenEnabled()
                .Enter("12.000").NextWhenEnabled()
                .Enter(at100).NextWhenEnabled()
                .Next()
                .Answer("No");                          // write protection back on?
            if (expected == TestStatus.Failed)
                script.Answer("No");                    // calibrate?
            Run(script, plugin, "linkPressureMeasurementTest");

            var model = Model(plugin);
            Assert.Equal(expected, model.ProcesingTemperatureTest);
            var row = model.ExecutedReports.Single(r => r.Name == model.ProcesingTempeartureTestName);
            // A failed reading is shown with a leading "!" on its summary value, and index 3 holds
            // the last reading entered, so the mark appears there only in the failing row.
            Assert.Equal(expected == TestStatus.Failed, row.Summary[3].Value.StartsWith("!"));
        }

        [Fact]
        public void TemperatureTestReadsTheFourVariablesAndRestoresTheConfiguration()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            // The range values are read through Command15 before and after the test, so the
            // assertions show that whatever the test changes on the device is put back.
            var before = bus.ReadBack(d => d, d => new Command15(d));

            Run(new Script()
                .Next()
                .Enter("23").NextWhenEnabled()
                .Next()
                .Answer("No"),
                plugin, "linkTemperatureMeasurementTest");

            Assert.Equal(TestStatus.Success, Model(plugin).TemperatureMeasurementTest);
            var after = bus.ReadBack(d => d, d => new Command15(d));
            Assert.Equal(before.UpperRangeValue, after.UpperRangeValue);
            Assert.Equal(before.LowerRangeValue, after.LowerRangeValue);
        }

        [Fact]
        public void AlarmTestPassesWhenTheDeviceGoesSilentAndItsRowReachesTheReport()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            // WaitForText is passive, so it does not record its step as handled. The Next after it
            // still fires on the summary step, but only once the device-answered text is shown.
            // Without it, Next would fire as soon as the summary step appeared.
            Run(new Script()
                .Next()
                .NextWhenEnabled()
                .WaitForText(sil059::SilProofTemperatureTestPlugin.Properties.Resources.AlarmTest_SummaryStep_DeviceAnswered)
                .Next()
                .Answer("No"),
                plugin, "linkAlarmTest");

            var model = Model(plugin);
            Assert.Equal(TestStatus.Success, model.AlarmTest);
            Assert.Equal(TestStatus.Success, model.ExecutedReports.Single(r => r.Name == model.AlarmTestName).Status);
        }

        [Fact]
        public void SensorDisconnectionTestFailsACircuitWhoseCurrentStaysUp()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            // AnswerUntil clicks OK on every message box until the wizard's Next is enabled. At
            // that point its step is removed without acting, and NextWhenEnabled takes over on the
            // same step. The number of boxes can vary, so the script does not need to know it.
            // This test gets a 120 s timeout.
            Run(new Script()
                .Next()
                .Click("btnStart")
                .AnswerUntil("OK", Script.NextEnabled)  // each circuit whose current did not fall
                .NextWhenEnabled()
                .Next()
                .Answer("No"),
                plugin, "linkSensorTest", 120000);

            var model = Model(plugin);
            Assert.Equal(TestStatus.Failed, model.SensorConnectionTest);
            Assert.NotNull(model.FinishTests);
            Assert.NotEmpty(model.ExecutedReports.Single(r => r.Name == model.SensorTestName).Summary);
        }

        [Fact]
        public void NoTestRunsWhenTheDeviceDoesNotAnswerTheUnlock()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            Sil060Tests.Protect(bus);
            var plugin = Join(bus);
            // With the device detached from the modem, the unlock sent after the code is entered
            // gets no answer.
            bus.Modem.Device = null;

            // The code matches the one Protect sets, so the failure comes from the silent device
            // and not from a wrong code.
            Run(new Script()
                .On(f => f.GetType().Name == "EnterSecurityCodeDlg", f => { Ui.Type(f, "textBoxCode", "00000000"); Ui.Click(f, "btnOk"); })
                .Answer("OK"),                          // the unlock failed
                plugin, "linkCurrentLoopAnalogOutputTest", 15000);

            Assert.Equal(TestStatus.NotRun, Model(plugin).CurrentLoopAnalogOutputTest);
        }

        /// <summary>
        /// Calls that pass three arguments bind to the other overload, and only calls that give a
        /// timeout reach this one.
        /// </summary>
        private static Script Run(Script script, Plugin plugin, string link, int timeoutMs)
        {
            script.Run(() => Sil060Tests.ClickLink((Control)plugin.Gui, link), timeoutMs);
            return script;
        }

        [Fact]
        public void ReportListsEveryTestAndIsSavedAsPdf()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            Run(new Script().Next().Enter("23").NextWhenEnabled().Next().Answer("No"), plugin, "linkTemperatureMeasurementTest");
            var pdf = Path.Combine(Path.GetTempPath(), "sil059_report.pdf");
            // The file is removed first, so File.Exists below proves that this run saved it.
            File.Delete(pdf);

            string html = null;
            // Building the HTML shows DeviceTypeForm modally, so BuildHtml runs as the open action
            // of a script that confirms that form.
            new Script()
                .On(f => f.GetType().Name == "DeviceTypeForm", f => Ui.Click(f, "button1"))
                .Run(() => html = new sil059::SilProofTemperatureTestPlugin.Report.CustomReportPresenter(Provider(plugin), Model(plugin)).BuildHtml());

            // The report window saves the PDF.
            new Script()
                .On(f => f.GetType().Name == "DeviceTypeForm", f => Ui.Click(f, "button1"))
                .On(f => f.GetType().Name == "ReportView", f =>
                {
                    // This inner Script runs inside the outer action on the UI thread. The outer
                    // queue is already empty, so only the inner script acts on the Save As dialog
                    // that btnSaveToPdf shows.
                    new Script()
                        .On(d => d.Text == "Save As", d => Ui.AnswerFileDialog(d, pdf))
                        .Run(() => Ui.Click(f, "btnSaveToPdf"));
                    // Closing the report lets the outer Click on butMain return, which ends the
                    // outer Run.
                    f.Close();
                })
                .Run(() => Ui.Click((Control)plugin.Gui, "butMain"));

            var model = Model(plugin);
            foreach (var name in new[] { model.CurrentLoopAnalogOutputTestName, model.ProcesingTempeartureTestName, model.TemperatureMeasurementTestName, model.AlarmTestName, model.SensorTestName })
                Assert.Contains("<tr><td>" + name + "</td>", html);
            // Only the temperature test was run, and it passed, so its row is the one expected to
            // read Ok.
            Assert.Contains("<tr><td>" + model.TemperatureMeasurementTestName + "</td><td>Ok</td>", html);
            Assert.True(File.Exists(pdf));
            var saved = File.ReadAllText(pdf);
            Assert.StartsWith("%PDF", saved);
            Assert.Contains("/FontFile", saved); // a font is embedded only for a page with text: not a blank one
        }
    }
}
