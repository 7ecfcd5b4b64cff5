namespace InterfacesLib
{
    /// <summary>
    /// Publiczny interfejs wyznaczający komponenty wpierające wzorzec odwiedzających
    /// </summary>
    public interface IAcceptable
    {
        /// <summary>
        /// Lets a PluginVisitor operate on this component through double dispatch.
        /// </summary>
        void Accept(PluginVisitor visitor);
    }

}
