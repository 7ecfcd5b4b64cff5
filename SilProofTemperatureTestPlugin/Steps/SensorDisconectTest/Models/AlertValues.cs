/*
 * Immutable result for one circuit of the disconnect test, holding its id, measured value and
 * status; it counts as valid only when the status is Success.
 */
namespace SilProofTemperatureTestPlugin.Steps.SensorDisconectTest.Models
{
   internal struct AlertValues
   {
      public AlertValues(int id, double value, TestStatus status)
      {
         Status = status;
         Value = value;
         Id = id;
      }

      internal int Id { get; }
      internal double Value { get; }
      public TestStatus Status { get; }
      internal bool IsValid => Status == TestStatus.Success;
   }
}
