/*
 * Describes a command by its number, with request bytes from GetData and response bytes accepted
 * by SetData.
 */
namespace Hart.CommandTransaction
{
    public interface ICommandStrategy
    {
        byte CmdNo { get; }
        string Description { get; }
        byte[] GetData();
        bool SetData(byte[] data);
    }
}
