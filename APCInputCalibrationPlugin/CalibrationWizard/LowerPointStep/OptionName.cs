/*
 * Holds one Name string, given at construction and writable afterwards.
 */
namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    public class OptionName
    {
        public OptionName(string n)
        {
            Name = n;
        }

        public string Name { get; set; }
    }
}
