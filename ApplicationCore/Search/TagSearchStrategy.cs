using System.Collections.Generic;
using System.Windows.Forms;
using ApplicationCore.MainForm;
using CommandTransactionLib;
using InterfacesLib;

namespace ApplicationCore.Search
{
    /// <summary>
    /// Asks the user for a tag and the identity plugin for the commands that find a device by it.
    /// Gives no commands when the dialog is cancelled.
    /// </summary>
    public class TagSearchStrategy : ISearchCommandStrategy
    {
        private readonly IViewFactory _viewFactory;
        private readonly IPluginLoader _pluginLoader;

        public TagSearchStrategy(IViewFactory viewFactory, IPluginLoader pluginLoader)
        {
            _viewFactory = viewFactory;
            _pluginLoader = pluginLoader;
        }

        public IEnumerable<ICommand> GetCommands()
        {
            ITagSearchDialog dialog = _viewFactory.CreateSelectTagDialogView();
            if (dialog.ShowDialog(_viewFactory.GetMainView()) != DialogResult.OK)
            {
                return new ICommand[0];
            }
            var tagIdentification = _pluginLoader.DeviceIdentityPlugin as IDeviceTagIdentificationPlugin;
            if (tagIdentification == null)
            {
                return new ICommand[0];
            }
            return tagIdentification.GetIdentificationCommands(dialog.DeviceTag);
        }
    }
}
