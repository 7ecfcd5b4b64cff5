/*
 * Runs the alarm-current check of the proof test as a wizard step. When the screen loads, a worker
 * thread picks a HART command by device revision. It sends that command over and over through
 * WriteToDacForSpecificAmountOfTime for 5000 ms. It records Success in the proof-test model if any
 * transaction gets no response, otherwise Failed. The _running flag is shared by the send loop,
 * the timer callback and Cancel, and the last two clear it to end the loop. Next is unlocked only
 * after the worker finishes, and leads to the summary step, while Previous returns to the alarm
 * start step.
 */
using System;
using System.Threading;
using System.Timers;

using CommandTransactionLib;

using CommonsLib;

using CommonWizard;

using HartUniversalCommandsLib;

using Mpc5CommandsLib;
using Mpc5CommandsLib.Commands;

using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Report;
using SilProofTestPlugin.Steps.WriteProtect;

using Timer = System.Timers.Timer;

namespace SilProofTestPlugin.Steps.AlarmTest
{
    /// <summary>
    ///     Test of the alarm current.
    /// </summary>
    internal class AlarmTestStep : IStep
    {
        /// <summary>
        /// True when the plugin's device reports CPU software revision 2.1 or later; the
        /// constructor reads it from plugin.Device, not from the device argument.
        /// </summary>
        private readonly bool _mpc5Rev21;
        private readonly Mpc5Device _device;
        private readonly IAlarmTestScreen _view;
        private readonly Plugin _plugin;
        private readonly ProofTestModel _proofTestModel;
        private readonly WriteProtectModel _writeProtectModel;
        private IWizard _wizard;
        private bool _running;

        public AlarmTestStep(Plugin plugin, Mpc5Device device, ProofTestModel proofTestModel, WriteProtectModel writeProtectModel)
        {
            _plugin = plugin;
            _device = device;
            _proofTestModel = proofTestModel;
            _writeProtectModel = writeProtectModel;
            _mpc5Rev21 = ((Mpc5Device)plugin.Device).CpuSoftwareRevision >= Revision.Parse("2.1");
            _view = new AlarmTestScreen();
            _view.Load += ViewOnLoad;
        }

        /// <summary>
        /// Repeats cmd until the timer fires after the given milliseconds or Cancel clears
        /// _running, and returns true as soon as one transaction ends in NoResponseStatus. The flag
        /// is checked only between transactions, so the loop can outlast the interval by one
        /// transaction. With 5000 ms and every transaction answered, the method returns false after
        /// roughly five seconds.
        /// </summary>
        private bool WriteToDacForSpecificAmountOfTime(int milliseconds, HartCommand cmd)
        {
            HartLongCommandTransaction hartLongCommandTransaction = new HartLongCommandTransaction(_plugin.Modem, _device, cmd);
            Timer act = new Timer(milliseconds);
            _running = true;
            act.Elapsed += (sender, args) =>
                {
                    _running = false;
                };
            act.Enabled = true;
            while (_running)
            {
                hartLongCommandTransaction.Execute();
                if (hartLongCommandTransaction.Status is NoResponseStatus)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the test on a separate thread so the screen stays responsive, and disables Previous
        /// until that thread ends. The Wizard setter must already have run before Load fires, since
        /// both this handler and the worker use _wizard.
        /// </summary>
        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            _wizard.ButtonPreviousEnabled = false;
            Thread childThread = ThreadFactory.GetThread(() =>
                                                             {
                                                                 _view.Status = Resources.AlarmTestStep_BeginStatus;
                                                                 // A device with revision 2.1 or later, or a plugin
                                                                 // where IsSil212 holds, gets Command201 with 0; any
                                                                 // other device gets Command252 with ushort.MaxValue.
                                                                 HartCommand cmd = _mpc5Rev21 || _plugin.IsSil212() ? (HartCommand)new Command201(_device, 0) : new Command252(_device, ushort.MaxValue);
                                                                 bool testPassed = WriteToDacForSpecificAmountOfTime(5000, cmd);
                                                                 // A transaction that gets no response counts as a
                                                                 // pass; a full interval of answered transactions
                                                                 // counts as a failure.
                                                                 _proofTestModel.AlarmTest = testPassed ? TestStatus.Success : TestStatus.Failed;
                                                                 _view.Status = Resources.AlarmTestStep_EndStatus;
                                                                 _wizard.ButtonNextEnabled = true;
                                                                 _wizard.ButtonPreviousEnabled = true;
                                                             });
            childThread.Start();

        }

        /// <summary>
        ///     Gets view wizard.
        /// </summary>
        public IWizard Wizard
        {
            private get { return _wizard; }
            // Next stays disabled here and is enabled only by the worker thread once the test has
            // finished.
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
                _wizard.ButtonNextText = Resources.Next;
            }
        }

        /// <summary>
        ///     Gets GUI.
        /// </summary>
        public System.Windows.Forms.Control Gui
        {
            get { return _view.Control; }
        }

        /// <summary>
        ///     Gets the step name.
        /// </summary>
        public string StepDescription
        {
            get { return Resources.AlarmTestStep_StepDescription; }
        }

        public void Cancel()
        {
            // Clearing _running ends the send loop; the worker then also writes Failed unless its
            // last transaction got no response.
            _proofTestModel.AlarmTest = TestStatus.Failed;
            _running = false;
        }

        public void Next()
        {
            _wizard.SetStep(new SummaryStep(_plugin, _device, _proofTestModel, _writeProtectModel));
        }

        public void Previous()
        {
            _wizard.SetStep(new StartStep(_plugin, _device, _proofTestModel, _writeProtectModel));
        }
    }
}
