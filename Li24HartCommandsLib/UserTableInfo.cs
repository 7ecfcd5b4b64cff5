/*
 * Reads a 4-byte table summary from buffer starting at index: status flags, record count, max,
 * then min. Needs index + 3 inside buffer, else IndexOutOfRangeException; default(UserTableInfo)
 * has status OK and zeros.
 */
namespace Li24HartCommandsLib {
    public struct UserTableInfo {
        public UserTableInfo(byte[] buffer, int index) {
            status = (UserTableInfoStatusFlags)buffer[index++];
            noOfRecords = buffer[index++];
            max = buffer[index++];
            min = buffer[index];
        }
        
        private UserTableInfoStatusFlags status;
        private byte noOfRecords;
        private byte max;
        private byte min;

        public UserTableInfoStatusFlags Status { get { return status; } }
        public byte NoOfRecords { get { return noOfRecords; } }
        public byte Max { get { return max; } }
        public byte Min { get { return min; } }
    } //End of UserTableInfo struct
}
