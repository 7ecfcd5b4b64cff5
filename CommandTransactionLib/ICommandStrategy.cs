using System;

namespace CommandTransactionLib
{
        /// <summary>
        /// Serve as a base for a lot of different commands
        /// </summary>
        public interface ICommandStrategy
        {
                event EventHandler CommandExecuted;
                /// <summary>
                /// Exposed as a single byte, so command numbers range from 0 to 255.
                /// </summary>
                byte CmdNo { get; }
                byte[] GetData();
                bool SetData(byte[] data);
                string Description { get; }
        }
}
