/*
 * Read-only report entry that pairs a translated name and value with their universal counterparts.
 * The constructors set all four fields, and the properties only expose them. A default instance
 * has all four fields set to null.
 */
namespace InterfacesLib
{
    /// <summary>
    /// Struktura reprezentuje ważny element na raporcie.
    /// </summary>
    public struct ReportElement
    {
        private string name;                     //Przetłumaczona nazwa elementu
        private string universalName;            //Uniwersalna nazwa elementu
        private object value;                    //Przetłumaczona wartość elementu
        private object universalValue;           //Uniwersalna wartość elementu

        public ReportElement(string name, string universalName, object value, object universalValue)
        {
            this.name = name;
            this.universalName = universalName;
            this.value = value;
            this.universalValue = universalValue;
        }

        public ReportElement(string name, string universalName, object value)
        {
            this.name = name;
            this.universalName = universalName;
            this.value = value;
            // When no separate universal value is given, the same object serves as both. For
            // example, a value of 5 makes both Value and UniversalValue return 5.
            this.universalValue = value;
        }

        public string Name { get { return name; } }

        public string UniversalName { get { return universalName; } }

        public object Value { get { return value; } }

        public object UniversalValue { get { return universalValue; } }
    }
}
