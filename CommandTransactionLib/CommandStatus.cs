/*
 * Holds a display message plus error and warning flags for a command result; the static helpers
 * build the usual combinations, and ToString returns the message so a status can be shown
 * directly. The private fields are set only in the constructor, so this class never changes an
 * instance after it is built.
 */
using CommandTransactionLib.Properties;

namespace CommandTransactionLib
{
        /// <summary>
        /// Concrete status type.
        /// </summary>
        public class CommandStatus : ICommandStatus
        {
                private string   message   = Resources.Error;
                private bool     isError   = false;
                private bool     isWarning = false;

                /// <summary>
                /// Class constructor
                /// </summary>
                /// <param name="message">Message displayed in the error column</param>
                /// <param name="isError">True if a command ended with an error</param>
                public CommandStatus(string message, bool isError, bool isWarning)
                {
                        this.message   = message;
                        this.isError   = isError;
                        this.isWarning = isWarning;
                }

                /// <summary>
                /// Error status: IsError is true and IsWarning is false.
                /// </summary>
                public static ICommandStatus Error(string message)
                { return new CommandStatus(message, true, false); }

                /// <summary>
                /// A warning leaves IsError false, so when SetCommandStatus sets one,
                /// CommandTransaction.Execute still calls ProcessRxFrame.
                /// </summary>
                public static ICommandStatus Warning(string message)
                { return new CommandStatus(message, false, true); }

                public static ICommandStatus Ok()
                { return new CommandStatus(Resources.NoError, false, false); }

                /// <summary>
                /// Neither flag is set, so a command that has not run reads as neither an error nor
                /// a warning; CommandTransaction starts with this status.
                /// </summary>
                public static ICommandStatus Unknown()
                { return new CommandStatus("Unknown", false, false); }

                public bool IsError
                {
                        get { return isError; }
                }

                public bool IsWarning
                {
                        get { return isWarning; }
                }

                /// <summary>
                /// Returns the message exactly as it was passed in, including null.
                /// </summary>
                public override string ToString()
                {
                        return message;
                }
        }
}
