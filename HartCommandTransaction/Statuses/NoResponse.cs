/*
 * Error status that Execute sets when SendFrame returns a count of zero or less.
 */
namespace Hart.CommandTransaction.Statuses
{
    public class NoResponse: ICommandStatus
    {
        public bool IsError => true;

        public bool IsWarning => false;

        public override string ToString()
        {
            return "No response";
        }
    }

}
