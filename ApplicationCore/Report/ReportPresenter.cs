using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonsLib;
using InterfacesLib;
using SerializeHelper;

namespace ApplicationCore.Report
{
    /// <summary>
    /// Saves the device snapshots of the loaded plugins to a configuration file, or opens one and
    /// hands it back to the plugins, depending on the kind of file dialog it was made for.
    /// </summary>
    public class ReportPresenter
    {
        private readonly FileDialog _dialog;
        private readonly List<IDevicePlugin> _plugins;

        /// <summary>
        /// The file the action works on; set by the caller after the dialog closed.
        /// </summary>
        public string filename;

        public ReportPresenter(FileDialog dialog, List<IDevicePlugin> plugins)
        {
            _dialog = dialog;
            _plugins = plugins;
        }

        /// <summary>
        /// Save dialog: writes every plugin's DeviceProxy to the file. Open dialog: reads the file
        /// and gives it to every plugin's DeviceProxy.
        /// </summary>
        public void fileDialogAction()
        {
            if (_dialog is SaveFileDialog)
            {
                var keeper = new ProxyViewKeeper(_plugins.Select(p => p.DeviceProxy).OfType<SerializeProxyDevice>());
                keeper.Save(filename, ViewTypes());
                return;
            }
            ProxyViewKeeper opened = GetProxyViewKeeper(filename);
            if (opened == null)
            {
                return;
            }
            foreach (IDevicePlugin plugin in _plugins)
            {
                plugin.DeviceProxy = opened;
            }
        }

        /// <summary>
        /// Null (after telling the user) when the file cannot be read as a saved configuration.
        /// </summary>
        public ProxyViewKeeper GetProxyViewKeeper(string file)
        {
            try
            {
                return ProxyViewKeeper.Load(file, ViewTypes());
            }
            catch (Exception ex)
            {
                MessageGenerator.DisplayErrorMessage(ex.InnerException ?? ex);
                return null;
            }
        }

        /// <summary>
        /// Snapshot classes of every loaded assembly, so a file of another device (whose plugins
        /// are not loaded yet) can be read too.
        /// </summary>
        private static Type[] ViewTypes()
        {
            return ProxyViewKeeper.FindViewTypes(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
        }
    }
}
