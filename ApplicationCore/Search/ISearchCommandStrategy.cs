/*
 * Yields a sequence of commands, and implementations decide which ones.
 */
namespace ApplicationCore.Search
{
    using System.Collections.Generic;

    using CommandTransactionLib;

    public interface ISearchCommandStrategy
    {
        IEnumerable<ICommand> GetCommands();
    }
}
