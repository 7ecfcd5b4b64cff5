/*
 * Keeps the state of one proof test session for a HART device and drives the view from it. Setting
 * any of the four test statuses raises the single TestStatusChanged event. Each handler's override
 * reads its own status from the shared model, shows it in the view and enables or disables the
 * next test. The handlers chain the tests in order: loop output, then pressure, then temperature,
 * then alarm. A test is enabled here only while the test before it has a non-default status. The
 * model also keeps the session's start and finish times and the reports already run.
 */
using System;
using System.Collections.Generic;
using HartUniversalCommandsLib;
using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Report;

namespace SilProofTestPlugin
{
    #region Classes

    /// <summary>
    /// Holds the results of one proof test session; status changes raise TestStatusChanged, which
    /// the handlers use to update the view.
    /// </summary>
    public class ProofTestModel
    {
        /// <summary>
        /// Resolved once, when the type is first used, so a later change of UI culture does not
        /// alter these names.
        /// </summary>
        public static String CurrentLoopAnalogOutputTestName = Resources.ProofTestDataModel_CurrentLoopAnalogOutputTestName;
        public static String PressureMeasurementTestName = Resources.ProofTestDataModel_PressureMeasurementTestName;
        public static String TemperatureMeasurementTestName = Resources.ProofTestDataModel_TemperatureMeasurementTestName;
        public static String AlarmTestName = Resources.ProofTestDataModel_AlarmTestName;

        #region Fields

        private TestStatus _currentLoopAnalogOutputTest;

        private TestStatus _pressureMeasurementTest;

        private TestStatus _temperatureMeasurementTest;

        private TestStatus _alarmTest;

        /// <summary>
        /// Created once and never replaced, so ExecutedReports always hands out this same list, and
        /// callers add to it or clear it in place.
        /// </summary>
        private readonly List<BaseReport> _executedReport = new List<BaseReport>();

        /// <summary>
        /// Stays null until a non-null time is assigned through StartTests.
        /// </summary>
        private DateTime? _startTests;


        /// <summary>
        /// Plain flags: changing either raises no TestStatusChanged, so the view is not told.
        /// </summary>
        public bool InputCalibration { get; set; }

        public bool OutputCalibration { get; set; }
        #endregion Fields

        #region Constructor

        public ProofTestModel()
        {
            // Defaults to an empty product code so callers can invoke it without a null check.
            GetProductCode =  () => string.Empty;
        }
        #endregion Constructor

        #region Delegates

        public event EventHandler TestStatusChanged;

        #endregion Delegates

        #region Properties
        public TestStatus AlarmTest
        {
            get { return _alarmTest; }
            // Unlike the other statuses, this raises the event even when the value is unchanged.
            set
            {
                _alarmTest = value;

                OnTestStatusChanged();
            }
        }

        public TestStatus CurrentLoopAnalogOutputTest
        {
            get { return _currentLoopAnalogOutputTest; }
            set
            {
                // Assigning the status it already holds raises no event, so listeners hear only
                // real changes.
                if (!_currentLoopAnalogOutputTest.Equals(value))
                {
                    _currentLoopAnalogOutputTest = value;

                    OnTestStatusChanged();
                }
            }
        }

        public TestStatus TemperatureMeasurementTest
        {
            get { return _temperatureMeasurementTest; }
            set
            {
                if (!_temperatureMeasurementTest.Equals(value))
                {
                    _temperatureMeasurementTest = value;

                    OnTestStatusChanged();
                }
            }
        }

