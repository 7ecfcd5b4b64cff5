/*
 * Collapses commands into groups of equal commands, each wrapped so that one execution serves the
 * whole group.
 */
namespace HartCommandCompresor
{
    using System.Collections.Generic;
    using System.Linq;

    using CommandTransactionLib;

    public static class CommandTransactionsExtensions
    {
        public static IEnumerable<ICommand> GroupTheSame(
            this IEnumerable<ICommand> cmds, IEqualityComparer<ICommand> comparer = null)
        {
            // Each command is its own key, and a null comparer falls back to HartCommandComparer.
            return cmds.GroupBy(
                t => t,
                (_, transactions) => new GroupedHartCommandsTransaction(transactions),
                comparer ?? new HartCommandComparer());
        }
    }
}
