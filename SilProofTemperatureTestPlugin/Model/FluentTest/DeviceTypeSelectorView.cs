using System;
using System.Linq;
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Model.FluentTest
{
    /// <summary>
    /// Asks for the device type when the device's QR data does not name it.
    /// </summary>
    public partial class DeviceTypeSelectorView : Form
    {
        public DeviceTypeSelectorView()
        {
            InitializeComponent();
            cmbDeviceType.DisplayMember = nameof(ComboElement<SilDeviceType>.Description);
            cmbDeviceType.DataSource = Enum.GetValues(typeof(SilDeviceType)).Cast<SilDeviceType>()
                .Select(t => new ComboElement<SilDeviceType>(t)).ToList();
        }

        public SilDeviceType DeviceType
        {
            get { return ((ComboElement<SilDeviceType>)cmbDeviceType.SelectedItem).Value; }
        }
    }
}
