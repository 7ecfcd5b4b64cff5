using System;
using System.Collections.Generic;
using System.Linq;
using InterfacesLib;
using PluginManager;

namespace ApplicationCore
{
    /// <summary>
    /// Fills the plugin list dialog with every available device plugin (checked unless it is in
    /// the skip list) and reads back the ones the user left unchecked. Plugins are listed by their
    /// type's full name, the name the skip list holds.
    /// </summary>
    public class PluginListConfigViewController
    {
        private readonly IPluginListConfigView _view;
        private readonly IList<Type> _availablePlugins;
        private readonly IList<string> _notLoadTypes;

        public PluginListConfigViewController(IPluginListConfigView view, IList<Type> availablePlugins, IList<string> notLoadTypes)
        {
            _view = view;
            _availablePlugins = availablePlugins;
            _notLoadTypes = notLoadTypes;
            _view.Shown += ViewOnShown;
        }

        private void ViewOnShown(object sender, EventArgs e)
        {
            _view.Busy = true;
            _view.PluginTabs = _availablePlugins.Where(t => t.Implements<IDevicePlugin>())
                                                .Select(t => t.FullName)
                                                .Distinct()
                                                .ToDictionary(name => name, name => !_notLoadTypes.Contains(name));
            _view.Busy = false;
        }

        public string[] GetNotSelectedPlugins()
        {
            IDictionary<string, bool> tabs = _view.PluginTabs;
            if (tabs == null)
            {
                return _notLoadTypes.ToArray();
            }
            return tabs.Where(t => !t.Value).Select(t => t.Key).ToArray();
        }
    }
}
