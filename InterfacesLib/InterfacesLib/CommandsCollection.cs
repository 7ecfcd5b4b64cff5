using CommandTransactionLib;
using System.Collections.Generic;

namespace InterfacesLib
{
    /// <summary>
    /// Klasa zawiera standardowe kolekcje komend.
    /// </summary>
    public static class CommandsCollection
    {
        /// <summary>
        /// A zero-length array, so the shared instance is read-only and Add throws
        /// NotSupportedException.
        /// </summary>
        public static ICollection<ICommand> Empty = new ICommand[0]; 
    }
}
