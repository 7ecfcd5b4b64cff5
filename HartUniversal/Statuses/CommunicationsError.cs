using Hart.CommandTransaction;

namespace Hart.Universal.Statuses
{
    /// <summary>
    /// First reply status byte with its top bit set, decoded by HartFrameLib's CommunicationsError.
    /// </summary>
    public class CommunicationsError : HartFrameLib.CommunicationsError, ICommandStatus
    {
        public CommunicationsError(byte value) : base(value)
        {
        }
    }
}
