/*
 * A plugin with a settable DecimalPoint, plus a visitor that can visit it.
 */
using InterfacesLib;

namespace HartProcessVariablePlugin
{
    public interface IConfigurableDecimalPointPlugin
    {
        int DecimalPoint { get; set; }
    }

    public interface IConfigurableDecimalPointPluginVisitor : PluginVisitor
    {
        void Visit(IConfigurableDecimalPointPlugin p);
    }
}
