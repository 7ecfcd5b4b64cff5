/*
 * Drives the modem configuration dialog. From the available plugin types it derives the modem
 * plugin types and the protocols declared by "Generic" types, shows both in the view, and reacts
 * to the view's modem, config and accept events. Selecting a modem creates an instance of that
 * type, loads its saved properties and shows its configuration control. Accepting writes the
 * chosen modem and protocol to the config and saves it. The constructor must fill both lists
 * before DisplayAvailableModems, which reads _modemPlugins and the provider's Protocols.
 */
using PluginManager;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ApplicationCore.ModemConfigForm
{
    public class ModemConfigPresenter
    {
        #region Fields and Constructors

        private readonly IModemConfigView _modemConfigView;
        private readonly Configuration.Config _config;
        private readonly IList<Type> _availablePlugins;
        private readonly ProtocolProvider _protocolProvider;

        /// <summary>
        /// This is filled once in the constructor and is later used both to build the view's data
        /// and to match the selected name in OnModem.
        /// </summary>
        private Type[] _modemPlugins;

        public ModemConfigPresenter(IModemConfigView view,
            IList<Type> availablePlugins,
            ProtocolProvider protocolProvider,
            InterfacesLib.IModemPlugin modemPlugin,
            Configuration.Config config)
        {
            _modemConfigView = view;
            _availablePlugins = availablePlugins;
            _protocolProvider = protocolProvider;
            ModemPlugin = modemPlugin;
            _config = config;

            _modemConfigView.OnModem += ModemConfigView_OnModem;
            _modemConfigView.OnAccept += ModemConfigView_OnAccept;
            _modemConfigView.OnConfig += ModemConfigView_OnConfig;

            FillModemPluginsList();
            FillProtocolList();
            DisplayAvailableModems();

            if(modemPlugin != null)
            {
                _modemConfigView.SelectModemPlugin(modemPlugin);
            }

            // Protocol reads the provider's current name. Null means none has been set yet, so
            // nothing is preselected.
            if(Protocol != null)
            {
                _modemConfigView.SelectProtocol(Protocol);
            }
        }

        ~ModemConfigPresenter()
        {
            _modemConfigView.OnModem -= ModemConfigView_OnModem;
            _modemConfigView.OnAccept -= ModemConfigView_OnAccept;
            _modemConfigView.OnConfig -= ModemConfigView_OnConfig;
        }

        #endregion Fields and Constructors

        #region Methods 

        public void DisplayAvailableModems()
        {
            var dataSet = new ModemConfigDataSet(_modemPlugins, _protocolProvider.Protocols);
            _modemConfigView.SetData(dataSet);
        }
        #endregion Methods 

        #region Event Handlers

        private void ModemConfigView_OnConfig(object sender, EventArgs e)
        {
            if(ModemPlugin != null)
            {
                _modemConfigView.SetStatus(ModemPlugin.Status);
            }
        }

        /// <summary>
        /// Does nothing unless both a modem and a protocol are selected. The protocol is set on the
        /// provider first, so Protocol already returns the new name when it is written to the
        /// config. The modem stored is the instance created by the last OnModem.
        /// </summary>
        private void ModemConfigView_OnAccept(object sender, BoolEventArgs e)
        {
            if(null != _modemConfigView.GetSelectedModemPlugin() && null != _modemConfigView.GetSelectedProtocol())
            {
                _protocolProvider.SetProtocol(_modemConfigView.GetSelectedProtocol());

                _config.SetModem(ModemPlugin.ToString());
                _config.SetProtocol(Protocol);

                // A true value also saves the plugin's own properties. With false, only the modem
                // and protocol names are written before the config is saved.
                if(e.Value)  // save
                {
                    _config.SavePluginProperties(ModemPlugin);
                }

                _config.Save();
            }
        }

        private void ModemConfigView_OnModem(object sender, EventArgs e)
        {
            string selectedModem = _modemConfigView.GetSelectedModemPlugin();

            // A new instance is created only when no plugin exists yet or the selection differs
            // from the current plugin's ToString(). The selection is matched against types by
            // FullName.
            if(ModemPlugin == null || ModemPlugin.ToString() != selectedModem)
            {
                var availablePlugins = new List<Type>(_modemPlugins);

                if(availablePlugins.Exists(a => a.FullName == selectedModem))
                {
                    // FirstOrDefault cannot return null here, because Exists has just matched the
                    // same name.
                    var tempPlugin = _modemPlugins.FirstOrDefault(p => p.FullName == selectedModem).CreateInstance<InterfacesLib.IModemPlugin>();
                    try
                    {
                        // Any failure to load saved properties is swallowed, and the plugin is
                        // kept in the state CreateInstance left it.
                        _config.LoadPluginProperties(tempPlugin);
                    }
                    catch(Exception)
                    {
                    }

                    ModemPlugin = tempPlugin;
                    _modemConfigView.BtnOkEnabled = true;
                }
                else
                {
                    // A name that matches no modem type disables OK and leaves the current plugin
                    // and config control untouched.
                    _modemConfigView.BtnOkEnabled = false;
                    return;
                }

            }

            // The previous plugin's control is removed before the current one is added. A plugin
            // without a Gui leaves the area empty.
            _modemConfigView.ClearConfigGui();
            _modemConfigView.BtnOkEnabled = true;

            if(ModemPlugin.Gui != null)
            {
                _modemConfigView.SetConfigGui((System.Windows.Forms.Control)ModemPlugin.Gui, ModemPlugin.Status);
            }
        }
        #endregion Event Handlers

        #region ComboBoxes Handling

        private void FillModemPluginsList()
        {
            // Implements<IModemPlugin> is passed as a method group to filter the types.
            _modemPlugins = _availablePlugins.Where(PluginManager.Plugin.Implements<InterfacesLib.IModemPlugin>).ToArray();
        }

        private void FillProtocolList()
        {
            var protocols = new List<object>();
            // Only "Generic" types contribute. Each type's "Protocol" attribute values are cast to
            // object[] and flattened. For example, one type declaring HART and another declaring
            // HART and MODBUS give HART, HART, MODBUS before Distinct.
            foreach(var pair in _availablePlugins.Where(t => t.HasAttribute("Generic", true)).Select(p => (object[])p.GetAttributeValues("Protocol")).ToArray())
            {
                protocols.AddRange(pair.ToArray());
            }

            // Distinct compares the raw values before ToString, so the example above reaches the
            // provider as HART and MODBUS.
            var protocolsStrings = protocols.Distinct().Select(p => p.ToString()).ToArray();
            _protocolProvider.SetAvailableProtocols(protocolsStrings);

        }

        public InterfacesLib.IModemPlugin ModemPlugin { get; private set; }
        public string Protocol
        {
            get { return _protocolProvider.ToString(); }
        }

        #endregion ComboBoxes Handling
    }
}
