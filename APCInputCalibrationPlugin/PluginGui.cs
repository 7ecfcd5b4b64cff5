/*
 * Supplies the plugin's menu and toolbar entries: a separator followed by the calibration item,
 * and no toolbar items.
 */
using System;
using PluginGuiInterface;
using System.Windows.Forms;

namespace APCInputCalibrationPlugin
{
    public class PluginGui : IMenuSupportedGui
    {
        private ToolStripItem[] menuItems;
        private ToolStripItem[] toolItems;

        private ToolStripMenuItem menuItem1 = new ToolStripMenuItem();

        public PluginGui()
        {
            this.menuItem1.Name = "ApcInputCalibrationMenuItem";
            this.menuItem1.Text = Properties.Resource.CalibrationAPC;
            this.menuItem1.ToolTipText = Properties.Resource.CalibrationAPC;

            this.menuItems = new ToolStripItem[] {
                new ToolStripSeparator(),
                this.menuItem1
            };

            this.toolItems = new ToolStripItem[0];
        }

        /// <summary>
        /// Subscribers are attached directly to the menu item's Click, so the sender they receive
        /// is the ToolStripMenuItem itself.
        /// </summary>
        public event EventHandler CalibrationMenuItemClicked
        {
            add
            {
                menuItem1.Click += value;
            }
            remove
            {
                menuItem1.Click -= value;
            }
        }

        #region IMenuSupportedGui Members
        public ToolStripItem[] GetMenuItems()
        {
            // Returns the same array on each call, so the host gets the same item instances every
            // time.
            return menuItems;
        }

        public ToolStripItem[] GetToolItems()
        {
            return toolItems;
        }
        #endregion
    }
}
