/*
 * Callback signature for start-of-write notifications such as IPluginHost.OnStartWrite, passing
 * only the sender.
 */
namespace InterfacesLib
{
    public delegate void StartWriteHandler(object sender);
}
