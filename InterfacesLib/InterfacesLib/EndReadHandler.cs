/*
 * Callback signature for end-of-read notifications such as IPluginHost.OnEndRead, passing only the
 * sender.
 */
namespace InterfacesLib
{
    public delegate void EndReadHandler(object sender);
}
