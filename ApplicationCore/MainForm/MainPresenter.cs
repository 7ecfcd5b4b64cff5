/*
 * Connects the main window to plugin loading, device identification, reading and writing device
 * configuration, XML file open and save, report printing, settings and update checks. The
 * constructor builds the plugin hosts and loader, reads the stored configuration, discovers plugin
 * types, loads plugins and then sets which buttons are enabled. A successful search loads the
 * device-specific plugins, reads the device and refreshes the buttons. The presenter shares
 * several things with the loader and dialogs: the plugin type list, the excluded-type list, the
 * modem name and the identification flag. The update check runs on a worker thread, which reaches
 * the form only through Invoke and stops when _applicationExiting is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ApplicationCore.About;
using ApplicationCore.ModemConfigForm;
using ApplicationCore.Properties;
using ApplicationCore.Report;
using ApplicationCore.Search;
using CommandTransactionLib;
using CommonsLib;
using Configuration;
using CoreInterfacesLib;
using CoreInterfacesLib.Adapters;
using HartCommandCompresor;
using InterfacesLib;
using PluginManager;
using SerializeHelper;
using Updater;

namespace ApplicationCore.MainForm
{
  public class MainPresenter
  {
    /// <summary>
    /// Folder under the user's roaming application data. The excluded-plugin list file below is
    /// stored here.
    /// </summary>
    private static readonly string _configFolderName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                                                       + @"\Raport2";

    private static readonly string _configFileName = _configFolderName + @"\NotLoadPlugins.txt";
    private readonly PluginHost _pluginHost;
    private readonly IPluginLoader _pluginLoader;
    private readonly IViewFactory _viewFactory;
    private readonly DeviceManager _deviceManager;
    private readonly IMainView _view;
    /// <summary>
    /// Plugin types found in the plugins folder. The same list instance goes to PluginLoader,
    /// ModemConfigPresenter, the plugin list dialog and device-list search, so it is refilled in
    /// place rather than replaced.
    /// </summary>
    private readonly IList<Type> _availablePlugins;
    /// <summary>
    /// Type names the user chose not to load. The list is shared by reference with PluginLoader and
    /// PluginListConfigViewController, so it too is only cleared and refilled.
    /// </summary>
    private readonly IList<string> _notLoadTypes;
    /// <summary>
    /// UpdaterThread sets this after starting the updater process, and RunUpdates waits on it
    /// before exiting.
    /// </summary>
    private readonly ManualResetEvent _closeEvent;
    /// <summary>
    /// The plugins folder is the full startup directory joined with the pluginsSubFolder app
    /// setting.
    /// </summary>
    private readonly string _pluginsPath = Path.GetFullPath(Application.StartupPath) + @"\" + ConfigurationManager.AppSettings["pluginsSubFolder"];
    private readonly CorePluginHost _corePluginHost;
    private readonly ProtocolProvider _protocolProvider;
    private readonly SearchFactory _searcher;
    private string _modemPluginName;
    /// <summary>
    /// Set on form closing or application exit. The update thread reads it to skip its check and to
    /// suppress message boxes.
    /// </summary>
    private bool _applicationExiting;
    private bool _autoUpdate = true;
    private bool _checkUpdatesOnDemand;
    private bool _deviceIsIdentified;
    /// <summary>
    /// True only when the constructor argument equals "afterUpdate".
    /// </summary>
    private readonly bool _afterUpdate;

    /// <summary>
    /// The view and its handlers must exist before PluginLoader, which receives the view.
    /// ReadConfig must run before TryLoadAvailablePlugins and LoadPlugins, because it sets the
    /// modem name, protocol and excluded types they rely on. UpdateComponents runs last so button
    /// states reflect the loaded plugins.
    /// </summary>
    public MainPresenter(IViewFactory viewFactory, DeviceManager deviceManager, string arg)
    {
      if (arg == "afterUpdate")
      {
        _afterUpdate = true;
      }
      var eventAggregator = new EventAggregator();
      _protocolProvider = new ProtocolProvider();
      _closeEvent = new ManualResetEvent(false);
      // These lambdas read _pluginLoader only when invoked, so they reach the loader assigned
      // further down.
      _corePluginHost = new CorePluginHost(eventAggregator, viewFactory, ViewDeviceStatus, () => _pluginLoader.AfterDataChanged());
      _pluginHost = new PluginHost(eventAggregator, viewFactory, ViewDeviceStatus, () => _pluginLoader.AfterDataChanged());
      _availablePlugins = new List<Type>();
      _notLoadTypes = new List<string>();
      _viewFactory = viewFactory;
      _deviceManager = deviceManager;
      _view = viewFactory.GetMainView();
      SetUpHandlers(_view);
      // The callbacks let the loader store the chosen modem plugin name and read the current
      // identification flag at call time.
      _pluginLoader = new PluginLoader(eventAggregator, deviceManager, _view, _availablePlugins, _pluginHost,
                                       _corePluginHost, name => _modemPluginName = name, () => _deviceIsIdentified, ViewDeviceStatus, _notLoadTypes,
                                       _protocolProvider);
      _searcher = new SearchFactory(_viewFactory, _pluginLoader, _deviceManager);
      ReadConfig();
      TryLoadAvailablePlugins();
      LoadPlugins();
      UpdateComponents();
      Application.ApplicationExit += ApplicationOnApplicationExit;
    }

    public Version Version { get; set; } = new Version();

    /// <summary>
    /// Marks the application as exiting so a running update thread shows no more dialogs, then
    /// disposes the loader.
    /// </summary>
    private void ApplicationOnApplicationExit(object sender, EventArgs eventArgs)
    {
      _applicationExiting = true;
      _pluginLoader.Dispose();
    }

    /// <summary>
    /// Takes the modem name, protocol and auto-update flag from Config. If the file exists, it then
    /// replaces the excluded types with one type name per line of that file. Without the file the
    /// list keeps its contents, which is empty at construction.
    /// </summary>
    private void ReadConfig()
    {
      using (var conf = new Config())
      {
        _modemPluginName = conf.GetCurrentModem();
        _protocolProvider.SetProtocol(conf.GetProtocol());
        _autoUpdate = conf.GetAutoActualization();
        _view.AutoUpdateEnabled = _autoUpdate;
      }
      if (File.Exists(_configFileName))
      {
        string[] confData = File.ReadAllLines(_configFileName);
        _notLoadTypes.Clear();
        foreach (string type in confData)
        {
          _notLoadTypes.Add(type);
        }
      }
    }

    /// <summary>
    /// ViewShown has two handlers: one starts the automatic update check, the other opens settings
    /// when the modem or protocol is missing.
    /// </summary>
    private void SetUpHandlers(IMainView view)
    {
      view.AddressSearch += OnAddressSearchAddressDeviceClickEvent;
      view.TagSearch += OnSearchTagDeviceClickEvent;
      view.SearchButton += OnSearchDeviceClickEvent;
      view.SearchListDevices += View_SearchListDevices;
      view.OpenFile += OnOpenFileClickEvent;
      view.Print += OnPrintRaportClickEvent;
      view.Read += OnReadConfigurationFromDeviceClickEvent;
      view.Save += OnSaveFileClickEvent;
      view.Settings += OnSettingsClickEvent;
      view.Write += OnWriteConfigToDeviceClickEvent;
      view.Closing += OnFormClosingEvent;
      view.ViewShown += OnViewShownEvent;
      view.ViewShown += DisplayConfigIfNotConfigured;
      view.AboutProgram += OnAboutProgramClickEvent;
      view.AutoUpdateClicked += OnUpdateClickedEvent;
      view.CheckForUpdatesClicked += OnCheckForUpdatesClickedEvent;
      view.PluginList += ViewOnPluginList;
    }

    /// <summary>
    /// On OK, the excluded list becomes the plugins left unselected and is written to disk. The
    /// folder is created first because WriteAllLines does not create directories. This handler does
    /// not reload plugins, so the list is used by later loads.
    /// </summary>
    private void ViewOnPluginList(object o, EventArgs eventArgs)
    {
      IPluginListConfigView configView = _viewFactory.CreatePluginListConfigView();
      var controller = new PluginListConfigViewController(configView, _availablePlugins, _notLoadTypes);
      DialogResult result = configView.ShowDialog(_view);
      if (result == DialogResult.OK)
      {
        string[] itemArray = controller.GetNotSelectedPlugins();
        _notLoadTypes.Clear();
        foreach (string type in itemArray)
        {
          _notLoadTypes.Add(type);
        }
        Directory.CreateDirectory(_configFolderName);
        File.WriteAllLines(_configFileName, itemArray);
      }
    }

    /// <summary>
    /// Forces the settings dialog on first show when no modem plugin name or no protocol is
    /// configured.
    /// </summary>
    private void DisplayConfigIfNotConfigured(object sender, EventArgs e)
    {
      if (string.IsNullOrEmpty(_modemPluginName) || _protocolProvider.IsNullOrEmpty)
      {
        Configure();
      }
    }

    private void OnSearchDeviceClickEvent(object sender, EventArgs e)
    {
      // Identification index 0 means search by address; any other index means search by tag.
      SearchDeviceFinder searcher = (_view.SelectedIdentyficationIndex == 0) ? _searcher.NewSearchByAddress() : _searcher.NewSearchByTag();
      Identify(searcher);
    }

    private void OnAddressSearchAddressDeviceClickEvent(object sender, EventArgs e)
    {
      SearchDeviceFinder searcher = _searcher.NewSearchByAddress();
      Identify(searcher);
    }

    private void OnSearchTagDeviceClickEvent(object sender, EventArgs e)
    {
      SearchDeviceFinder searcher = _searcher.NewSearchByTag();
      Identify(searcher);
    }

    /// <summary>
    /// Stores the search result in _deviceIsIdentified. On failure it returns at once and leaves
    /// plugins and buttons untouched. On success it swaps in the device-specific plugins, reads the
    /// device and refreshes the buttons.
    /// </summary>
    private void Identify(SearchDeviceFinder searcher)
    {
      _deviceIsIdentified = searcher.Search();
      if (!_deviceIsIdentified)
      {
        return;
      }
      LoadSpecificPlugins();
      
      Read();
      UpdateComponents(); 
    }

    private void View_SearchListDevices(object sender, EventArgs e)
    {
      ShowListDevices();
    }

    /// <summary>
    /// If no identity plugin is loaded, or the file verifies against the current device, the file
    /// is applied directly. Otherwise the user chooses: Yes builds a device from the file and
    /// switches plugins before applying it. No applies it to the current plugins. Cancel, the
    /// default button, does nothing.
    /// </summary>
    private void OnOpenFileClickEvent(object sender, EventArgs e)
    {
      using (var openDialog = new OpenFileDialog())
      {
        openDialog.Filter = Resources.Configuration + @" (*.xml)|*.xml";
        var openDialogPresenter = new ReportPresenter(openDialog, _pluginLoader.DevicePlugins);

        if (openDialog.ShowDialog() != DialogResult.OK)
        {
          return;
        }
        // fileDialogAction uses this filename, so it must be set before any call to it below.
        openDialogPresenter.filename = openDialog.FileName;
        ProxyViewKeeper keeper = openDialogPresenter.GetProxyViewKeeper(openDialog.FileName);
        // A null keeper means the file gave no usable data, so nothing is applied.
        if (keeper == null)
        {
          return;
        }
        if (_pluginLoader.DeviceIdentityPlugin == null || _pluginLoader.DeviceIdentityPlugin.Verify(keeper))
        {
          openDialogPresenter.fileDialogAction();
          return;
        }

        DialogResult dialogResult =
          MessageBox.Show(Resources.ReadNewConfigurationFromConfigFile,
                          Resources.Configuration,
                          MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
        if (dialogResult == DialogResult.Yes)
        {
          IDevice device = _pluginLoader.DeviceIdentityPlugin.CreateDevice(keeper);
          _deviceManager.SetDevice(device);
          LoadSpecificPlugins();
          // A device built from a file does not count as identified, so Read and Write stay
          // disabled until a search succeeds.
          _deviceIsIdentified = false;
          openDialogPresenter.fileDialogAction();
          UpdateComponents();

        }
        else if (dialogResult == DialogResult.No)
        {
          openDialogPresenter.fileDialogAction();
        }
      }
    }

    private void OnSaveFileClickEvent(object sender, EventArgs e)
    {
      var saveDialog = new SaveFileDialog()
                         {
                           Filter = Resources.Configuration 
                           + @" (*.xml)|*.xml",
                           AddExtension = true
                         };
      // The ReportPresenter is bound to the dialog and the device plugins, and fileDialogAction
      // then handles the chosen file.
      var saveDialogPresenter = new ReportPresenter(saveDialog, _pluginLoader.DevicePlugins);
      if (saveDialog.ShowDialog() == DialogResult.OK)
      {
        saveDialogPresenter.filename = saveDialog.FileName;
        saveDialogPresenter.fileDialogAction();
        saveDialog.Dispose();
      }
    }

    private void OnPrintRaportClickEvent(object sender, EventArgs e)
    {
      IReportView reportView = _viewFactory.CreateReportView();
      // The presenter is created only for its effect on reportView; no reference is kept.
      new ReportViewPresenter(_pluginLoader.DevicePlugins, reportView);
      reportView.ShowDialog();
    }

    private void OnReadConfigurationFromDeviceClickEvent(object sender, EventArgs e)
    {
      Read();
    }

    private void OnWriteConfigToDeviceClickEvent(object sender, EventArgs e)
    {
      Write();
    }

    private void OnSettingsClickEvent(object sender, EventArgs e)
    {
      Configure();
    }

    /// <summary>
    /// Returns the file version of the file at path, or the empty string if reading the version
    /// throws.
    /// </summary>
    public static string GetFileVersion(string path)
    {
      var myVersion = string.Empty;
      try
      {
        myVersion = FileVersionInfo.GetVersionInfo(new FileInfo(path).FullName).FileVersion;
      }
      catch (Exception)
      {
      }
      return myVersion;
    }

    public List<string> GetFileVersions(string path)
    {
      List<string> files = new List<string>();
      var pluginFolder = new DirectoryInfo(path);

      foreach (FileInfo plugin in pluginFolder.GetFiles())
      {
        try
        {
          string version = GetFileVersion(plugin.FullName);
          files.Add(plugin.Name + " " + version);
        }
        catch (Exception)
        {
        }
      }

      return files;
    }

    private void OnAboutProgramClickEvent(object sender, EventArgs e)
    {
      IAboutView aboutView = _viewFactory.CreateAboutView();
      // The About view shows the main application version, then each plugins-folder file with its
      // version.
      aboutView.MainAppVersion = Version;
      foreach (string file in GetFileVersions(_pluginsPath))
      {
        aboutView.AddItemToPluginsList(file);
      }

      aboutView.Show();
    }

    /// <summary>
    /// Toggles auto-update and saves it at once. The new value only matters at the next ViewShown,
    /// when the automatic check decides whether to run.
    /// </summary>
    private void OnUpdateClickedEvent(object sender, EventArgs e)
    {
      if (_autoUpdate)
      {
        _autoUpdate = false;
        _view.AutoUpdateEnabled = false;
      }
      else
      {
        _autoUpdate = true;
        _view.AutoUpdateEnabled = true;
      }
  
      using (var conf = new Config())
      {
        conf.SetAutoActualization(_autoUpdate);
        conf.Save();
      }
    }

    /// <summary>
    /// The on-demand flag makes RunUpdates also report when there is nothing to install.
    /// </summary>
    private void OnCheckForUpdatesClickedEvent(object sender, EventArgs e)
    {
      _checkUpdatesOnDemand = true;
      Updater.ThreadFactory.GetThread(RunUpdates).Start();
    }

    /// <summary>
    /// Its signature matches DoShowMessage, so the worker thread can pass that method to
    /// Control.Invoke and show the box on the UI thread.
    /// </summary>
    private delegate DialogResult MessageBoxInvoker(IWin32Window owner,
                                                    string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

    /// <summary>
    /// The box is owned by _view whatever owner is passed. Returning No while exiting makes
    /// RunUpdates treat the update prompt as declined.
    /// </summary>
    private DialogResult DoShowMessage(IWin32Window owner,
                                       string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
      if (_applicationExiting)
      {
        return DialogResult.No;
      }
      return MessageBox.Show(_view, message, caption, buttons, icon, MessageBoxDefaultButton.Button1);
      
    }

    /// <summary>
    /// Starts Updater.exe from the startup directory. It passes the executable to relaunch and the
    /// directory to update, each in quotes so paths with spaces stay single arguments. The close
    /// event is signalled once the process has been started.
    /// </summary>
    private void UpdaterThread()
    {
      var process = new Process();
      process.StartInfo.FileName = Application.StartupPath + Path.DirectorySeparatorChar + "Updater.exe";
      process.StartInfo.WorkingDirectory = Application.StartupPath;
      process.StartInfo.Arguments = string.Format("ExecuteAfterUpdate={0} DirToUpdate={1}",
                                                  "\"" + Application.ExecutablePath + "\"",
                                                  "\"" + Path.GetFullPath(Application.StartupPath) + "\"");
      process.Start();
      _closeEvent.Set();
    }

    /// <summary>
    /// Reads the "updater" section from Updater.exe's own config file, falling back to a default
    /// UpdaterConfig. It then asks FileUpdater whether the startup directory has files to update.
    /// </summary>
    private bool CheckUpdates()
    {
      if (_applicationExiting)
      {
        return false;
      }
      
      string dir = Path.GetFullPath(Application.StartupPath);
      System.Configuration.Configuration serviceConfig = ConfigurationManager.OpenExeConfiguration(dir + Path.DirectorySeparatorChar + "Updater.exe");
      UpdaterConfig config;
      if (serviceConfig.GetSection("updater") != null)
      {
        config = ((UpdaterConfig) serviceConfig.GetSection("updater"));
      }
      else
      {
        config = new UpdaterConfig();
      }
      var updater = new FileUpdater(config.RepositoryUrl, config.UpdateFileInfoUrl);
      return updater.IsAnyFilesToUpdate(Path.GetFullPath(Application.StartupPath));
    }

    /// <summary>
    /// Runs on a worker thread. If updates exist and the user answers Yes, it starts the updater
    /// and ends the process with code 0. With no updates, only an on-demand check shows a message
    /// and resets its flag, so automatic checks stay silent. Any exception is reported as no
    /// network access, with the exception message appended.
    /// </summary>
    private void RunUpdates()
    {
      try
      {
        if (CheckUpdates())
        {
          // Checked again because the application may have started exiting while CheckUpdates was
          // running.
          if (_applicationExiting)
          {
            return;
          }
          _view.AvailableUpdatesVisible = true;
          if ((DialogResult) ((Form) _view).Invoke(new MessageBoxInvoker(DoShowMessage), _view,
                           Resources.NewUpdatesAreAvailableDownload,
                           Resources.Update,
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question) == DialogResult.Yes)
          {
            UpdaterThread();
            _closeEvent.WaitOne();
            Environment.Exit(0);
          }
        }
        else if (_checkUpdatesOnDemand)
        {
          ((Form) _view).Invoke(new MessageBoxInvoker(DoShowMessage), _view,
                       Resources.NoUpdatesToInstall,
                       Resources.Update,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
          _checkUpdatesOnDemand = false;
        }
      }
      catch (Exception ex)
      {
        ((Form) _view).Invoke(new MessageBoxInvoker(DoShowMessage), _view,
                     string.Format("{0} \n {1}",Resources.NoNetworkAccess, ex.Message),
                     Resources.Update,
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
      }
    }

    private void Updater_UpdatesChecked(object sender, EventArgs e)
    {
      _view.CheckUpdateEnabled = true;
    }

    /// <summary>
    /// Starts the automatic check only when auto-update is enabled.
    /// </summary>
    private void OnViewShownEvent(object sender, EventArgs e)
    {
      if (_autoUpdate)
        Updater.ThreadFactory.GetThread(RunUpdates).Start();
    }

    /// <summary>
    /// Closing is cancelled only when a device is identified, plugin data has changed and the user
    /// answers No. Otherwise both plugin lists are unloaded. When no device is identified, changed
    /// data is never asked about.
    /// </summary>
    private void OnFormClosingEvent(object sender, CancelEventArgs e)
    {
      if (_deviceIsIdentified && _pluginLoader.IsAnyPluginsDataChanged()
          && DialogResult.No == MessageGenerator.DisplayMessage(Resources.ParametersHaveBeenModified + "\r\n" + Resources.DoYouWantToCloseApplication,
                                    Resources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
      {
        e.Cancel = true;
      }
      else
      {
        _applicationExiting = true;
        _pluginLoader.UnloadDevicePlugins(_pluginLoader.DevicePlugins);
        _pluginLoader.UnloadDevicePlugins(_pluginLoader.DeviceCorePlugins);
      }
    }

    /// <summary>
    /// Only files matching *Plugin.dll are scanned. An IOException is shown and leaves the previous
    /// list unchanged; other exceptions pass to the caller.
    /// </summary>
    private void TryLoadAvailablePlugins()
    {
      try
      {
        Type[] createdPlugins = Plugin.Load(_pluginsPath, "*Plugin.dll");
        _availablePlugins.Clear();
        foreach (Type plugin in createdPlugins)
        {
          _availablePlugins.Add(plugin);
        }
      }
      catch (IOException ex)
      {
        MessageGenerator.DisplayErrorMessage(ex);
      }
    }

    /// <summary>
    /// Cancel leaves everything unchanged. A modem plugin replaces the current one only when the
    /// dialog supplied one. A non-empty protocol unloads all device plugins, loads the generic ones
    /// with their config and clears identification. The Config instance stays alive until the
    /// dialog's results are applied.
    /// </summary>
    private void Configure()
    {
      using (var conf = new Config())
      {
        IModemConfigView configView = _viewFactory.CreateModemConfigView();
        var modemPresenter = new ModemConfigPresenter(configView, _availablePlugins, _protocolProvider,
                                                      _pluginLoader.ModemPlugin, conf);

        if (configView.ShowDialog() != DialogResult.OK)
        {
          return;
        }
        if (modemPresenter.ModemPlugin != null)
        {
          _pluginLoader.ModemPlugin = modemPresenter.ModemPlugin;
        }
        if (modemPresenter.Protocol != string.Empty)
        {
          _pluginLoader.UnloadDevicePlugins(_pluginLoader.DevicePlugins);
          _pluginLoader.UnloadDevicePlugins(_pluginLoader.DeviceCorePlugins);
          _pluginLoader.LoadGenericPlugins();
          _pluginLoader.LoadPluginsConfig(_pluginLoader.DevicePlugins);
          _deviceIsIdentified = false;
        }
        UpdateComponents();
      }
    }

    /// <summary>
    /// Requires a device already set in DeviceManager. It shows the device name and status, then
    /// unloads the old device-specific plugins before loading the new ones.
    /// </summary>
    private void LoadSpecificPlugins()
    {
      var device = _deviceManager.GetDevice<IDevice>();
      _view.SetDeviceName(device.ToString());
      ViewDeviceStatus();

      _pluginLoader.UnloadSpecificDevicePlugins();
      _pluginLoader.LoadSpecificDevicePlugins();
    }

    /// <summary>
    /// Identification commands come from the identity plugin for all available plugin types;
    /// without that plugin the list is empty. The search runs before the dialog opens. On OK, the
    /// chosen device is not marked identified, as with files, and the end-read event lets plugins
    /// refresh from it.
    /// </summary>
    private void ShowListDevices()
    {
      var allAvailableIdentificationCommands = new List<ICommand>();
      if (_pluginLoader.DeviceIdentityPlugin != null)
      {
        var types = _availablePlugins.ToArray();
        allAvailableIdentificationCommands.AddRange(_pluginLoader.DeviceIdentityPlugin.GetIdentificationCommands(types));
      }
      ISearchView view = _viewFactory.CreateSearchDialogView();
      var searchPresenter = new SearchPresenter(view, allAvailableIdentificationCommands);
      searchPresenter.Search();
      if (DialogResult.OK != view.ShowDialog(null))
      {
        return;
      }
      IDevice device = searchPresenter.SelectedDevice;
      _deviceManager.SetDevice(device);
      LoadSpecificPlugins();
      _deviceIsIdentified = false;
      UpdateComponents();
      _pluginHost.InvokeOnEndReadEvent();
    }
    
    /// <summary>
    /// Requires DeviceIdentityPlugin to be loaded, since both status strings come from it.
    /// </summary>
    private void ViewDeviceStatus()
    {
      _view.SetDeviceStatus(_pluginLoader.DeviceIdentityPlugin.GetShortDeviceStatus());
      _view.SetDeviceLongStatus(_pluginLoader.DeviceIdentityPlugin.GetLongDeviceStatus());
    }

    private void Read()
    {
      _pluginHost.InvokeOnStartReadEvent();
      // GroupTheSame merges identical commands before they are sent. The end-read event is raised
      // by the callback handed to DoCommands.
      ICommand[] readCommands = GetReadCommands().GroupTheSame().ToArray();
      _pluginHost.DoCommands(readCommands, () => _pluginHost.InvokeOnEndReadEvent());
    }

    /// <summary>
    /// Answering No returns before the start-write event, so plugins see no write cycle. Unlike
    /// reads, write commands are not grouped.
    /// </summary>
    private void Write()
    {
      if (MessageGenerator.DisplayMessage(Resources.ModifyConfigurationOfTheDevice,
                                          Resources.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
      {
        return;
      }
      _pluginHost.InvokeOnStartWriteEvent();
      var writeCommands = GetWriteCommands();
      _pluginHost.DoCommands(writeCommands, () => _pluginHost.InvokeOnEndWriteEvent());
    }

    /// <summary>
    /// Device plugin read commands come first. They are followed by core plugin commands wrapped in
    /// CommandTransactionAdapter. The sequence is lazy and is evaluated when Read calls ToArray.
    /// </summary>
    private IEnumerable<ICommand> GetReadCommands()
    {
      IEnumerable<CommandTransactionAdapter> readCommands =
        _pluginLoader.DeviceCorePlugins.SelectMany(p => p.GetReadCommands().Select(c => new CommandTransactionAdapter(c)));
      IEnumerable<ICommand> commands = _pluginLoader.DevicePlugins.SelectMany(plugin => plugin.GetReadCommands());

      return commands.Concat(readCommands);
    }

    private List<ICommand> GetWriteCommands()
    {
      return _pluginLoader.DevicePlugins.SelectMany(plugin => plugin.GetWriteCommands()).ToList();
    }

    /// <summary>
    /// The modem plugin loads only when a name is stored, and the generic plugins only when a
    /// protocol is set. Plugin config loading always runs, even on an empty DevicePlugins.
    /// </summary>
    private void LoadPlugins()
    {
      if (!string.IsNullOrEmpty(_modemPluginName))
      {
        _pluginLoader.LoadModemPlugin(_modemPluginName);
      }
      if (!_protocolProvider.IsNullOrEmpty)
      {
        _pluginLoader.LoadGenericPlugins();
      }
      _pluginLoader.LoadPluginsConfig(_pluginLoader.DevicePlugins);
    }

    /// <summary>
    /// Example: with identity and modem plugins loaded but no device identified, Search is enabled,
    /// Save follows data validity, and Read and Write stay disabled.
    /// </summary>
    private void UpdateComponents()
    {
      _view.SearchEnabled = _pluginLoader.DeviceIdentityPlugin != null && _pluginLoader.ModemPlugin != null;
      _view.WriteEnabled = _deviceIsIdentified && _pluginLoader.AreAllPluginsDataValid() && _pluginLoader.ModemPlugin != null;
      _view.SaveEnabled = _pluginLoader.AreAllPluginsDataValid();
      _view.ReadEnabled = _deviceIsIdentified && _pluginLoader.ModemPlugin != null;
    }

    public void CloseComPort()
    {
      // Closes the modem held by the plugin host. It is public so the presenter's owner can
      // release the port.
      _pluginHost.Modem.Close();
    }
  }
}
