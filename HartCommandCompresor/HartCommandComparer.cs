/*
 * Decides when two command transactions count as the same request. Only pairs of
 * HartCommandTransaction are compared. If a command type carries CommandComparerAttribute, the
 * comparer it names decides; otherwise the command number and the data bytes must both match.
 * GetHashCode follows the same split.
 */
namespace HartCommandCompresor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CommandTransactionLib;

    using HartUniversalCommandsLib;

    public class HartCommandComparer : IEqualityComparer<ICommand>
    {
        #region IEqualityComparer members
        #region Public methods
        public bool Equals(ICommand x, ICommand y)
        {
            var xc = x as HartCommandTransaction;
            if (xc != null)
            {
                var yc = y as HartCommandTransaction;
                if (yc != null)
                {
                    var xHartCommand = xc.Command;
                    var yHartCommand = yc.Command;
                    // The first command's attribute takes priority; the second command's attribute
                    // is used only when the first has none.
                    var comparer = GetCustomComparer(xHartCommand) ?? GetCustomComparer(yHartCommand);
                    if (comparer != null)
                        return comparer.Equals(xHartCommand, yHartCommand);
                    return xHartCommand.CmdNo == yHartCommand.CmdNo &&
                           xHartCommand.GetData().SequenceEqual(yHartCommand.GetData());
                }
            }
            // A command that is not a HartCommandTransaction, on either side, equals nothing, not
            // even itself.
            return false;
        }

        private IEqualityComparer<HartCommand> GetCustomComparer(HartCommand command)
        {
            // Only attributes declared directly on the runtime type are read, and a new comparer
            // instance is created on every call.
            var attribute =
                (CommandComparerAttribute)(command.GetType().GetCustomAttributes(typeof(CommandComparerAttribute), false).FirstOrDefault());
            if (attribute != null)
                return (IEqualityComparer<HartCommand>)Activator.CreateInstance(attribute.ComparerType);
            return null;
        }

        public int GetHashCode(ICommand cmd)
        {
            var xc = cmd as HartCommandTransaction;
            if (xc == null)
                return cmd.GetHashCode();
            var hartCommand = xc.Command;
            var comparer = GetCustomComparer(hartCommand);
            if (comparer != null)
                return comparer.GetHashCode(hartCommand);
            // For example, data bytes 1 and 2 sum to 3, so the hash is CmdNo's hash XOR 3.
            return hartCommand.CmdNo.GetHashCode() ^ hartCommand.GetData().Sum(b => (int)b);
        }
        #endregion
        #endregion
    }
}
