using DevExpress.XtraEditors;
using Li24HartStatusPlugin.Resources;
using PluginGuiInterface;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Li24HartStatusPlugin
{
    /// <summary>
    /// Gui of the status plugin of the DLI 2.4
    /// </summary>
    public partial class PluginGui : XtraUserControl, IPluginView, IGui
    {
        #region Constructors

        /// <summary>
        /// Constructor of the PluginGui class
        /// </summary>
        public PluginGui()
        {
            // InitializeComponent must run first: it creates every control used below and sets
            // each text box Tag to a plain key such as "PVStatus", which the assignments that
            // follow replace.
            InitializeComponent();

            #region Set up automatic language management

            // Each status text box Tag is set to its localized label text from this plugin's
            // resources, overwriting the designer value. Any new status field needs an entry here
            // as well as in the designer.
            txtPVStatus.Tag = Resources.Resources.LabelPVStatus;
            txtIStatus.Tag = Resources.Resources.LabelIStatus;
            txtSV1Status.Tag = Resources.Resources.LabelSV1Status;
            txtSV2Status.Tag = Resources.Resources.LabelSV2Status;
            txtCompBlockCh1Status.Tag = Resources.Resources.LabelCompBlockCh1Status;
            txtCompBlockCh2Status.Tag = Resources.Resources.LabelCompBlockCh2Status;
            txtInputBlockCh1Status.Tag = Resources.Resources.LabelInputBlockCh1Status;
            txtInputBlockCh2Status.Tag = Resources.Resources.LabelInputBlockCh2Status;
            txtInputBlockCJCStatus.Tag = Resources.Resources.LabelInputBlockCJCStatus;
            // The resource names spell "BLock" with a capital L; they must be used as they stand
            // or the build breaks.
            txtCJCBlockCh1Status.Tag = Resources.Resources.LabelCJCBLockCh1Status;
            txtCJCBlockCh2Status.Tag = Resources.Resources.LabelCJCBLockCh2Status;

            // The button's Tag comes from the Properties.Resource class, not from
            // Resources.Resources like the text boxes above.
            btnReadConfiguration.Tag = Properties.Resource.TagReadParameters;

            #endregion
        }

        #endregion
        #region Customize Tags

        /// <summary>
        /// Set the list fixed tag for language
        /// </summary>
        public string ListAnalogChannelFixedTag
        {
            set
            {
                // Only a setter is exposed, so the caller pushes the language tag in and the panel
                // never reports it back.
                listAnalogChannelFixed.CustomizedTag = value;
            }
        }

        /// <summary>
        /// Set the list saturated tag label for language
        /// </summary>
        public string ListAnalogChannelSaturatedTag
        {
            set
            {
                listAnalogChannelSaturated.CustomizedTag = value;
            }
        }

        #endregion
        #region Assignments

        /// <summary>
        /// Assignments list of analog channel fixed flags names
        /// </summary>
        public string[] AnalogOutputFixedFlagsNames
        {
            set
            {
                // Replaces the whole item list each time; the names are shown in array order.
                listAnalogChannelFixed.Items = value;
            }
        }

        /// <summary>
        /// Assignments list of analog channel saturated flags names
        /// </summary>
        public string[] AnalogOutputSaturatedFlagsNames
        {
            set
            {
                listAnalogChannelSaturated.Items = value;
            }
        }

        /// <summary>
        /// Set the device type.
        /// This is needed by method SetItems() to get the resource manager.
        /// The selected item id of the ListBox is the value of the respective
        /// element within the device type enum.
        /// </summary>
        public void SetDeviceType(Type type)
        {
            // The type is stored so the list can map a selected item id back to the matching
            // element of this enum.
            listDeviceSpecificStatus.Type = type;
            // The resource manager comes from Li24HartCommandsLib, so the enum item texts are
            // looked up there and not in this plugin's resources.
            listDeviceSpecificStatus.ResManager = Li24HartCommandsLib.Resource.ResourceManager;
        }

        /// <summary>
        /// Set Status
        /// </summary>
        public ushort SsModsMask
        {
            set
            {
                // The mask is a 16-bit value, while the analog channel Status values below are
                // 32-bit.
                listDeviceSpecificStatus.Mask = value;
            }
        }

        /// <summary>
        /// Assign a list of device-specific status items
        /// </summary>
        public Enum[] SsModsItems
        {
            set
            {
                // Items are enum values. Their display text is resolved through the resource
                // manager set in SetDeviceType, so that method should be called before items are
                // assigned.
                listDeviceSpecificStatus.Items = value;
            }
        }

        /// <summary>
        /// Assigns PVstatus field
        /// </summary>
        public string PVStatus
        {
            set
            {
                // The designer makes every status text box read-only, so these setters are the
                // only way their text changes.
                txtPVStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns SV1Status field
        /// </summary>
        public string SV1Status
        {
            set
            {
                txtSV1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns SV2Status field
        /// </summary>
        public string SV2Status
        {
            set
            {
                txtSV2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns IStatus field
        /// </summary>
        public string IStatus
        {
            set
            {
                txtIStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns CompBlockCh1Status field
        /// </summary>
        public string CompBlockCh1Status
        {
            set
            {
                txtCompBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns CompBlockCh2Status field
        /// </summary>
        public string CompBlockCh2Status
        {
            set
            {
                txtCompBlockCh2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns InputBlockCh1Status field
        /// </summary>
        public string InputBlockCh1Status
        {
            set
            {
                txtInputBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns InputBlockCh2Status field
        /// </summary>
        public string InputBlockCh2Status
        {
            set
            {
                txtInputBlockCh2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns InputBlockCJCStatus field
        /// </summary>
        public string InputBlockCJCStatus
        {
            set
            {
                txtInputBlockCJCStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns CJCBlockCh1Status field
        /// </summary>
        public string CJCBlockCh1Status
        {
            set
            {
                txtCJCBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns CJCBlockCh2Status field
        /// </summary>
        public string CJCBlockCh2Status
        {
            set
            {
                txtCJCBlockCh2Status.Text = value;
            }
        }

        #endregion
        #region Analog Output Status field

        /// <summary>
        /// Set the Analog Channel Fixed status field
        /// </summary>
        public UInt32 AnalogChannelFixed
        {
            set
            {
                // The designer starts this value at 0 before any read from the device.
                listAnalogChannelFixed.Status = value;
            }
        }

        /// <summary>
        /// Set the Analog Channel Saturated status field
        /// </summary>
        public UInt32 AnalogChannelSaturated
        {
            set
            {
                listAnalogChannelSaturated.Status = value;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Get the language label
        /// </summary>
        public string TabLabel
        {
            get
            {
                // Read on every get, so the label follows the UI culture that is current at that
                // moment.
                return Resources.Resources.TabLabel;
            }
        }

        public Image Icon
        {
            get
            {
                return Properties.Resource.text_x_generic;
            }
        }

        /// <summary>
        /// Assigns LabelSSMod field
        /// </summary>
        public string LabelSSMod
        {
            set
            {
            }
        }

        /// <summary>
        /// Assigns LabelPVStatus field
        /// </summary>
        public string LabelPVStatus
        {
            set
            {
                labelPVStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelSV1Status field
        /// </summary>
        public string LabelSV1Status
        {
            set
            {
                labelSV1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelSV2Status field
        /// </summary>
        public string LabelSV2Status
        {
            set
            {
                labelSV2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelIStatus field
        /// </summary>
        public string LabelIStatus
        {
            set
            {
                labelIStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelCompBlockCh1Status field
        /// </summary>
        public string LabelCompBlockCh1Status
        {
            set
            {
                labelCompBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelCompBlockCh2Status field
        /// </summary>
        public string LabelCompBlockCh2Status
        {
            set
            {
                labelCompBlockCh2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelInputBlockCh1Status field
        /// </summary>
        public string LabelInputBlockCh1Status
        {
            set
            {
                labelInputBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelInputBlockCh2Status field
        /// </summary>
        public string LabelInputBlockCh2Status
        {
            set
            {
                labelInputBlockCh2Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelInputBlockCJCStatus field
        /// </summary>
        public string LabelInputBlockCJCStatus
        {
            set
            {
                labelInputBlockCJCStatus.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelCJCBlockCh1Status field
        /// </summary>
        public string LabelCJCBlockCh1Status
        {
            set
            {
                labelCJCBlockCh1Status.Text = value;
            }
        }

        /// <summary>
        /// Assigns LabelCJCBlockCh2Status field
        /// </summary>
        public string LabelCJCBlockCh2Status
        {
            set
            {
                labelCJCBlockCh2Status.Text = value;
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// Read Button clicked event
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            // Handlers are attached straight to the button's Click event. The sender they receive
            // is therefore the button, not this PluginGui.
            add { btnReadConfiguration.Click += value; }
            // Removal only works when the same delegate instance that was added is passed in.
            remove { btnReadConfiguration.Click -= value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Enables or disables the ReadButton
        /// </summary>
        public bool BtnReadEnabled
        {
            set
            {
                // The state is only written here; the panel never re-enables the button by itself.
                btnReadConfiguration.Enabled = value;
            }
        }
        #endregion
    }
}
