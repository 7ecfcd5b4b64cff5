/*
 * Wrapper holding one string value, set at construction.
 */
namespace APC2kDevicePlugin
{
    internal class LookUpEditValues
    {
        public string Value { get; set; }

        public LookUpEditValues(string val)
        {
            Value = val;
        }
    }
}
