namespace CommandTransactionLib
{
        /// <summary>
        /// ICommandStatus is a base for all command statuses;
        /// cannot instantiate it as is
        /// </summary>
        public interface ICommandStatus
        {
                /// <summary>
                /// Result of the command status as a human-readable text to be displayed
                /// </summary>
                string ToString();
                /// <summary>
                /// Callers decide failure by these flags; ToString carries only the display text.
                /// </summary>
                bool IsError { get; }
                bool IsWarning { get; }
        }
}
