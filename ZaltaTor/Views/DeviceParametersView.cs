using System.Windows.Forms;
using ZaltaTor.Extensions;
using ZaltaTor.Models;

namespace ZaltaTor.Views
{
    /// <summary>
    /// Input type and range, sensor connection or CJC, sensor type, bias, wire resistance and
    /// external CJC of the D72 tab.
    /// </summary>
    public partial class DeviceParametersView : UserControl
    {
        public DeviceParametersView(DeviceParametersModel model)
        {
            InitializeComponent();

            inputTypeRadioGroup.GroupBoxBinding(model.InputTypes);
            inputRangeRadioGroup.GroupBoxBinding(model.VoltageInputRange);
            connectionRadioGroup.GroupBoxBinding(model.CjcResistanceTypes);
            cjcRadioGroup.GroupBoxBinding(model.CjcVoltageTypes);
            resistSensorLookUp.LookUpEditBinding(model.ResistSensorTypes);
            voltSensorLookUp.LookUpEditBinding(model.VoltSensorTypes);
            biasChan1Text.TextBinding(model.BiasChan1);
            biasChan2Text.TextBinding(model.BiasChan2);
            wireResCh1Text.TextBinding(model.WireResCh1);
            wireResCh2Text.TextBinding(model.WireResCh2);
            externalCjcText.TextBinding(model.ExternalCjc);
            biasUnitLabel.LabelBinding(model.BiasUnit);
            cjcUnitLabel.LabelBinding(model.CjcUnit);
            pictureBox.PictureBoxBinding(model.Image);

            // Resistance shows the connection and RTD list, voltage the CJC and thermocouple list.
            model.InputTypes.PropertyChanged += (s, a) => ShowInputType(model.IsResistance);
            ShowInputType(model.IsResistance);
        }

        private void ShowInputType(bool isResistance)
        {
            connectionRadioGroup.Visible = isResistance;
            resistSensorLookUp.Visible = isResistance;
            cjcRadioGroup.Visible = !isResistance;
            voltSensorLookUp.Visible = !isResistance;
        }
    }
}
