/*
 * A Windows Forms tab whose public events forward straight to its buttons' Click events, so a
 * presenter that subscribes to an event is subscribing to the button itself. One write-only
 * switch, ControlEnabled, enables or disables the whole function group at once. The constructor
 * leaves the group disabled until a caller turns it on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginGuiInterface;

namespace HartCommonFunctionsPlugin
{
    /// <summary>
    /// The common functions tab: a button for each wizard and device function. The buttons are
    /// enabled once a device is known.
    /// </summary>
    public partial class PluginGUI : UserControl, IPluginView, IGui
    {
        public PluginGUI()
        {
            InitializeComponent();
            // Only the damping, fixed current and DAC trim buttons get a Tag from the resources;
            // the other four keep their designer values.
            btnSetDampingValue.Tag = Properties.Resource.btnDampingValueWizardTag;
            btnSetFixedCurrent.Tag = Properties.Resource.btnSetFixedCurrentWizardTag;
            btnTrimDac.Tag = Properties.Resource.btnTrimDacWizardTag;
            ((IPluginView)this).ControlEnabled = false;
        }

        /// <summary>
        /// Adding the same handler twice attaches it twice to the button, so it runs twice per
        /// click.
        /// </summary>
        public event EventHandler SetFixedCurrentWizardClicked
        {
            add { btnSetFixedCurrent.Click += value; }
            remove { btnSetFixedCurrent.Click -= value; }
        }

        public event EventHandler TrimDacWizardClicked
        {
            add { btnTrimDac.Click += value; }
            remove { btnTrimDac.Click -= value; }
        }

        public event EventHandler ResetClicked
        {
            add { btnReset.Click += value; }
            remove { btnReset.Click -= value; }
        }

        public event EventHandler ConfigurationChangedFlagResetClicked
        {
            add { btnConfigurationChangedFlag.Click += value; }
            remove { btnConfigurationChangedFlag.Click -= value; }
        }

        public event EventHandler SetRangeWithAssignedValuesClicked
        {
            add { btnSetRange.Click += value; }
            remove { btnSetRange.Click -= value; }
        }

        public event EventHandler SetPVZeroClicked
        {
            add { btnSetPVZero.Click += value; }
            remove { btnSetPVZero.Click -= value; }
        }

        public event EventHandler SetDampingValueClicked
        {
            add { btnSetDampingValue.Click += value; }
            remove { btnSetDampingValue.Click -= value; }
        }

        /// <summary>
        /// This is an explicit interface member, reachable only through IPluginView, which is why
        /// the constructor casts this before disabling.
        /// </summary>
        bool IPluginView.ControlEnabled
        {
            set { groupFunctions.Enabled = value; }
        }

        public string TabLabel
        {
            get { return Properties.Resource.TabLabel; }
        }

        public Image Icon
        {
            get { return Properties.Resource.fixer; }
        }
    }
}
