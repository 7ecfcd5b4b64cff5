/*
 * Gives every proof test a status that callers can read and set.
 */
namespace SilProofTestPlugin
{
    public interface IProofTest
    {
        TestStatus Status { get; set; }
    }
}
