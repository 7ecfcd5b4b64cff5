/*
 * Connects the configuration panel to the modem. Each panel event builds an ordered list of
 * command transactions and runs it on a background task. The resulting callbacks are marshalled
 * back to the UI thread, where they copy modem values, or the failing command's status, into panel
 * fields. The command objects write parsed replies onto the shared BTMModem, and the Display
 * methods read those values afterwards, each reacting only to its own command type. Most write
 * actions end with Command_dv so the panel shows the flags as the device now reports them.
 */
using CommandExeLib;
using CommandTransactionLib;
using System;
using BtmConfigLib.Commands;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace BtmConfigLib
{
    public class Presenter
    {
        private readonly BTMModem _btmModem;
        private readonly BtmConfigPanel _gui;

        /// <summary>
        /// Event subscriptions and option lists are set up once here. The list order fixes what the
        /// indices read back later mean: sensitivity 1 is high, and gain indices 0–3 match what
        /// Command_Gain accepts.
        /// </summary>
        public Presenter(BTMModem modem, BtmConfigPanel gui)
        {
            _btmModem = modem;
            _gui = gui;
            gui.ReadStatus += on_ReadStatus;
            gui.SquawkOn += on_SquawkOn;
            gui.SquawkOff += on_SquawkOff;
            gui.PowerOff += on_PowerOff;
            gui.SetTimeToPowerOff += on_SetTimeToPowerOff;
            gui.ResetToDefaults += on_ResetToDefaults;
            gui.ResetErrors += on_ResetErrors;
            gui.USBCompliantOff += on_USBCompliantOff;
            gui.USBCompliantOn += on_USBCompliantOn;
            gui.CDPolarityReversedOff += gui_CDPolarityReversedOff;
            gui.CDPolarityReversedOn += gui_CDPolarityReversedOn;
            
            gui.SensitivityList = new string[] { Resources.StandardSensitivity, Resources.HigherSensitivity };
            gui.OutputGainList = new string[] { Resources.StandardGain, Resources.IncreasedGain, Resources.LargeGain, Resources.GreatestGain };
            gui.SensitivityChanged += on_SensitivityChanged;
            gui.OutputGainChanged += on_OutputGainChanged;
        }

        private void on_ReadStatus(object sender, EventArgs e)
        {
            // Fields are reset to "?" first so that values from an earlier read cannot be mistaken
            // for the result of this one.
            ClearStatus();
            ClearBluetoothID();
            ClearStat();

            ICommand[] commands = new ICommand[] { 
                new Command_dv(_btmModem),
                new Command_dm(_btmModem),
                new Command_di(_btmModem),
            };
            Exe(commands);
        }

        private void on_SquawkOn(object sender, EventArgs e)
        {
            ClearStatus();

            // The status read after the write lets the Squawk checkbox show the flag bit the
            // device reports rather than the user's click.
            ICommand[] commands = new ICommand[] { 
                new Command_dq(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void on_SquawkOff(object sender, EventArgs e)
        {
            ClearStatus();

            ICommand[] commands = new ICommand[] { 
                new Command_dw(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void on_PowerOff(object sender, EventArgs e)
        {
            // Power-off and reset-to-defaults run alone, without clearing or re-reading the panel.
            ICommand command = new Command_da(_btmModem);
            Exe(command);
        }

        private void on_SetTimeToPowerOff(object sender, EventArgs e)
        {
            ushort time;
            // The field is parsed as decimal and then sent in hex by Command_ds, so "300" goes out
            // as "ds012C". Text that is empty, not a number or above 65535 sends nothing and shows
            // "???" instead.
            if (!string.IsNullOrEmpty(_gui.TimeToPowerOff) && ushort.TryParse( _gui.TimeToPowerOff, out time))
            {
                ICommand[] commands = new ICommand[] { 
                    new Command_ds(_btmModem, time),
                    new Command_dv(_btmModem),
                };
                Exe(commands);
            }
            else
            {
                _gui.TimeToPowerOff = "???";
            }

        }

        private void on_ResetToDefaults(object sender, EventArgs e)
        {
            ICommand command = new Command_df(_btmModem);
            Exe(command);
        }

        private void on_ResetErrors(object sender, EventArgs e)
        {
            // Status and statistics are cleared because the two reads after the error reset
            // refresh them.
            ClearStatus();
            ClearStat();

            ICommand[] commands = new ICommand[] { 
                new Command_dx(_btmModem),
                new Command_di(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void on_USBCompliantOn(object sender, EventArgs e)
        {
            ClearStatus();

            ICommand[] commands = new ICommand[] { 
                new Command_du(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void on_USBCompliantOff(object sender, EventArgs e)
        {
            ClearStatus();

            ICommand[] commands = new ICommand[] { 
                new Command_dt(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void gui_CDPolarityReversedOn(object sender, EventArgs e)
        {
            ClearStatus();

            ICommand[] commands = new ICommand[] { 
                new Command_dp(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void gui_CDPolarityReversedOff(object sender, EventArgs e)
        {
            ClearStatus();

            ICommand[] commands = new ICommand[] { 
                new Command_do(_btmModem),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void on_SensitivityChanged(object sender, EventArgs e)
        {
            // Only index 1 selects high sensitivity. Any other index, including -1 after a failed
            // status read, sends the standard-sensitivity command.
            bool highSensitivity = _gui.Sensitivity == 1;
            ClearStatus();
            ICommand[] commands = new ICommand[] { 
                new Command_Sensitivity(_btmModem, highSensitivity),
                new Command_dv(_btmModem),
            };
            Exe(commands);


        }
        private void on_OutputGainChanged(object sender, EventArgs e)
        {
            // The index goes straight to Command_Gain, whose constructor throws ArgumentException
            // outside 0–3. That happens here on the UI thread, before Exe starts any task.
            int outputGain = _gui.OutputGain;
            ClearStatus();
            ICommand[] commands = new ICommand[] { 
                new Command_Gain(_btmModem, outputGain),
                new Command_dv(_btmModem),
            };
            Exe(commands);
        }

        private void Exe(ICommand command)
        {
            // A single command is wrapped in an array so both overloads share the same executor
            // setup.
            Exe(new ICommand[] { command });
        }

        private void Exe(ICommand[] commands)
        {
            // The executor runs on a thread-pool task so the UI thread stays responsive. Its
            // events may then arrive off the UI thread, which is why each handler below checks
            // InvokeRequired.
            Task.Run(() => 
                {
                    // A new executor is created on each call, so handlers are attached to it only
                    // once and are not shared between runs.
                    var executor = new CommandsExecutor(_gui, commands);
                    executor.OnCommandExecuted += new EventHandler<CommandExecutedEventArgs>(onReadStatusCompleted);
                    executor.OnCommandError += new EventHandler<CommandExeEventArgs>(onReadStatusError);
                    executor.OnCommandException += new EventHandler<CommandExceptionEventArgs>(onCommandException);

                    executor.Execute();
                }
            );
        }

        private delegate void CommandExecutedDelegate(object sender, CommandExecutedEventArgs args);
        /// <summary>
        /// Raised with the executed command. Each of the three Display methods tests the command
        /// type, so only the one matching this command updates the panel.
        /// </summary>
        private void onReadStatusCompleted(object sender, CommandExecutedEventArgs args)
        {
            if (_gui.InvokeRequired)
            {
                // Invoke re-enters this same method on the UI thread and blocks the worker until
                // it returns.
                _gui.Invoke(new CommandExecutedDelegate(onReadStatusCompleted), sender, args);
            }
            else
            {
                DisplayStatus(args.Command);
                DisplayBluetoothID(args.Command);
                DisplayStat(args.Command);
            }

        }

        private delegate void CommandExeDelegate(object sender, CommandExeEventArgs args);
        /// <summary>
        /// When a command fails, the matching Display*Error method writes the command's Status text
        /// into the fields that command would have filled.
        /// </summary>
        private void onReadStatusError(object sender, CommandExeEventArgs args)
        {
            if (_gui.InvokeRequired)
            {
                _gui.Invoke(new CommandExeDelegate(onReadStatusError), sender, args);
            }
            else
            {
                DisplayStatusError(args.Command);
                DisplayBluetoothIDError(args.Command);
                DisplayStatError(args.Command);
            }
            
        }

        private delegate void CommandExceptionDelegate(object sender, CommandExceptionEventArgs args);
        private void onCommandException(object sender, CommandExceptionEventArgs args)
        {
            if (_gui.InvokeRequired)
            {
                // Invoke is synchronous, so the user's Abort, Retry or Ignore choice is stored in
                // args.Result before control returns to the executor that raised the event.
                _gui.Invoke(new CommandExceptionDelegate(onCommandException), sender, args);
            }
            else
            {
                args.Result = MessageBox.Show(args.Exception.Message, args.Command.Description, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
            }

        }

        private void DisplayStatus(ICommand cmd) 
        {
            if (cmd is Command_dv)
            {
                _gui.DeviceName = _btmModem.Name;
                // A leading "Date: " label is cut off when present, so "Date: abc" shows "abc";
                // other text is shown unchanged.
                _gui.Date = _btmModem.Date.StartsWith("Date: ") ?_btmModem.Date.Substring("Date: ".Length): _btmModem.Date;
                _gui.BatLevel = _btmModem.BatLevel;
                // Voltage gets two decimals and temperature whole degrees: 4.1965 shows "4.20 V"
                // and 26.63 shows "27 °C".
                _gui.BatVolt = _btmModem.BatVoltage.ToString("0.00") + " V";
                _gui.BatTemperature = _btmModem.BatTemperature.ToString("0") + " °C";
                // Errors and flags are shown as four hex digits, so 17 becomes "0x0011".
                _gui.Errors = "0x" + _btmModem.Errors.ToString("X4");
                _gui.Flags = "0x" + _btmModem.Flags.ToString("X4");
                _gui.TimeToPowerOff = _btmModem.TimeToPowerOff.ToString();
                _gui.Squawk = isFlagSet(_btmModem.Flags, StatusFlags.Squawk);
                _gui.USBCompliant = isFlagSet(_btmModem.Flags, StatusFlags.USB_Compliant);
                _gui.CDPolarityReversed = isFlagSet(_btmModem.Flags, StatusFlags.CDPolarityReversed);

                _gui.Communication = isFlagSet( _btmModem.Flags, StatusFlags.Direction_USB) ? "USB" : Resources.Wireless;

                _gui.Sensitivity = isFlagSet( _btmModem.Flags, StatusFlags.HighSensitivity) ? 1 : 0;
                // The combined mask must be tested first because isFlagSet needs every bit of its
                // mask: flags 0x0018 give 3, 0x0010 gives 2, 0x0008 gives 1, and neither bit gives
                // 0. Testing Gain1 alone first would turn 3 into 2.
                _gui.OutputGain = isFlagSet(_btmModem.Flags, StatusFlags.Gain1 | StatusFlags.Gain0) ? 3 :
                            (isFlagSet(_btmModem.Flags, StatusFlags.Gain1 ) ? 2 :
                            (isFlagSet(_btmModem.Flags, StatusFlags.Gain0) ? 1 : 0));
            }

        }

        private bool isFlagSet(ushort flags, StatusFlags mask)
        {
            return isFlagSet(flags, (ushort) mask);
        }

        /// <summary>
        /// True only when all bits of mask are set: flags 0x0008 with mask 0x0018 give 0x0008,
        /// which is not the mask, so the result is false.
        /// </summary>
        private bool isFlagSet(ushort flags, ushort mask)
        {
            return (flags & mask) == mask;
        }

        private void DisplayBluetoothID(ICommand cmd)
        {
            if (cmd is Command_dm)
            {
                _gui.BluetoothID = _btmModem.BluetoothID;
            }
        }

        private void DisplayStat(ICommand cmd)
        {
            if (cmd is Command_di)
            {
                _gui.StatPreambles = _btmModem.StatPreambles.ToString();
                _gui.StatLostFrames = _btmModem.StatLostFrames.ToString();
            }
        }

        private void DisplayStatusError(ICommand cmd)
        {
            if (cmd is Command_dv)
            {
                // The command's Status text replaces every text field, including the Bluetooth ID
                // and statistics that other commands fill. Checkboxes go indeterminate and both
                // selectors go to -1.
                string cmdStatus = cmd.Status.ToString();
                _gui.DeviceName = cmdStatus;
                _gui.Date = cmdStatus;
                _gui.BluetoothID = cmdStatus;
                _gui.BatLevel = 0;
                _gui.BatVolt = cmdStatus;
                _gui.BatTemperature = cmdStatus;
                _gui.Errors = cmdStatus;
                _gui.Flags = cmdStatus;
                _gui.StatPreambles = cmdStatus;
                _gui.StatLostFrames = cmdStatus;
                _gui.TimeToPowerOff = "";
                _gui.Communication = cmdStatus;

                _gui.SquawkIndeterminate = true;
                _gui.USBCompliantIndeterminate = true;
                _gui.CDPolarityReversedIndeterminate = true;
                _gui.Sensitivity = -1;
                _gui.OutputGain = -1;
            }
        }

        private void DisplayBluetoothIDError(ICommand cmd)
        {
            if (cmd is Command_dm)
            {
                _gui.BluetoothID = cmd.Status.ToString();
            }
        }

        private void DisplayStatError(ICommand cmd)
        {
            if (cmd is Command_di)
            {
                _gui.StatPreambles = cmd.Status.ToString();
                _gui.StatLostFrames = cmd.Status.ToString();
            }
        }

        private void ClearStatus()
        {
            // Only these text fields are reset. Battery level, checkboxes, selectors, Bluetooth ID
            // and statistics are left as they are.
            _gui.DeviceName = "?";
            _gui.Date = "?";
            _gui.Communication = "?";
            _gui.BatVolt = "?";
            _gui.BatTemperature = "?";
            _gui.Errors = "?";
            _gui.Flags = "?";
            _gui.TimeToPowerOff = "?";
        }

        private void ClearBluetoothID()
        {
            _gui.BluetoothID = "?";
        }

        private void ClearStat()
        {
            _gui.StatPreambles = "?";
            _gui.StatLostFrames = "?";
        }
    }
}
