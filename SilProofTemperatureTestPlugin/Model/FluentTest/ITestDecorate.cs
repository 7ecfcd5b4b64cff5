/*
 * Hooks around a test: ExecuteBeforeTest runs first, ExecuteAfterTest once the test is done.
 */
namespace SilProofTemperatureTestPlugin.Model.FluentTest {
    public interface ITestDecorate {
        void ExecuteBeforeTest();
        void ExecuteAfterTest();
    }
}
