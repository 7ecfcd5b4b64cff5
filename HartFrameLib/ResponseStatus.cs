/*
 * Holds the two status bytes of a reply. It keeps the raw bytes for HartFrame.Buffer, decodes the
 * first through CommandStatus.Create and decodes the second as field device flags. Error and
 * warning answers come from the first byte only.
 */
namespace HartFrameLib
{
    public class ResponseStatus
    {
        private CommandStatus commandStatus;
        private FieldDeviceStatus fieldDeviceStatus;
        private byte[] bytes;

        private void Init(byte first, byte second)
        {
            bytes = new byte[2];
            bytes[0] = first;
            bytes[1] = second;
            commandStatus = CommandStatus.Create(first);
            fieldDeviceStatus = new FieldDeviceStatus(second);
        }

        /// <summary>
        /// Two zero bytes decode as an OK command status with no field device flags.
        /// </summary>
        public ResponseStatus()
        {
            Init(0, 0);
        }

        public ResponseStatus(byte first, byte second)
        {
            Init(first, second);
        }

        /// <summary>
        /// The buffer must hold both index and index + 1; the reply parsers pass the offset just
        /// after the byte count.
        /// </summary>
        public ResponseStatus(byte[] buffer, int index)
        {
            Init(buffer[index], buffer[index + 1]);
        }

        public ResponseStatus(byte[] buffer)
        {
            Init(buffer[0], buffer[1]);
        }

        public CommandStatus CommandStatus { get { return commandStatus; } }
        public FieldDeviceStatus FieldDeviceStatus { get { return fieldDeviceStatus; } }

        public byte[] Bytes { get { return bytes; } }

        public override string ToString()
        {
            return string.Format("[{0}] [{1}]", commandStatus, fieldDeviceStatus);
        }

        public bool IsError
        {
            get { return commandStatus.IsError; }
        }

        public bool IsWarning
        {
            get { return commandStatus.IsWarning; }
        }
    }
}
