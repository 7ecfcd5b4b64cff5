/*
 * Callback signature for start-of-read notifications such as IPluginHost.OnStartRead, passing only
 * the sender.
 */
namespace InterfacesLib
{
    public delegate void StartReadHandler(object sender);
}
