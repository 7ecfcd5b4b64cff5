/*
 * Connects WinForms and DevExpress controls to view models. Every binder except
 * ExtendedCheckBoxListBinding first calls FollowChanges and then adds DataBindings with
 * DataSourceUpdateMode.OnPropertyChanged. A control edit is written to the model at once, and a
 * model change is read back through the PropertyChanged handler. Some binders also rebuild the
 * control's item list when a named model property changes. ExtendedCheckBoxListBinding uses no
 * DataBindings and copies values only when the model raises their change events.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaltaTor.ViewModels;
using StatusCheckBoxList;

namespace ZaltaTor.Extensions
{
    public static class BindingHelper
    {
        /// <summary>
        /// Mono's bindings do not follow INotifyPropertyChanged, so a changed model property is
        /// read into the control where the control shows another value (a value the control has
        /// just pushed into the model is left as it is).
        /// </summary>
        public static void FollowChanges(Control control, INotifyPropertyChanged model)
        {
            // The handler walks control.DataBindings each time an event arrives, so bindings added
            // after this call, or re-added after a Clear, are covered too.
            model.PropertyChanged += (s, a) =>
            {
                foreach (Binding binding in control.DataBindings)
                {
                    // BindingField is the last segment of the data member, so only bindings from
                    // this model to the changed property are touched; bindings to any other source
                    // are skipped.
                    if (binding.DataSource != model || binding.BindingMemberInfo.BindingField != a.PropertyName)
                        continue;
                    // Both values are read through TypeDescriptor, so any bound property name
                    // works, and object.Equals handles null on either side. Example: Checked is
                    // false while the model's IsChecked has become true, so ReadValue copies true
                    // into the control.
                    var shown = TypeDescriptor.GetProperties(control)[binding.PropertyName].GetValue(control);
                    var held = TypeDescriptor.GetProperties(model)[a.PropertyName].GetValue(model);
                    if (!Equals(shown, held))
                        binding.ReadValue();
                }
            };
        }

        public static void LabelBinding<T>(this Label control, LabelViewModel<T> model)
        {
            FollowChanges(control, model);
            control.DataBindings.Add("Text", model, "Value", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void TextBinding<T>(this TextBox control, TextBoxViewModel<T> model)
        {
            FollowChanges(control, model);
            control.DataBindings.Add("Text", model, "Text", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("Enabled", model, "IsEnabled", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void CheckBoxBinding(this CheckBox control, CheckBoxViewModel model)
        {
            FollowChanges(control, model);
            control.DataBindings.Add("Checked", model, "IsChecked", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void LookUpEditBinding(this LookUpEdit control, LookUpViewModel model)
        {
            FollowChanges(control, model);
            // The lookup binders pass formattingEnabled true, unlike the other binders, and assign
            // the list before binding EditValue.
            control.Properties.DataSource = model.SourceStringList;
            control.DataBindings.Add("EditValue", model, "SelectedItem",true, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void AlarmLookUpEditBinding(this LookUpEdit control, LookUpViewModel model)
        {
            FollowChanges(control, model);
            // When SourceStringList is replaced, the list and both bindings are rebuilt against
            // it; the FollowChanges handler, subscribed earlier, runs first and finds no binding
            // for that property name.
            model.PropertyChanged +=  (s, a) =>
            {               
                if(!a.PropertyName.Equals("SourceStringList"))
                    return;
                // Clear removes every binding on the control, including any added outside this
                // method.
                control.DataBindings.Clear();
                control.Properties.DataSource = model.SourceStringList;
                control.DataBindings.Add("EditValue", model, "SelectedItem", true, DataSourceUpdateMode.OnPropertyChanged);
                control.DataBindings.Add("BackColor", model, "BackgroundColor", true, DataSourceUpdateMode.OnPropertyChanged);
            };
            control.Properties.DataSource = model.SourceStringList;
            control.DataBindings.Add("EditValue", model, "SelectedItem", true, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void ExtendedGroupBoxBinding(this RadioGroup control, GroupBoxViewModel model)
        {
            FollowChanges(control, model);
            // Items are copied once here; later model changes to the item list are not followed,
            // unlike GroupBoxBinding.
            control.Properties.Items.Clear();
            control.Properties.Items.Assign(model.ItemsCollection);
            control.DataBindings.Add("SelectedIndex", model, "SelectedItemIndex", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void GroupBoxBinding(this RadioGroup control, GroupBoxViewModel model)
        {
            FollowChanges(control, model);
            model.PropertyChanged += (s, a) =>
            {
                // The refresh is triggered by the ButtonsList property name but copies
                // ItemsCollection.
                if(!a.PropertyName.Equals("ButtonsList"))
                    return;
                control.Properties.Items.Clear();
                control.Properties.Items.Assign(model.ItemsCollection); 
            };
            control.Properties.Items.Assign(model.ItemsCollection);
            // Items are assigned before SelectedIndex is bound, so the first read of
            // SelectedItemIndex meets a filled list.
            control.DataBindings.Add("SelectedIndex", model, "SelectedItemIndex", false, DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add("BackColor", model, "BackgroundColor", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void PictureBoxBinding(this PictureBox control, PictureBoxViewModel model)
        {
            FollowChanges(control, model);
            control.DataBindings.Add("Image", model, "SetImage", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public static void ExtendedCheckBoxListBinding(this ExtendedStatusCheckBoxList control, ExtendedCheckBoxListViewModel model)
        {
            // Each known property name is copied straight to the control, so values the model
            // holds before this call reach the control only when their change event is raised.
            model.PropertyChanged += (s, a) =>
            {
                if(a.PropertyName.Equals("ItemsList"))
                    control.Items = model.ItemsList;
                if (a.PropertyName.Equals("ResManager"))
                    control.ResManager = model.ResManager;
                if(a.PropertyName.Equals("ItemsToIgnore"))
                    control.ItemsToIgnore = model.ItemsToIgnore;
                if (a.PropertyName.Equals("Type"))
                    control.Type = model.Type;
                if (a.PropertyName.Equals("Mask"))
                    control.Mask = model.Mask;
                if (a.PropertyName.Equals("EditableItemsMask"))
                    control.EditableItemsMask = model.EditableItemsMask;
            };
        }
    }
}
