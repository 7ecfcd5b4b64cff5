/*
 * Plain holder of settable float readings in pairs named with the suffixes 22 and 36; it has no
 * logic.
 */
namespace SilProofTestPlugin.Steps.WriteProtect
{
    public class OutputTestModel
    {
        public float MeasuredCurrentFor22 { get; set; }

        public float PviretFor22 { get; set; }

        public float MeasuredCurrentFor36 { get; set; }

        public float PviretFor36 { get; set; }
    }
}
