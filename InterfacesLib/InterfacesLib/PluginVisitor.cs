namespace InterfacesLib
{
    /// <summary>
    /// Base of the visitor interfaces through which plug-ins reach each other (IAcceptable.Accept).
    /// </summary>
    public interface PluginVisitor
    {
    }
}
