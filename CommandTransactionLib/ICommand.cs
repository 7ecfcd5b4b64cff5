namespace CommandTransactionLib
{
        /// <summary>
        /// Implementations run through Execute, then expose the outcome via Status.
        /// </summary>
        public interface ICommand
        {
                /// <summary>
                /// Executes a command sequence
                /// </summary>
                void Execute();

                /// <summary>
                /// Returns a result of command execution
                /// </summary>
                ICommandStatus Status { get; }

                /// <summary>
                /// Gives a human-readable description of a command
                /// </summary>
                string Description { get; }
        }
}
