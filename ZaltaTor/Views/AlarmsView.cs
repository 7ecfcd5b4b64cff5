using System.Windows.Forms;
using ZaltaTor.Extensions;
using ZaltaTor.Models;

namespace ZaltaTor.Views
{
    /// <summary>
    /// Alarm current mode, Namur, custom current, measure type and the alarm mask of the D72 tab.
    /// </summary>
    public partial class AlarmsView : UserControl
    {
        public AlarmsView(AlarmsModel model)
        {
            InitializeComponent();

            alarmsRadioGroup.GroupBoxBinding(model.AlarmsGroup);
            customAlarmCurrentText.TextBinding(model.CustomAlarmCurrent);
            namurCheckBox.CheckBoxBinding(model.Namur);
            measureTypeLookUp.AlarmLookUpEditBinding(model.MeasureType);
            activeAlarmsList.ExtendedCheckBoxListBinding(model.ActiveAlarmsGroup);
            lowCurrentLabel.DataBindings.Add("Text", model, "LowAlarmCurrentLabel", true, DataSourceUpdateMode.Never);
            highCurrentLabel.DataBindings.Add("Text", model, "HighAlarmCurrentLabel", true, DataSourceUpdateMode.Never);
            activeAlarmsList.DataBindings.Add("Enabled", model, "IsNotSil", false, DataSourceUpdateMode.Never);
            BindingHelper.FollowChanges(lowCurrentLabel, model);
            BindingHelper.FollowChanges(highCurrentLabel, model);
            BindingHelper.FollowChanges(activeAlarmsList, model);

            // The mask written by command 140 is the one ticked in the list.
            model.GetAlarmsMask = () => activeAlarmsList.Mask;
        }
    }
}
