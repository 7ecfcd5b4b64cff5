/*
 * A plugin API with read-only ContinousReading and editable PV, SV, TV and FV names, plus a
 * visitor for it.
 */
using InterfacesLib;

namespace HartProcessVariablePlugin
{
    public interface IHartProcessVariablePluginAPI
    {
        bool ContinousReading { get; }
        string PVName { get; set; }
        string SVName { get; set; }
        string TVName { get; set; }
        string FVName { get; set; }
    }

    public interface IHartProcessVariablePluginVisitor : PluginVisitor
    {
        void Visit(IHartProcessVariablePluginAPI p);
    }
}
