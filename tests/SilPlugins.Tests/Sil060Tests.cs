/*
 * Tests the pressure-transmitter proof-test plug-in on a simulated HART 7 bus, and holds the
 * helpers the 059 tests reuse: ClickLink, Field and Protect. Wizard tests join the plug-in, run
 * its read cycle and drive one test link through a Script, then read ProofTestModel through the
 * presenter. Grading theories use no bus or window: they build a SummaryStep directly from a
 * hand-filled test model and read the status it writes into a fresh ProofTestModel. A second class
 * builds the report table through a subclass that exposes GetContent as a property.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommandTransactionLib;
using Mpc5CommandsLib;
using PluginTests;
using SilProofTestPlugin;
using SilProofTestPlugin.Steps.WriteProtect;
using WriteProtectCommandsLib;
using Xunit;

namespace SilPlugins.Tests
{
    /// <summary>
    /// 060: the SIL proof test of the SIL pressure transmitter (14/118, HART 7).
    /// </summary>
    public class Sil060Tests
    {
        private const string SilDevice = "14/118/16";

        /// <summary>
        /// Invokes the non-public OnLinkClicked, which raises LinkClicked as a user's click would,
        /// so the GUI needs no visible window or mouse input. It runs synchronously, so any modal
        /// window the handler shows blocks here, which is why callers pass this as Script.Run's
        /// open action. A link without entries gets a fresh LinkLabel.Link. Exceptions from the
        /// handler arrive wrapped in a TargetInvocationException.
        /// </summary>
        internal static void ClickLink(Control root, string name)
        {
            var link = Ui.Find<LinkLabel>(root, name);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : new LinkLabel.Link()) });
        }

        /// <summary>
        /// The lookup is made on the owner's runtime type, so a private field declared on a base
        /// class is not found. A missing field throws a NullReferenceException, and a field of
        /// another type throws an InvalidCastException.
        /// </summary>
        internal static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static ProofTestModel Model(Plugin plugin) => Field<Presenter>(plugin, "_presenter").ProofTestModel;

        /// <summary>
        /// Unlike the 059 helper, no device type is set, because this plug-in learns everything it
        /// needs from the read cycle.
        /// </summary>
        private static Plugin Join(SimulatedBus bus)
        {
            var plugin = bus.Join(new Plugin());
            bus.Host.DoCommands(plugin.GetReadCommands());
            return plugin;
        }

        private static Script CurrentLoop(string at2066, string at328) => CurrentLoop(new Script(), at2066, at328);

        /// <summary>
        /// The overload that takes a script lets steps queued earlier, such as security-code
        /// dialogs, keep their place ahead of the wizard. It leaves the wizard on the step after
        /// the second reading, and callers add the final Next and any answers.
        /// </summary>
        private static Script CurrentLoop(Script script, string at2066, string at328) => script
            .Next()                 // HART 7 warning: the device is switched to the test mode
            .Next()                 // start
            .Enter(at2066).NextWhenEnabled()
            .Enter(at328).NextWhenEnabled();

        [Fact]
        public void ReadCycleReadsProductCodeAndRevision()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);

            var device = (Mpc5Device)plugin.Device;
            // Compared after Trim, so padding around the product code read from the device does
            // not matter.
            Assert.Equal("APC-2000ALW SIL", device.ProductCode.Trim());
            Assert.True(device.IsMpc5Rev21OrNewer());
        }

        [Fact]
        public void CurrentLoopTestPassesAndUnlocksThePressureTest()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            CurrentLoop("20.66", "3.28")
                .Next()
                .Answer("No")           // write protection back on?
                .Run(() => ClickLink(gui, "linkCurrentLoopAnalogOutputTest"));

            Assert.Equal(TestStatus.Success, Model(plugin).CurrentLoopAnalogOutputTest);
            // The pressure test's link is enabled only after the current-loop test succeeds, so
            // this checks that gate.
            Assert.True(Ui.Find<LinkLabel>(gui, "linkPressureMeasurementTest").Enabled);
        }

        /// <summary>
        /// A reading counts when it differs from the device's own reading (PvIret) by less than
        /// 0.16 mA, after rounding to three decimals; a failure offers the output trim first.
        /// </summary>
        [Theory]
        [InlineData("20.819", TestStatus.Success)]
        [InlineData("20.820", TestStatus.Failed)]
        public void CurrentLoopReadingIsGradedAgainstTheDevicesReading(string at2066, TestStatus expected)
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            // With a device reading of 20.66 mA, the value 20.819 differs by 0.159 and passes. The
            // value 20.820 differs by exactly 0.160, which is not less than the bound, so it
            // fails.
            var script = CurrentLoop(at2066, "3.28").Next();
            // A failure shows the trim question before the write-protection question. Both are
            // answered No, and Answer matches boxes by count, not by text.
            if (expected == TestStatus.Failed)
                script.Answer("No");    // trim the output now?
            script.Answer("No").Run(() => ClickLink(gui, "linkCurrentLoopAnalogOutputTest"));

            var model = Model(plugin);
            Assert.Equal(expected, model.CurrentLoopAnalogOutputTest);
            var row = model.ExecutedReports.Single(r => r.Name == ProofTestModel.CurrentLoopAnalogOutputTestName);
            // This plug-in marks a failed reading with "!" on the summary key, whereas the
            // pressure test marks the value.
            Assert.Equal(expected == TestStatus.Failed, row.Summary.Any(p => p.Key.StartsWith("!")));
        }

        [Fact]
        public void PressureTestZeroesThePvAndGradesTheLoopReadings()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            // Click presses a button on the wizard's current step. NextWhenEnabled then waits on
            // that same step until the zeroing work enables Next. The value 20.050 is 0.050 from
            // 20 mA, far outside 0.012, so the calibration question appears before the
            // write-protection one.
            new Script()
                .Click("btnSetPvZero").NextWhenEnabled()    // PV zero wizard
                .Next()                                                 // start
                .Enter("4.000").NextWhenEnabled()
                .Enter("12.000").NextWhenEnabled()
                .Enter("20.050").NextWhenEnabled()
                .Next()
                .Answer("No")           // calibrate the input?
                .Answer("No")           // write protection back on?
                .Run(() => ClickLink(gui, "linkPressureMeasurementTest"));

            var model = Model(plugin);
            Assert.Equal(TestStatus.Failed, model.PressureMeasurementTest);
            var row = model.ExecutedReports.Single(r => r.Name == ProofTestModel.PressureMeasurementTestName);
            Assert.Equal("!20.050 mA", row.Summary[3].Value);
        }

        /// <summary>
        /// Each loop reading must be within 0.012 mA (after rounding to three decimals) of 4, 12
        /// and 20 mA.
        /// </summary>
        [Theory]
        [InlineData(4.011f, 12f, 20f, TestStatus.Success)]
        [InlineData(3.988f, 12f, 20f, TestStatus.Failed)]
        [InlineData(4f, 12.012f, 20f, TestStatus.Failed)]
        [InlineData(4f, 12f, 19.988f, TestStatus.Failed)]
        public void PressureReadingsAreGradedAgainst4_12_20mA(float at0, float at50, float at100, TestStatus expected)
        {
            var model = new ProofTestModel();
            // The step grades the readings while it is being constructed, so the view and
            // presenter arguments can be null and the status is in the model as soon as the
            // constructor returns. A float such as 3.988f is not exact, so it is the rounding to
            // three decimals that puts its distance at 0.012, while 4.011f lands at 0.011 and
            // passes.
            new SilProofTestPlugin.Steps.PressureMeasurementTest.SummaryStep(null, null, new WriteProtectModel(),
                new PressureTestModel { PercentOfRange0 = at0, PercentOfRange50 = at50, PercentOfRange100 = at100 }, model);
            Assert.Equal(expected, model.PressureMeasurementTest);
        }

        [Fact]
        public void TemperatureTestComparesTheDeviceTemperaturesWithTheReference()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            // No message box is scripted after the final Next. Any box that did appear would stay
            // open until the timeout closes the windows and fails the run.
            new Script()
                .Next()                 // start
                .Enter("23").NextWhenEnabled()
                .Next()
                .Run(() => ClickLink(gui, "linkTemperatureMeasurementTest"));

            Assert.Equal(TestStatus.Success, Model(plugin).TemperatureMeasurementTest);
        }

        /// <summary>
        /// SV, TV and FV must each be within 5 °C of the reference.
        /// </summary>
        [Theory]
        [InlineData(25f, 25f, 25f, TestStatus.Success)]
        [InlineData(25.1f, 20f, 20f, TestStatus.Failed)]
        [InlineData(20f, 14.9f, 20f, TestStatus.Failed)]
        [InlineData(20f, 20f, 25.1f, TestStatus.Failed)]
        public void TemperaturesAreGradedWithin5Degrees(float sv, float tv, float fv, TestStatus expected)
        {
            var model = new ProofTestModel();
            // The other three temperatures are all 20 °C, so 25 is exactly 5 away and passes,
            // while 25.1 and 14.9 are just beyond the bound and fail, whichever of them is the
            // reference.
            new SilProofTestPlugin.Steps.TemperaturesTest.SummaryStep(null, null, new TemperatureTestModel
            {
                SV = sv, TV = tv, FV = fv,
                PressureSensorTemperature = 20f, MainMicrocontrollerTemperature = 20f, TransmitterTemperature = 20f
            }, model);
            Assert.Equal(expected, model.TemperatureMeasurementTest);
        }

        [Fact]
        public void AlarmTestPassesWhenTheDeviceGoesSilentAndAnswersAgain()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            // WaitForText is passive and holds the final Next until the summary step shows the
            // device-answered text. Without it, Next could fire on that step before the device has
            // answered again.
            new Script()
                .Next()                 // start
                .NextWhenEnabled()      // the alarm current is driven for 5 s
                .WaitForText(SilProofTestPlugin.Properties.Resources.AlarmTest_SummaryStep_DeviceAnswered)
                .Next()
                .Answer("No")
                .Run(() => ClickLink(gui, "linkAlarmTest"));

            var model = Model(plugin);
            Assert.Equal(TestStatus.Success, model.AlarmTest);
            Assert.NotNull(model.FinishTests);
        }

        [Fact]
        public void TestsAreRefusedWhileContinuousReadingIsOn()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            var plugin = Join(bus);
            plugin.Visit(new ReadingOn());

            // The script is kept in a variable so its Log can be read afterwards. Answer adds one
            // line to the Log for each box it clicks.
            var script = new Script().Answer("OK");
            script.Run(() => ClickLink((Control)plugin.Gui, "linkTemperatureMeasurementTest"));

            Assert.Equal(TestStatus.NotRun, Model(plugin).TemperatureMeasurementTest);
            // A single logged box, together with the NotRun status, shows that the link only
            // warned and opened no wizard.
            Assert.Single(script.Log);
        }

        /// <summary>
        /// Handed to plugin.Visit so the plug-in sees continuous reading as on. The name properties
        /// are required by the interface and play no part here.
        /// </summary>
        private class ReadingOn : HartProcessVariablePlugin.IHartProcessVariablePluginAPI
        {
            public bool ContinousReading => true;
            public string PVName { get; set; }
            public string SVName { get; set; }
            public string TVName { get; set; }
            public string FVName { get; set; }
        }

        [Fact]
        public void WriteProtectionIsLiftedWithTheCodeForTheTestAndTurnedOnAgain()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            Protect(bus);
            var plugin = Join(bus);
            var gui = (Control)plugin.Gui;

            // The code is asked before the wizard opens; a wrong code is asked again.
            var script = new Script()
                .On(f => f.GetType().Name == "EnterSecurityCodeDlg", f => { Ui.Type(f, "textBoxCode", "12345678"); Ui.Click(f, "btnOk"); })
                .On(f => f.GetType().Name == "EnterSecurityCodeDlg", f => { Ui.Type(f, "textBoxCode", "00000000"); Ui.Click(f, "btnOk"); });
            CurrentLoop(script, "20.66", "3.28")
                .Next()
                .Answer("Yes")          // write protection back on
                .Run(() => ClickLink(gui, "linkCurrentLoopAnalogOutputTest"));

            Assert.Equal(TestStatus.Success, Model(plugin).CurrentLoopAnalogOutputTest);
            // Answering Yes turns protection back on, which the device reports as WriteProtectCode
            // 1 in Command15.
            Assert.Equal(1, bus.ReadBack(d => d, d => new HartUniversalCommandsLib.Command15(d)).WriteProtectCode);
        }

        /// <summary>
        /// Write protection on, with the customer security code 00-00-00-00.
        /// </summary>
        internal static void Protect(SimulatedBus bus) =>
            bus.Send(new Command247(new BrasatraDevice(bus.HartDevice), new CustomerSecurityCode("00-00-00-00"), 1));

        [Fact]
        public void NoTestRunsWhenTheDeviceDoesNotAnswerTheUnlock()
        {
            var bus = new SimulatedBus(SilDevice, IdentificationHost.Own, eventAggregator: true);
            Protect(bus);
            var plugin = Join(bus);
            // With the device detached from the modem, the unlock gets no answer. The shorter 15 s
            // timeout fails the run sooner if a window is left open.
            bus.Modem.Device = null;

            new Script()
                .On(f => f.GetType().Name == "EnterSecurityCodeDlg", f => { Ui.Type(f, "textBoxCode", "00000000"); Ui.Click(f, "btnOk"); })
                .Run(() => ClickLink((Control)plugin.Gui, "linkCurrentLoopAnalogOutputTest"), 15000);

            Assert.Equal(TestStatus.NotRun, Model(plugin).CurrentLoopAnalogOutputTest);
        }
    }
}

namespace SilPlugins.Tests
{
    /// <summary>
    /// 060's report: the table of results, read from the presenter that builds the report page.
    /// </summary>
    public class Sil060ReportTests
    {
        /// <summary>
        /// Subclasses the presenter only to expose GetContent as the Table property, so the test
        /// can read the HTML table without showing a report window.
        /// </summary>
        private class ReportProbe : SilProofTestPlugin.Report.CustomReportPresenter
        {
            public ReportProbe(SilProofTemperatureTestPlugin.Report.ReportView view, SilProofTestPlugin.ProofTestModel model) : base(view, model) { }

            public string Table => GetContent();
        }

        [Fact]
        public void ReportListsEveryTestWithItsResult()
        {
            var bus = new SimulatedBus("14/118/16", IdentificationHost.Own, eventAggregator: true);
            var plugin = bus.Join(new SilProofTestPlugin.Plugin());
            bus.Host.DoCommands(plugin.GetReadCommands());
            // The model is taken before the run and is the same object the wizard writes into, so
            // it holds the result afterwards.
            var model = Sil060Tests.Field<SilProofTestPlugin.Presenter>(plugin, "_presenter").ProofTestModel;
            new Script()
                .Next()
                .Enter("20").NextWhenEnabled()
                .Next()
                .Run(() => Sil060Tests.ClickLink((Control)plugin.Gui, "linkTemperatureMeasurementTest"));

            string table = null;
            // Building the table shows DeviceTypeForm modally, so it runs inside a script that
            // checks the product code shown there and confirms the form.
            new Script()
                .On(f => f.GetType().Name == "DeviceTypeForm", f =>
                {
                    Assert.Equal("APC-2000ALW SIL", Ui.Find<TextBox>(f, "deviceTypeTextBox").Text.Trim());
                    Ui.Click(f, "button1");
                })
                .Run(() => table = new ReportProbe(new SilProofTemperatureTestPlugin.Report.ReportView(), model).Table);

            // Every test has a row, even the three that were not run in this test.
            foreach (var name in new[] { SilProofTestPlugin.ProofTestModel.CurrentLoopAnalogOutputTestName, SilProofTestPlugin.ProofTestModel.PressureMeasurementTestName, SilProofTestPlugin.ProofTestModel.TemperatureMeasurementTestName, SilProofTestPlugin.ProofTestModel.AlarmTestName })
                Assert.Contains("<tr><td>" + name + "</td>", table);
            Assert.Contains("<tr><td>" + SilProofTestPlugin.ProofTestModel.TemperatureMeasurementTestName + "</td><td>Ok</td>", table);
            // Only the temperature test was executed, so exactly one report row exists even though
            // the table lists all four tests.
            Assert.Single(model.ExecutedReports);
        }
    }
}
