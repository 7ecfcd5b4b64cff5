/*
 * Binds the shared table presenter to the output table: the base class calls the three getters to
 * pick OutTable, OutTableInfo and OutTableStatus from a device, and builds each read or write
 * request through CreateCommand as command 148.
 */
using CommonsLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using SerializeHelper;

namespace OutTablePlugin
{
    /// <summary>
    /// The table presenter on the output table: command 148, OutTable.
    /// </summary>
    class Presenter : TablePluginGui.Presenter
    {
        public Presenter(TablePluginGui.IPluginView view)
            : base(view)
        {
        }

        protected override Point[] GetTable(ILi24HartDevice tableDevice)
        {
            return tableDevice.OutTable;
        }

        protected override UserTableInfo GetTableInfo(ILi24HartDevice tableDevice)
        {
            return tableDevice.OutTableInfo;
        }

        protected override UserTableStatusFlags GetTableStatus(ILi24HartDevice tableDevice)
        {
            return tableDevice.OutTableStatus;
        }

        protected override HartCommand CreateCommand(byte subCommand, byte entry, float x, float y)
        {
            // Each table request is command 148 on the presenter's current Device, with the
            // arguments passed through unchanged.
            return new Command148(Device, subCommand, entry, x, y);
        }

        /// <summary>The project keeps the table as the view shows it, edited or not.</summary>
        public SerializeProxyDevice GetDeviceProxy()
        {
            return new OutTableDeviceSerializeProxy { outTable = ViewPoints };
        }

        public void SetDeviceProxy(SerializeProxyDevice proxy)
        {
            // The proxy must also implement ILi24HartDevice, or the cast throws.
            UpdateView((ILi24HartDevice)proxy);
        }
    }
}
