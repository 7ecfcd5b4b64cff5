/*
 * Error status that Execute sets when the frame passed its checks but TryParseRxFrameData returned
 * false.
 */
namespace Hart.CommandTransaction.Statuses
{
    public class ParseFrameDataError : ICommandStatus
    {
        public bool IsError => true;

        public bool IsWarning => false;

        public override string ToString()
        {
            return "Parse frame data error";
        }
    }
}
