/*
 * Drives the BTM configuration panel through its Presenter against a fake modem that records every
 * ASCII command and answers from a table. It then checks what was sent, what BTMModem parsed and
 * what the panel shows. Each click starts a batch of commands, and WaitForCommands pumps messages
 * until the batch has run, so every assertion follows it. The cases cover status for revisions 4
 * and 5, a device that never answers, the setting commands and a rejected time to power off.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using BtmConfigLib;
using CommandTransactionLib;
using Xunit;

namespace Btm.Tests
{
    /// <summary>
    /// The BTM configuration panel driven as the user drives it: a click on the panel runs 002's
    /// commands through its Presenter against a modem that answers like a BTM modem.
    /// </summary>
    public class BtmPanelTests : IDisposable
    {
        /// <summary>
        /// The whole transmit buffer is taken as the command text. An unknown command returns 0
        /// bytes, which the panel treats as no response, and answers are cut to the size of the
        /// receive buffer.
        /// </summary>
        private sealed class BtmLikeModem : IModem
        {
            public readonly List<string> Sent = new List<string>();
            public readonly Dictionary<string, string> Answers = new Dictionary<string, string>();

            public int SendFrame(byte[] txBuffer, byte[] rxBuffer)
            {
                string command = Encoding.ASCII.GetString(txBuffer);
                // Locked because WaitForCommands reads the same list while it pumps messages.
                lock (Sent) Sent.Add(command);
                string answer;
                if (!Answers.TryGetValue(command, out answer)) return 0;
                byte[] bytes = Encoding.ASCII.GetBytes(answer);
                Array.Copy(bytes, rxBuffer, Math.Min(bytes.Length, rxBuffer.Length));
                return Math.Min(bytes.Length, rxBuffer.Length);
            }

            public void Open() { }
            public void Close() { }
            public bool Active { get { return true; } }
        }

        private readonly BtmLikeModem _device = new BtmLikeModem();
        private readonly BTMModem _btmModem;
        private readonly BtmConfigPanel _panel = new BtmConfigPanel();
        private readonly Form _form = new Form();

        public BtmPanelTests()
        {
            // The presenter is not kept; it is created only to join the modem and the panel.
            // Showing the form makes the panel live for clicks and for message pumping.
            _btmModem = new BTMModem(_device);
            new Presenter(_btmModem, _panel);
            _form.Controls.Add(_panel);
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls and takes the first match; the cast throws if the control
            // is of another type.
            return (T) _panel.Controls.Find(name, true)[0];
        }

        /// <summary>Pumps the form's messages until every command of the batch has run.</summary>
        private void WaitForCommands(int count)
        {
            // The wait lasts up to 10 s and ends once count commands are recorded and
            // readStatusButton is enabled again, the test's sign that the batch has finished.
            // Twenty more pumps about 10 ms apart let the last answers reach the labels; with
            // count 0 this is all that happens if the button is already enabled.
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                lock (_device.Sent)
                    if (_device.Sent.Count >= count && Find<Button>("readStatusButton").Enabled) break;
            }
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        private static string StatusAnswer(string name, string flags)
        {
            // dv: "\n\r" then name, date, battery level, temperature, voltage, errors, flags and
            // time to power off, each ended by '\r'.
            return "\n\r" + name + "\rDate: 2014-05-06\r4B\r0BB8\r0DAC\r0021\r" + flags + "\r012C\r";
        }

        [Fact]
        public void ReadStatus_SendsDvDmDi_AndShowsTheParsedStatus()
        {
            _device.Answers["dv"] = StatusAnswer("BTM4", "0019");
            // dm's answer is shown with colons as 00:12:6F:0A:1B:2C, and di's 0010 and 0002 become
            // 16 and 2.
            _device.Answers["dm"] = "\r00126F0A1B2C\r";
            _device.Answers["di"] = "\r0010\r0002\r";

            Find<Button>("readStatusButton").PerformClick();
            WaitForCommands(3);

            Assert.Equal(new[] { "dv", "dm", "di" }, _device.Sent);
            Assert.Equal("BTM4", _btmModem.Name);
            Assert.Equal(0x4B, _btmModem.BatLevel);
            // Revision 4 (from the name): 3000 * 0.10318 - 277.75 and 3500 * 0.001199.
            Assert.Equal(31.79, _btmModem.BatTemperature, 2);
            Assert.Equal(4.1965, _btmModem.BatVoltage, 4);
            Assert.Equal(0x0021, _btmModem.Errors);
            Assert.Equal(300, _btmModem.TimeToPowerOff);

            Assert.Equal("2014-05-06", Find<Label>("dateLabel").Text);
            Assert.Equal("0x0021", Find<Label>("errorsLabel").Text);
            Assert.Equal("00:12:6F:0A:1B:2C", Find<Label>("blueIDlabel").Text);
            Assert.Equal("16", Find<Label>("statPreamLabel").Text);
            Assert.Equal("2", Find<Label>("statLostFLabel").Text);
            // Flags 0x19: squawk, both gain bits (gain 3), wireless link, standard sensitivity.
            Assert.True(Find<CheckBox>("squawkCheckBox").Checked);
            Assert.False(Find<CheckBox>("usbCompliantCheckBox").Checked);
            Assert.Equal(3, _panel.OutputGain);
            Assert.Equal(0, _panel.Sensitivity);
            Assert.Equal("Wireless", Find<Label>("communicationViaLabel").Text);
        }

        [Fact]
        public void ReadStatus_FromRevision5On_UsesTheOtherConversions_AndDecodesTheSingleBitFlags()
        {
            // Only dv is answered here, since this test looks at the conversions and the flags
            // alone.
            _device.Answers["dv"] = StatusAnswer("BTM5", "0074");

            Find<Button>("readStatusButton").PerformClick();
            WaitForCommands(3);

            // 3000 × 0.36630… ≈ 1098.9 feeds the quadratic for temperature; the voltage is 3500 ×
            // 0.0010986 ≈ 3.8451.
            double r = 3000 * 0.3663003663003663;
            Assert.Equal((-0.000008451576 * r - 0.1769281) * r + 204.3937, _btmModem.BatTemperature, 6);
            Assert.Equal(3500 * 0.0010986, _btmModem.BatVoltage, 6);
            // Flags 0x74: USB direction, gain bit 1 only (gain 2), high sensitivity, CD reversed.
            Assert.Equal("USB", Find<Label>("communicationViaLabel").Text);
            Assert.Equal(2, _panel.OutputGain);
            Assert.Equal(1, _panel.Sensitivity);
            Assert.True(Find<CheckBox>("cdPolarityReversedCheckBox").Checked);
            Assert.False(Find<CheckBox>("squawkCheckBox").Checked);
        }

        [Fact]
        public void ReadStatus_WithoutAnswer_ShowsNoResponseInTheFields()
        {
            // No answers are set, so every command returns 0 bytes and the labels show
            // NoResponseStatus's text, while the checkbox becomes indeterminate.
            Find<Button>("readStatusButton").PerformClick();
            WaitForCommands(3);

            string noResponse = new NoResponseStatus().ToString();
            Assert.Equal(noResponse, Find<Label>("devNameLabel").Text);
            Assert.Equal(noResponse, Find<Label>("blueIDlabel").Text);
            Assert.Equal(noResponse, Find<Label>("statLostFLabel").Text);
            Assert.Equal(CheckState.Indeterminate, Find<CheckBox>("squawkCheckBox").CheckState);
        }

        [Fact]
        public void Settings_AreFramedAsTwoLetterCommands_EachFollowedByDv()
        {
            // The dv answer matters only so that the re-read after each setting gets a reply.
            _device.Answers["dv"] = StatusAnswer("BTM5", "0000");

            // 300 goes out as four hex digits, "ds012C". Each setting is followed by dv, and the
            // counts passed to WaitForCommands add up because Sent is never cleared.
            _panel.TimeToPowerOff = "300";
            Find<Button>("setTtpoButton").PerformClick();
            WaitForCommands(2);
            Find<ComboBox>("gainComboBox").SelectedIndex = 2;
            WaitForCommands(4);
            Find<ComboBox>("sensitivityComboBox").SelectedIndex = 1;
            WaitForCommands(6);
            Find<CheckBox>("squawkCheckBox").Checked = true;
            WaitForCommands(8);

            Assert.Equal(new[] { "ds012C", "dv", "dl", "dv", "dh", "dv", "dq", "dv" }, _device.Sent);
        }

        [Fact]
        public void SetTimeToPowerOff_OutsideFourHexDigits_SendsNothing()
        {
            // 70000 is 0x11170, past the four-digit 0xFFFF (65535), so nothing is sent and the
            // field shows "???"; WaitForCommands(0) only pumps messages.
            _panel.TimeToPowerOff = "70000";
            Find<Button>("setTtpoButton").PerformClick();
            WaitForCommands(0);

            Assert.Empty(_device.Sent);
            Assert.Equal("???", _panel.TimeToPowerOff);
        }
    }
}
