/*
 * Tests write protection of the device through the write-protect tab and its two dialogs.
 * Protection is set by choosing a state in comboWriteProtect and confirming the security code in
 * EnterSecurityCodeDlg; the code itself is changed in ChangeSecurityCodeDlg. Each result is
 * checked by reading the write-protect code back from the device as a Command15 reply, so a
 * refused code shows as an unchanged state.
 */
using System.Windows.Forms;
using HartUniversalCommandsLib;
using PluginTests;
using WriteProtectPlugin;
using WriteProtectPlugin.Dialogs;
using Xunit;

namespace GenericPlugins.Tests
{
    /// <summary>
    /// 065: write protection of the device with the customer security code.
    /// </summary>
    public class WriteProtectTests
    {
        /// <summary>
        /// Used both as combo index and as the device's write-protect code; SetProtection relies on
        /// the two matching.
        /// </summary>
        private const byte Unblocked = 0, Blocked = 1;

        [Fact]
        public void ProtectionIsSetAndClearedWithTheCodeAndAWrongCodeIsRefused()
        {
            var bus = new SimulatedBus();
            var gui = (Control)bus.Join(new DevicePlugin()).Gui;

            // The device's current code is 00000000, so this wrong code leaves it unblocked.
            SetProtection(gui, Blocked, "12345678");
            Assert.Equal(Unblocked, WriteProtectCode(bus));

            SetProtection(gui, Blocked, "00000000");
            Assert.Equal(Blocked, WriteProtectCode(bus));
            // The device now refuses writes, here the damping value.
            var refused = new HartLongCommandTransaction(bus.Modem, bus.HartDevice, new Command34(bus.HartDevice, 3f));
            refused.Execute();
            Assert.True(refused.Status.IsError);

            SetProtection(gui, Unblocked, "00000000");
            Assert.Equal(Unblocked, WriteProtectCode(bus));
        }

        [Fact]
        public void ChangedCodeReplacesTheOldOne()
        {
            var bus = new SimulatedBus();
            var gui = (Control)bus.Join(new DevicePlugin()).Gui;

            Ui.WithDialog<ChangeSecurityCodeDlg>(() => Ui.Click(gui, "btnChangePassword", mustBeEnabled: true), dialog =>
            {
                // The old code must be the current one for the change to take.
                Ui.Type(dialog, "textBoxOldCode", "00000000");
                Ui.Type(dialog, "textBoxNewCode", "ABCDEF12");
                Ui.Type(dialog, "textBoxRepeatedCode", "ABCDEF12");
                Ui.Click(dialog, "btnOk", mustBeEnabled: true);
            });

            SetProtection(gui, Blocked, "00000000");
            Assert.Equal(Unblocked, WriteProtectCode(bus));
            // Lower-case hex matches the upper-case code that was set.
            SetProtection(gui, Blocked, "abcdef12");
            Assert.Equal(Blocked, WriteProtectCode(bus));
        }

        /// <summary>
        /// Seven digits, letters beyond F and a mismatched repetition are refused; only eight hex
        /// digits typed the same twice close the dialog.
        /// </summary>
        [Theory]
        [InlineData("1234567", "1234567", false)]
        [InlineData("GHIJKLMN", "GHIJKLMN", false)]
        [InlineData("ABCDEF12", "ABCDEF13", false)]
        [InlineData("ABCDEF12", "ABCDEF12", true)]
        public void ChangeDialogAcceptsOnlyEightHexDigitsTypedTwice(string code, string repeated, bool accepted)
        {
            var bus = new SimulatedBus();
            var gui = (Control)bus.Join(new DevicePlugin()).Gui;
            bool closed = false;

            Ui.WithDialog<ChangeSecurityCodeDlg>(() => Ui.Click(gui, "btnChangePassword", mustBeEnabled: true), dialog =>
            {
                Ui.Type(dialog, "textBoxOldCode", "00000000");
                Ui.Type(dialog, "textBoxNewCode", code);
                Ui.Type(dialog, "textBoxRepeatedCode", repeated);
                Ui.Click(dialog, "btnOk", mustBeEnabled: true);
                // Ok hides the dialog only for accepted input; a refused one stays visible, and
                // Cancel then closes it so WithDialog can return.
                closed = !dialog.Visible;
                if (!closed)
                    Ui.Click(dialog, "btnCancel", mustBeEnabled: true);
            });

            Assert.Equal(accepted, closed);
            // Only an accepted code reaches the device: the old code no longer sets protection.
            SetProtection(gui, Blocked, "00000000");
            // After an accepted change the old code fails and the device stays unblocked; after a
            // refused one the old code still blocks.
            Assert.Equal(accepted ? Unblocked : Blocked, WriteProtectCode(bus));
        }

        [Fact]
        public void CodeOfWrongFormatKeepsTheDialogOpenAndSendsNothing()
        {
            var bus = new SimulatedBus();
            var gui = (Control)bus.Join(new DevicePlugin()).Gui;
            // Commands run so far are counted, so anything the dialog sent would show as a
            // difference.
            int sent = bus.Host.Executed.Count;
            bool stayedOpen = false;

            // Index 1 is the Blocked state.
            Ui.Find<ComboBox>(gui, "comboWriteProtect").SelectedIndex = Blocked;
            Ui.WithDialog<EnterSecurityCodeDlg>(() => Ui.Click(gui, "btnSetProtection", mustBeEnabled: true), dialog =>
            {
                Ui.Type(dialog, "textBoxCode", "12AB");
                Ui.Click(dialog, "btnOk", mustBeEnabled: true);
                stayedOpen = dialog.Visible;
                Ui.Click(dialog, "btnCancel", mustBeEnabled: true);
            });

            Assert.True(stayedOpen);
            Assert.Equal(sent, bus.Host.Executed.Count);
        }

        /// <summary>
        /// Nothing is returned; callers read the device to learn whether the code was accepted.
        /// </summary>
        private static void SetProtection(Control gui, byte code, string securityCode)
        {
            Ui.Find<ComboBox>(gui, "comboWriteProtect").SelectedIndex = code;
            Ui.WithDialog<EnterSecurityCodeDlg>(() => Ui.Click(gui, "btnSetProtection", mustBeEnabled: true), dialog =>
            {
                Ui.Type(dialog, "textBoxCode", securityCode);
                Ui.Click(dialog, "btnOk", mustBeEnabled: true);
            });
        }

        private static byte WriteProtectCode(SimulatedBus bus)
        {
            // The state comes from the device, not from the form.
            return bus.ReadBack(d => new Command15(d)).WriteProtectCode;
        }
    }
}
