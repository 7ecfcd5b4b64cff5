/*
 * Builds the plugin's menu contribution: a separator followed by a single calibration item whose
 * caption and tooltip come from resources. There are no toolbar items. Each getter returns the
 * same array instance every time, so the host receives the exact objects whose Click event the
 * other part of the class exposes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Li24InputCalibrationPlugin.Properties;

namespace Li24InputCalibrationPlugin
{
    partial class PluginGui
    {
        private readonly ToolStripItem[] menuItems;
        private readonly ToolStripItem[] toolItems;
        private readonly ToolStripMenuItem menuItem1 = new ToolStripMenuItem();

        public PluginGui()
        {
            menuItem1.Name = "Li24InputCalibrationMenuItem";
            menuItem1.Text = Resource.CalibrationAPC;
            menuItem1.ToolTipText = Resource.CalibrationAPC;

            menuItems = new ToolStripItem[]
            {
                new ToolStripSeparator(),
                menuItem1
            };

            toolItems = new ToolStripItem[]
            {
            };
        }

        public ToolStripItem[] GetMenuItems() { return menuItems; }

        public ToolStripItem[] GetToolItems() { return toolItems; }
    }
}
