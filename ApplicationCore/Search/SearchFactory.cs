using ApplicationCore.MainForm;

namespace ApplicationCore.Search
{
    /// <summary>
    /// Builds a device finder for each search mode of the main window.
    /// </summary>
    public class SearchFactory
    {
        /// <summary>
        /// Polling addresses asked in a search by address.
        /// </summary>
        private const int PollingAddresses = 16;

        private readonly IViewFactory _viewFactory;
        private readonly IPluginLoader _pluginLoader;
        private readonly DeviceManager _deviceManager;

        public SearchFactory(IViewFactory viewFactory, IPluginLoader pluginLoader, DeviceManager deviceManager)
        {
            _viewFactory = viewFactory;
            _pluginLoader = pluginLoader;
            _deviceManager = deviceManager;
        }

        public SearchDeviceFinder NewSearchByAddress()
        {
            return new SearchDeviceFinder(_viewFactory, _deviceManager, new AddressSearchStrategy(_pluginLoader, PollingAddresses));
        }

        public SearchDeviceFinder NewSearchByTag()
        {
            return new SearchDeviceFinder(_viewFactory, _deviceManager, new TagSearchStrategy(_viewFactory, _pluginLoader));
        }
    }
}
