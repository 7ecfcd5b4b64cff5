/*
 * Modem whose frame exchange can also take a per-call timeout.
 */
namespace CommandTransactionLib
{
        public interface IModemWithTimeout: IModem
        {
                int SendFrame(byte[] txBuffer, byte[] rxBuffer, int timeout);
        }
}
