namespace CommandTransactionLib
{
        /// <summary>
        /// Strategy pattern: Modems implements this interface, which
        /// allows to access concrete modem by the link target.
        /// </summary>
        public interface IModem
        {
                /// <summary>
                /// Executes modem command:<br/>
                /// <paramref name="txBuffer"></paramref>, <paramref name="rxBuffer"></paramref>
                /// are required for command execution.
                /// If operation succeeds, returns a number of bytes
                /// received.
                /// </summary>
                /// <param name="txBuffer">command</param>
                /// <param name="rxBuffer">space for a response</param>
                /// <returns>-1 if error, number of bytes received if succeeds</returns>
                int SendFrame(byte[] txBuffer, byte[] rxBuffer);

                /// <summary>
                /// Open and Close bracket every SendFrame in CommandTransaction.Execute, always
                /// paired through a finally block.
                /// </summary>
                void Open();
                void Close();

                /// <summary>
                /// Reports whether the link is usable; Execute itself never reads it.
                /// </summary>
                bool Active { get; }
        }
}
