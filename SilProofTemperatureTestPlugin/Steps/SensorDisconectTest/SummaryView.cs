using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models;

namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest
{
    /// <summary>
    /// Last screen of the sensor disconnection test: the description, the wiring diagram and the
    /// current read for each circuit, a failed circuit in red.
    /// </summary>
    internal partial class SummaryView : UserControl
    {
        public SummaryView(string description, Bitmap image, IList<AlertValues> alerts)
        {
            InitializeComponent();
            lblDescription.Text = description;
            pictConnection.Image = image;
            colCircuit.Text = Resources.SummaryView_SetTableTitle_ConnectId;
            colValue.Text = Resources.SummaryView_SetTableTitle_Value;
            foreach (var alert in alerts)
            {
                var item = new ListViewItem(alert.Id.ToString()) { UseItemStyleForSubItems = false };
                var value = item.SubItems.Add(alert.Value.ToString("F") + " mA");
                value.ForeColor = alert.IsValid ? SystemColors.WindowText : Color.Red;
                lvAlerts.Items.Add(item);
            }
        }
    }
}
