/*
 * Callback signature for end-of-write notifications such as IPluginHost.OnEndWrite, passing only
 * the sender.
 */
namespace InterfacesLib
{
    public delegate void EndWriteHandler(object sender);
}
