/*
 * Error status that Execute sets when TryParseRxFrame rejects a received frame; it is never a
 * warning.
 */
namespace Hart.CommandTransaction.Statuses
{
    public class BadCrc: ICommandStatus
    {
        public bool IsError => true;

        public bool IsWarning => false;

        public override string ToString()
        {
            return "Invalid frame or bad check sum";
        }
    }
}
