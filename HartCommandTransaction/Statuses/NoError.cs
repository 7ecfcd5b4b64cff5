/*
 * Status that is neither an error nor a warning and displays as "OK"; when GetCommandStatus
 * returns it, Execute goes on to parse the data.
 */
namespace Hart.CommandTransaction.Statuses
{
    public class NoError : ICommandStatus
    {
        public bool IsError => false;

        public bool IsWarning => false;

        public override string ToString()
        {
            return "OK";
        }
    }
}
