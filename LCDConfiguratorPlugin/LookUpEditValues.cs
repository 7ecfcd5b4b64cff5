namespace LCDConfiguratorPlugin
{
    /// <summary>
    /// Holds a single display string for a lookup list entry (the lookups bind on "Value").
    /// </summary>
    internal class LookUpEditValues
    {
        public string Value { get; set; }

        public LookUpEditValues(string val)
        {
            Value = val;
        }
    }
}
