/*
 * Plain holder for three float readings, named for 0, 50 and 100 percent of range.
 */
namespace SilProofTestPlugin.Steps.WriteProtect
{
    public class PressureTestModel
    {
        public float PercentOfRange0 { get; set; }

        public float PercentOfRange50 { get; set; }

        public float PercentOfRange100 { get; set; }
    }
}
