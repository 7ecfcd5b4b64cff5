/*
 * Class attribute that attaches a name/value pair to a plugin class; AllowMultiple lets one class
 * carry several pairs, and equality compares both name and value.
 */
using System;

namespace InterfacesLib
{  
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class PluginAssignmentAttribute : Attribute
    {
        private string m_name;
        private object m_value;

        public PluginAssignmentAttribute(string name, object value)
        {
            m_name = name;
            m_value = value;
        }

        public string Name { get { return m_name; } }
        public object Value { get { return m_value; } }

        public override int GetHashCode()
        {
            // Uses XOR to combine the name and value hashes, which stays consistent with Equals; a
            // null name or value throws here.
            return m_name.GetHashCode() ^ m_value.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            PluginAssignmentAttribute attr = obj as PluginAssignmentAttribute;

            // The value is compared with Equals rather than by reference, so two attributes with
            // boxed values of 1 count as equal.
            return attr != null && m_name == attr.m_name && m_value.Equals(attr.m_value);
        }
    }
}
