/*
 * Exposes calibration clicks by forwarding subscriptions to the menu item's Click event, so
 * handlers receive the menu item as sender.
 */
using System;
using InterfacesLib;
using PluginGuiInterface;

namespace Li24InputCalibrationPlugin
{
    public partial class PluginGui : IMenuSupportedGui
    {
        public event EventHandler CalibrationMenuItemClicked
        {
            add { menuItem1.Click += value; }
            remove { menuItem1.Click -= value; }
        }
    }
}
