/*
 * Lets any proof test expose a readable and writable TestStatus.
 */
namespace SilProofTemperatureTestPlugin { 
    public interface IProofTest {
        TestStatus Status {get;set;}
    }
}
