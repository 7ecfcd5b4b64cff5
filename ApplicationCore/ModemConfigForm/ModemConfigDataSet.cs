using System;
using System.Collections.Generic;
using System.Linq;
using PluginManager;

namespace ApplicationCore.ModemConfigForm
{
    /// <summary>
    /// The rows the modem settings dialog lists: one per modem plugin type and one per protocol.
    /// </summary>
    public class ModemConfigDataSet
    {
        public ModemConfigDataSet(Type[] modemPlugins, string[] protocols)
        {
            Modems = (modemPlugins ?? new Type[0])
                .Select(t => new ModemInfo(t.Title(), t.Version(), t.Description(), t.FullName))
                .ToList();
            Protocols = (protocols ?? new string[0]).Select(p => new ProtocolInfo(p)).ToList();
        }

        public List<ModemInfo> Modems { get; }

        public List<ProtocolInfo> Protocols { get; }
    }
}
