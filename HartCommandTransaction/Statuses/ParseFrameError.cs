/*
 * Error status that is not a warning; its text reports that a frame failed to parse.
 */
namespace Hart.CommandTransaction.Statuses
{
   public class ParseFrameError : ICommandStatus
    {
        public bool IsError => true;

        public bool IsWarning => false;

        public override string ToString()
        {
            return "Parse frame error";
        }
    }
}
