/*
 * Gives the host a separator plus one sensor calibration menu item, and no toolbar items.
 * SensorCalibrationMenuItemClicked attaches handlers straight to that item's Click event, so
 * DevicePlugin's handler runs on every click.
 */
namespace APT2kInputCalibrationPlugin
{
    using System;
    using System.Windows.Forms;

    using PluginGuiInterface;

    public class PluginGui : IMenuSupportedGui
    {

        private readonly ToolStripItem[] menuItems;
        private readonly ToolStripItem[] toolItems;
        private readonly ToolStripMenuItem kalibracjaCzujnikaMenuItem = new ToolStripMenuItem();


        public PluginGui()
        {
            this.kalibracjaCzujnikaMenuItem.Name = "APT2kInputCalibration";
            this.kalibracjaCzujnikaMenuItem.Text = Properties.Resources.SensorCalibration;

            // The separator comes first, setting the calibration entry apart from the host's
            // existing menu items.
            this.menuItems = new ToolStripItem[]
                {
                    new ToolStripSeparator(),
                    kalibracjaCzujnikaMenuItem
                };
            // An empty array rather than null, so callers can enumerate it without a null check.
            this.toolItems = new ToolStripItem[0];
        }

        public ToolStripItem[] GetMenuItems()
        {
            return this.menuItems;
        }

        public ToolStripItem[] GetToolItems()
        {
            return this.toolItems;
        }

        /// <summary>
        /// The add and remove accessors forward to the menu item's Click event, so removing a
        /// handler detaches it from the item itself.
        /// </summary>
        public event EventHandler SensorCalibrationMenuItemClicked
        {
            add
            {
                this.kalibracjaCzujnikaMenuItem.Click += value;
            }

            remove
            {
                this.kalibracjaCzujnikaMenuItem.Click -= value;
            }
        }
    }
}
