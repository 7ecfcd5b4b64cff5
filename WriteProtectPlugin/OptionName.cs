/*
 * Holds one settable string name, given at construction without validation.
 */
namespace WriteProtectPlugin
{
    public class OptionName
    {
        public OptionName(string n)
        {
            // A null or empty n is stored as is.
            this.Name = n;
        }

        public string Name { get; set; }
    }
}
