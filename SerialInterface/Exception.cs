/*
 * Defines exceptions for serial port failures: SerialPortException holds either a numeric error
 * code or caller-supplied text, and ComErrorException derives from it to turn a mask of
 * communication error flags into readable lines. Both classes override Message to return text kept
 * in their own private field, which is set once in the constructor.
 */
using System;

namespace SerialInterface
{
    /// <summary>
    /// Serial port exception class
    /// </summary>
    public class SerialPortException : ApplicationException
    {
        //Last error value
        private uint lastError;
        //Message
        private string message;
        /// <summary>
        /// Error value
        /// </summary>
        public uint ErrorValue
        {
            get { return lastError; }
        }
        /// <summary>
        /// Get exceoption message
        /// </summary>
        public override string Message
        {
            get{return message;}
        }

        /// <summary>
        /// Class constructor using error value
        /// </summary>
        /// <param name="error">Error value</param>
        public SerialPortException(uint error)
        {
            lastError = error;
            // The text is worked out from the code when the exception is built, so later reads of
            // Message return that same text.
            message = SerialPort.Error2Text(lastError);
        }

        /// <summary>
        /// Class constructor using error text
        /// </summary>
        /// <param name="message">Error string</param>
        public SerialPortException(string message)
        {
            // uint.MaxValue marks that only text was given and no numeric code goes with this
            // exception.
            lastError = uint.MaxValue;
            this.message = message;
        }
    }

    /// <summary>
    /// SerialPort Com error class
    /// </summary>
    public class ComErrorException : SerialPortException
    {
        /// <summary>
        /// Raw flag mask as passed in; it is decoded into text only once, by the constructor.
        /// </summary>
        private uint errors;
        private string message;

        /// <summary>
        /// Single-bit flags tested against the mask; each set bit that GetMessage checks adds one
        /// line to the message.
        /// </summary>
        private const UInt32 CE_BREAK = 0x0010;
        private const UInt32 CE_FRAME = 0x0008;
        private const UInt32 CE_IOE = 0x0400;
        private const UInt32 CE_MODE = 0x8000;
        private const UInt32 CE_OVERRUN = 0x0002;
        private const UInt32 CE_RXOVER = 0x0001;
        private const UInt32 CE_RXPARITY = 0x0004;
        private const UInt32 CE_TXFULL = 0x0100;

        /// <summary>
        /// Error value
        /// </summary>
        public uint Errors
        {
            get { return errors; }
        }
        /// <summary>
        /// Get COM error message
        /// </summary>
        public override string Message
        {
            get
            {
                return message;
            }
        }        
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="errors">Error value</param>
        public ComErrorException(uint errors)
            : base("Com error")
        {
            // The base holds the fixed text "Com error" and an ErrorValue of uint.MaxValue, but
            // the Message override here reports the decoded flag text instead.
            this.errors = errors;
            message = GetMessage(errors);
        }

        
        //get error message
        private string GetMessage(uint errors)
        {
            // Lines follow the order of these checks, not bit order, and a mask with none of the
            // checked bits yields an empty string. Example: 0x000C sets CE_FRAME (0x0008) and
            // CE_RXPARITY (0x0004), giving the framing line and then the parity line.
            System.Text.StringBuilder retVal = new System.Text.StringBuilder();
            if ((errors & CE_BREAK) == CE_BREAK)
            {
                retVal.AppendLine("The hardware detected a break condition.");
            }
            if ((errors & CE_FRAME) == CE_FRAME)
            {
                retVal.AppendLine("The hardware detected a framing error.");
            }
            if ((errors & CE_OVERRUN) == CE_OVERRUN)
            {
                retVal.AppendLine("A character-buffer overrun has occurred. The next character is lost.");
            }
            if ((errors & CE_RXOVER) == CE_RXOVER)
            {
                retVal.AppendLine("An input buffer overflow has occurred. There is either no room in the input buffer, or a character was received after the end-of-file (EOF) character.");
            }
            if ((errors & CE_RXPARITY) == CE_RXPARITY)
            {
                retVal.AppendLine("The hardware detected a parity error.");
            }
            if ((errors & CE_TXFULL) == CE_TXFULL)
            {
                retVal.AppendLine("The application tried to transmit a character, but the output buffer was full. ");
            }
            // AppendLine ends every added line with a line terminator, so any text returned ends
            // with one.
            return retVal.ToString();
        }
    }
}
