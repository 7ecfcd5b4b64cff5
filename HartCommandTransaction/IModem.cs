/*
 * Abstracts the link: SendFrame fills rxBuffer and returns a count, and CommandTransaction treats
 * zero or less as no response.
 */
namespace Hart.CommandTransaction
{
    public interface IModem
    {
        bool Active { get; }
        int SendFrame(byte[] txBuffer, byte[] rxBuffer);
        void Open();
        void Close();
    }

    public interface IModemWithTimeout : IModem
    {
        int SendFrame(byte[] txBuffer, byte[] rxBuffer, int timeout);
    }
}
