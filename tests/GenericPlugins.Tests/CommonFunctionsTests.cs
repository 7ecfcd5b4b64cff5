/*
 * Runs each wizard and device function of the common functions tab against SimulatedBus, driving
 * controls through the Ui helpers. Afterwards it reads the device back with HART commands, or
 * straight from the simulated device, to check damping, the fixed loop current, the DAC trim, the
 * range, the PV zero, the reset and the configuration-changed flag. RunWizard fails any test whose
 * wizard does not close itself. A last test joins the process-variable plugin and expects the loop
 * test to be refused while it reads continuously.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonWizard;
using HartCommonFunctionsPlugin;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using PluginTests;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 036: each wizard of the common functions tab runs to its end against the simulated device.
    /// </summary>
    public class CommonFunctionsTests
    {
        [Fact]
        public void DampingWizardWritesTheDamping()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);

            RunWizard(gui, "btnSetDampingValue", wizard =>
            {
                Ui.Type(wizard, "txtProvidedDampingValue", "4.5");
                Ui.Click(wizard, "btnSetDampingValue", mustBeEnabled: true);
                // The current value is shown with two decimals, so 4.5 reads "4.50".
                Assert.Equal("4.50", Ui.Text(wizard, "txtCurrentDampingValue"));
                Next(wizard);
            });

            // Command15 reads the damping back from the device, compared to 3 decimals.
            Assert.Equal(4.5f, bus.ReadBack(d => new Command15(d)).DampingValue, 3);
        }

        [Fact]
        public void LoopTestFixesTheCurrentAndReleasesItAtTheEnd()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);
            float fixedCurrent = 0;
            bool pictureShown = false;

            // The steps' polling thread may touch a control only through its thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The flag is static and shared by every test, so it is switched back off in finally
            // even when the wizard fails.
            try
            {
                RunWizard(gui, "btnSetFixedCurrent", wizard =>
                {
                    Next(wizard);
                    Ui.Type(wizard, "txtMeasuredCurrent", "12");
                    Ui.Click(wizard, "btnSend", mustBeEnabled: true);
                    // Read while the step holds the current fixed, so it should be the 12 typed
                    // in.
                    fixedCurrent = bus.ReadBack(d => new Command2(d)).Current;
                    // No failOnTimeout: whether the picture appeared within 10 s is recorded and
                    // asserted only after the wizard has closed.
                    Ui.PumpUntil(() => pictureShown = Ui.Find<PictureBox>(wizard, "imgBox").Image != null, 10000);
                    Next(wizard);
                    // Leaving the second step releases the current; the last step shows the live one.
                    Ui.PumpUntil(() => Ui.Text(wizard, "txtCurrentValue").Length > 0, 10000, failOnTimeout: true);
                    Next(wizard);
                });
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }

            Assert.True(pictureShown);

            Assert.Equal(12f, fixedCurrent, 3);
            var after = bus.ReadBack(d => new Command2(d));
            // After the wizard the current must differ from 12 and the status must no longer have
            // PrimaryVariableAnalogOutputFixed set.
            Assert.NotEqual(12f, after.Current, 3);
            Assert.Equal((FieldDeviceStatusFlags)0, after.FieldDeviceStatus.Value & FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed);
        }

        [Fact]
        public void DacTrimSendsTheMeasuredZeroAndGainCurrents()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);

            RunWizard(gui, "btnTrimDac", wizard =>
            {
                Next(wizard);                      // warning -> 4 mA
                Next(wizard);                      // fixes 4 mA -> zero trim
                Assert.False(Ui.Find<Control>(wizard, "btnSend").Enabled); // nothing measured yet: no 0 mA trim
                Ui.Type(wizard, "txtMeasuredCurrent", "4.012");
                // Between the two clicks on Send, the first, unanswered one must not open Next;
                // only the answered one does.
                SendUnanswered(bus, wizard);       // a trim the device did not take leads nowhere
                Ui.Click(wizard, "btnSend", mustBeEnabled: true);
                Next(wizard);                      // -> 20 mA
                Next(wizard);                      // fixes 20 mA -> gain trim
                Assert.False(Ui.Find<Control>(wizard, "btnSend").Enabled);
                Ui.Type(wizard, "txtMeasuredCurrent", "19.987");
                SendUnanswered(bus, wizard);
                Ui.Click(wizard, "btnSend", mustBeEnabled: true);
                Next(wizard);                      // leaves fixed mode -> end
                Next(wizard);
            });

            // The trims are read from the simulated device's own fields, because Field reads its
            // private storage.
            Assert.Equal(4.012f, Field(bus, "dacZero"), 3);
            Assert.Equal(19.987f, Field(bus, "dacGain"), 3);
            Assert.Equal((FieldDeviceStatusFlags)0, bus.ReadBack(d => new Command2(d)).FieldDeviceStatus.Value & FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed);
        }

        [Fact]
        public void RangeWizardSetsLowerAndUpperRangeToTheAppliedValues()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);
            float lower = 0, upper = 0;

            RunWizard(gui, "btnSetRange", wizard =>
            {
                Next(wizard);
                // Waits up to 10 s, failing otherwise, until the step shows a PV, since btnSetZero
                // needs a value to apply.
                Ui.PumpUntil(() => Ui.Text(wizard, "txtPV").Length > 0, 10000, failOnTimeout: true);
                Ui.Click(wizard, "btnSetZero", mustBeEnabled: true);
                lower = bus.ReadBack(d => new Command15(d)).LowerRangeValue;
                Next(wizard);
                // A pause before the upper value is taken; the last assertion needs it to differ
                // from the lower one.
                Thread.Sleep(1500);
                Ui.Click(wizard, "btnSetZero", mustBeEnabled: true);
                upper = bus.ReadBack(d => new Command15(d)).UpperRangeValue;
                Next(wizard);
                Next(wizard);
            });

            Assert.NotEqual(0f, lower);
            Assert.NotEqual(100f, upper);
            Assert.NotEqual(lower, upper);
        }

        [Fact]
        public void PvZeroWizardZeroesThePrimaryVariable()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);
            // The PV starts beyond ±10, so zeroing is visible as a move into −8…8.
            Assert.True(Math.Abs(bus.ReadBack(d => new Command1(d)).PrimaryVariable) > 10f);

            RunWizard(gui, "btnSetPVZero", wizard =>
            {
                Ui.Click(wizard, "btnSetPvZero", mustBeEnabled: true);
                Next(wizard);
            });

            Assert.InRange(bus.ReadBack(d => new Command1(d)).PrimaryVariable, -8f, 8f);
        }

        [Fact]
        public void DeviceResetReleasesAFixedCurrentAndConfigurationFlagResetClearsTheFlag()
        {
            var bus = new SimulatedBus();
            var gui = Tab(bus);
            // Command40 fixes the current at 8 and Command34 writes a damping, which the next
            // assertion shows raises ConfigurationChanged.
            bus.ReadBack(d => new Command40(d, 8f));
            bus.ReadBack(d => new Command34(d, 2f));
            Assert.NotEqual((FieldDeviceStatusFlags)0, bus.ReadBack(d => new Command48(d)).FieldDeviceStatus.Value & FieldDeviceStatusFlags.ConfigurationChanged);

            // Confirm answers the tab's question with Yes; after the reset the current must no
            // longer be the fixed 8.
            Confirm(() => Ui.Click(gui, "btnReset", mustBeEnabled: true));
            Assert.NotEqual(8f, bus.ReadBack(d => new Command2(d)).Current, 3);

            Confirm(() => Ui.Click(gui, "btnConfigurationChangedFlag", mustBeEnabled: true));
            // Read from the simulated device's state rather than through a command.
            Assert.Equal((FieldDeviceStatusFlags)0, bus.HartDevice.FieldDeviceStatus.Value & FieldDeviceStatusFlags.ConfigurationChanged);
        }

        [Fact]
        public void LoopTestIsRefusedDuringContinuousReading()
        {
            var bus = new SimulatedBus();
            var plugin = new HartCommonFunctionsPlugin.DevicePlugin();
            var gui = Tab(bus, plugin);
            var reading = bus.Join(new HartProcessVariablePlugin.DevicePlugin());
            // Accept links the reading plugin to the common functions plugin; with continuous
            // reading on, the loop test button must open some other form, which is closed at once,
            // and not a WizardView.
            reading.Accept(plugin);
            Ui.Find<CheckBox>((Control)reading.Gui, "checkEditContinuousReading").Checked = true;

            Form shown = null;
            Ui.WithDialog<Form>(() => Ui.Click(gui, "btnSetFixedCurrent", mustBeEnabled: true), box => { shown = box; box.Close(); });
            Assert.IsNotType<WizardView>(shown);

            // Turned off again so that the continuous reading stops at the end of the test.
            Ui.Find<CheckBox>((Control)reading.Gui, "checkEditContinuousReading").Checked = false;
        }

        private static Control Tab(SimulatedBus bus, HartCommonFunctionsPlugin.DevicePlugin plugin = null)
        {
            // The plugin joins the bus and its Gui is the tab; btnSetDampingValue being enabled is
            // taken as the sign that the tab is ready.
            var gui = (Control)bus.Join(plugin ?? new HartCommonFunctionsPlugin.DevicePlugin()).Gui;
            Assert.True(Ui.Find<Button>(gui, "btnSetDampingValue").Enabled);
            return gui;
        }

        private static void RunWizard(Control gui, string button, Action<WizardView> steps)
        {
            // ended is true only if the steps left the wizard hidden; otherwise it is closed here
            // so that the dialog cannot hang the test, which then fails.
            bool ended = false;
            Ui.WithDialog<WizardView>(() => Ui.Click(gui, button, mustBeEnabled: true), wizard =>
            {
                steps(wizard);
                ended = !wizard.Visible;
                if (!ended)
                    wizard.Close();
            });
            Assert.True(ended, "the wizard did not end");
        }

        /// <summary>
        /// Sends the trim while the device does not answer: the error is acknowledged, and the step
        /// keeps Send open and Next closed.
        /// </summary>
        private static void SendUnanswered(SimulatedBus bus, WizardView wizard)
        {
            // With no device behind the modem the trim gets no answer; the resulting message box
            // is answered OK and the device is put back.
            bus.Modem.Device = null;
            Ui.AnswerMessageBox(() => Ui.Click(wizard, "btnSend", mustBeEnabled: true), "OK");
            bus.Modem.Device = bus.Device;
            Assert.False(Ui.Find<Control>(wizard, "btnNext").Enabled);
        }

        private static void Next(WizardView wizard)
        {
            Ui.Click(wizard, "btnNext", mustBeEnabled: true);
            // Lets the messages queued by the step change run before the next click.
            Application.DoEvents();
        }

        /// <summary>
        /// Answers Yes to the question the tab asks before a device function.
        /// </summary>
        private static void Confirm(Action open)
        {
            Ui.WithDialog<Form>(open, box =>
            {
                // The Yes button is found anywhere in the box, by its DialogResult or by its text
                // with the & mnemonic removed; First throws if there is none.
                var yes = Descendants(box).OfType<Button>().First(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                yes.PerformClick();
            });
        }

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c)) yield return d;
            }
        }

        private static float Field(SimulatedBus bus, string name)
        {
            // Reads the device's private _fields dictionary by reflection; GetFloat decodes the
            // named entry from offset 0, and a missing name throws.
            var fields = (Dictionary<string, byte[]>)bus.Device.GetType()
                .GetField("_fields", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bus.Device);
            return ConvertersLib.Converters.GetFloat(fields[name], 0);
        }
    }
}
