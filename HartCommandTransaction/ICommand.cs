/*
 * Defines a runnable command with a description and a status; CommandTransaction.Execute treats
 * the command as failed when the status has IsError set.
 */
namespace Hart.CommandTransaction
{
    public interface ICommand
    {
        string Description { get; }
        ICommandStatus Status { get; }
        void Execute();
    }

    public interface ICommandStatus
    {
        bool IsError { get; }
        bool IsWarning { get; }
        string ToString();
    }

}
