/*
 * Provides the plugin's tab: a user control that places the three model views into their designer
 * panels. The Read and Write button clicks are exposed as events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaltaTor.Models;
using ZaltaTor.Properties;
using ZaltaTor.Views;
using PluginGuiInterface;

namespace ZaltaTor
{
    public partial class Gui : XtraUserControl, IGui
    {
        /// <summary>
        /// Handlers are attached directly to the button's Click event, so they receive the button
        /// as sender.
        /// </summary>
        public event EventHandler ButtonReadEvent
        {
            add => getDeviceButton.Click += value;
            remove => getDeviceButton.Click -= value;
        }

        public event EventHandler ButtonWriteEvent
        {
            add => setDeviceButton.Click += value;
            remove => setDeviceButton.Click -= value;
        }

        public string TabLabel => "D72";

        public Image Icon => Resources.image;

        /// <summary>
        /// Models are cast by index, so a different order or type throws InvalidCastException;
        /// DeviceParametersModelLoad runs only after all three views are added.
        /// </summary>
        public Gui(params ParamsBaseModel[] models)
        {
            InitializeComponent();

            deviceParametersPanel.Controls.Add(new DeviceParametersView((DeviceParametersModel)models[0]));
            alarmsPanel.Controls.Add(new AlarmsView((AlarmsModel)models[1]));
            paramsPanel.Controls.Add(new BasicParametersView((BasicParametersModel)models[2]));

            ((DeviceParametersModel)models[0]).DeviceParametersModelLoad();
        }
    }
}
