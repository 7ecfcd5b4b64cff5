/*
 * Ties the shared table presenter to the device's linearisation table. The overrides give the base
 * class the device's LinTable points, info and status, and build a Command149 for each entry
 * write. Project save and load go through an InTableSerializeProxyDevice that holds the view's
 * points.
 */
using CommonsLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using SerializeHelper;

namespace InTablePlugin
{
    /// <summary>
    /// The table presenter on the input (linearisation) table: command 149, LinTable.
    /// </summary>
    class Presenter : TablePluginGui.Presenter
    {
        public Presenter(TablePluginGui.IPluginView view)
            : base(view)
        {
        }

        protected override Point[] GetTable(ILi24HartDevice tableDevice)
        {
            return tableDevice.LinTable;
        }

        protected override UserTableInfo GetTableInfo(ILi24HartDevice tableDevice)
        {
            return tableDevice.LinTableInfo;
        }

        protected override UserTableStatusFlags GetTableStatus(ILi24HartDevice tableDevice)
        {
            return tableDevice.LinTableStatus;
        }

        protected override HartCommand CreateCommand(byte subCommand, byte entry, float x, float y)
        {
            return new Command149(Device, subCommand, entry, x, y);
        }

        public System.Collections.Generic.ICollection<CommandTransactionLib.ICommand> GetWriteTableCommands()
        {
            // Gives callers outside this class the base presenter's commands for writing the
            // table.
            return GetCommandsForWriteTable();
        }

        /// <summary>The project keeps the table as the view shows it, edited or not.</summary>
        public SerializeProxyDevice GetProxyDevice()
        {
            return new InTableSerializeProxyDevice { linTable = ViewPoints };
        }

        public void SetProxyDevice(SerializeProxyDevice proxy)
        {
            // The proxy must implement ILi24HartDevice, or this cast throws before the view is
            // touched.
            UpdateView((ILi24HartDevice)proxy);
        }
    }
}
