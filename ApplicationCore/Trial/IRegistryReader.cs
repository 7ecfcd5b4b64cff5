/*
 * Reads, saves and cleans an integer counter, and reports when no stored value exists.
 */
namespace ApplicationCore.Trial
{
    public interface IRegistryReader
    {
        int ReadCounter();

        void SaveCounter(int counter);

        bool ValueNotExists { get; }

        void Clean();
    }
}