        public TestStatus PressureMeasurementTest
        {
            get { return _pressureMeasurementTest; }
            set
            {
                if (!_pressureMeasurementTest.Equals(value))
                {
                    _pressureMeasurementTest = value;

                    OnTestStatusChanged();
                }
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made through it are seen by every
        /// holder of the model.
        /// </summary>
        public List<BaseReport> ExecutedReports
        {
            get { return _executedReport; }
        }
        
        public HartUniversalDevice Device { get; set; }

        public DateTime? StartTests
        {
            get { return _startTests; }

            // Write-once: later assignments are ignored, so StartTests keeps the time of the first
            // test.
            set 
            { 
                // Assigning null while unset leaves HasValue false, so the next non-null
                // assignment is still taken as the start time.
                if(!_startTests.HasValue)
                    _startTests = value; 
            }
        }

        /// <summary>
        /// Unlike StartTests, every assignment overwrites this, so the last value set wins.
        /// </summary>
        public DateTime? FinishTests { get; set; }

        #endregion Properties

        #region Trigger

        protected virtual void OnTestStatusChanged()
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventHandler handler = TestStatusChanged;
            // The arguments do not say which status changed, so each listener must re-read the
            // model's properties.
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Must be set before it is invoked; the constructor gives it no default.
        /// </summary>
        public Func<bool> CheckIsSil212 { get; set; }
       
        public Func<string> GetProductCode { get; set; }

        #endregion Trigger
    }

    #region Handlers

    /// <summary>
    /// Handles the first test of the chain, which runs whenever the model reports any status
    /// change, not just its own.
    /// </summary>
    public class CurrentLoopAnalogOutputTestHandler : Handler
    {
        private readonly IPluginView _pluginView;

        public CurrentLoopAnalogOutputTestHandler(ProofTestModel proofTestModel, IPluginView pluginView)
            : base(proofTestModel)
        {
            _pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs)
        {
            // Resetting the loop test to its default disables the pressure test, but it leaves
            // PressureMeasurementTest and its shown status as they were.
            _pluginView.CurrentLoopAnalogOutputTestStatus = ProofTestModel.CurrentLoopAnalogOutputTest;

            // Any status other than the default, passed or failed, counts as done and enables the
            // pressure test.
            if (ProofTestModel.CurrentLoopAnalogOutputTest != default(TestStatus))
            {
                _pluginView.PressureMeasurementTestEnabled = true;
            }
            else
            {
                _pluginView.PressureMeasurementTestEnabled = false;
            }
        }
    }

    public class PressureMeasurementTestHandler : Handler
    {
        private readonly IPluginView _pluginView;

        public PressureMeasurementTestHandler(ProofTestModel proofTestModel, IPluginView pluginView)
            : base(proofTestModel)
        {
            _pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs)
        {
            // Same pattern one step down: a non-default pressure status enables the temperature
            // test, and resetting it to default disables that test again.
            _pluginView.PressureMeasurementTestStatus = ProofTestModel.PressureMeasurementTest;

            if (ProofTestModel.PressureMeasurementTest != default(TestStatus))
            {
                _pluginView.TemperatureMeasurementTestEnabled = true;
            }
            else
            {
                _pluginView.TemperatureMeasurementTestEnabled = false;
            }
        }
    }

    public class TemperatureMeasurementTestHandler : Handler
    {
        private readonly IPluginView _pluginView;

        public TemperatureMeasurementTestHandler(ProofTestModel proofTestModel, IPluginView pluginView)
            : base(proofTestModel)
        {
            _pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs)
        {
            // A non-default temperature status enables the alarm test, the last one in the chain.
            _pluginView.TemperatureMeasurementTestStatus = ProofTestModel.TemperatureMeasurementTest;

            if (ProofTestModel.TemperatureMeasurementTest != default(TestStatus))
            {
                _pluginView.AlarmTestEnabled = true;
            }
            else
            {
                _pluginView.AlarmTestEnabled = false;
            }
        }
    }

    public class AlarmTestHandler : Handler
    {
        private readonly IPluginView _pluginView;

        public AlarmTestHandler(ProofTestModel proofTestModel, IPluginView pluginView)
            : base(proofTestModel)
        {
            _pluginView = pluginView;
        }

        protected override void ProofTestModelOnTestStatusChanged(object sender, EventArgs eventArgs)
        {
            // Nothing follows the alarm test, so this handler only mirrors the status and enables
            // no other test.
            _pluginView.AlarmTestStatus = ProofTestModel.AlarmTest;
        }
    }
    #endregion Handlers

    #endregion Classes
}
