/*
 * Converts enum values to display text and parses text back. A ResourceManager string keyed by the
 * member name comes first, then a DescriptionAttribute, then the plain name. Parse compares these
 * texts with each defined value before falling back to System.Enum.Parse, and the flags helpers
 * compare values as Int32. Because the class is named Enum, it hides System.Enum, so the framework
 * type is written out in full.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Text;

namespace ConvertersLib {
    public sealed class Enum {            
        #region Variants of GetDescription

        /// <summary>
        /// The field is looked up by value.ToString(), so combined flags or undefined numbers find
        /// no field and return the plain ToString text.
        /// </summary>
        public static string GetDescription(System.Enum value) {
            FieldInfo fi = value.GetType().GetField(value.ToString());

            if (fi != null) {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
            }
            else
                return value.ToString();
            
        }

        /// <summary>
        /// A resource entry that is missing or empty falls back to the attribute description.
        /// </summary>
        public static string GetDescription(System.Enum value, ResourceManager resource) {            
            string d = resource.GetString(value.ToString());

            if (!String.IsNullOrEmpty(d)) {
                return d;
            }
            
            return GetDescription(value);                       
        }
        #endregion Variants of GetDescription

        #region Variants of Parse
        public static object Parse(Type enumType, string value) {
            return Parse(enumType, value, false);
        }

        public static object Parse(Type enumType, string value, ResourceManager resource) {
            return Parse(enumType, value, false, resource);
        }

        /// <summary>
        /// Lowercases both sides when ignoreCase is set; if no description matches,
        /// System.Enum.Parse tries member names and numbers and throws when that also fails.
        /// </summary>
        public static object Parse(Type enumType, string value, bool ignoreCase) {
            if (ignoreCase)
                value = value.ToLower();

            foreach (System.Enum val in GetValues(enumType)) {
                string description = GetDescription(val);
                if (ignoreCase)
                    description = description.ToLower();

                if (description == value)
                    return val;
            }

            return System.Enum.Parse(enumType, value, ignoreCase);
        }

        /// <summary>
        /// Same matching with resource-based descriptions, so localized display text is also
        /// accepted as input.
        /// </summary>
        public static object Parse(Type enumType, string value, bool ignoreCase, ResourceManager resource) {
            if (ignoreCase) {
                value = value.ToLower();
            }

            foreach (System.Enum val in GetValues(enumType)) {
                string description = GetDescription(val, resource);
                if (ignoreCase)
                    description = description.ToLower();

                if (description == value)
                    return val;
            }

            return System.Enum.Parse(enumType, value, ignoreCase);
        }
        #endregion VAriants of Parse

        /// <summary>
        /// Returns the display text of every defined value in the order GetValues returns; Enum
        /// here means this class, not System.Enum.
        /// </summary>
        public static string[] GetNames(Type type, ResourceManager resources) {
            Array values = Enum.GetValues(type);
            string[] names = new string[values.Length];
            for (int i = 0; i < values.Length; i++) {
                names[i] = GetDescription((System.Enum)values.GetValue(i), resources);
            }
            return names;
        }

        /// <summary>
        /// Adds one "- description" line for each defined member that shares a bit with value; a
        /// member equal to zero never matches.
        /// </summary>
        public static string GetFlagsNames(Type type, System.Enum value, ResourceManager resources) {
            StringBuilder sb = new StringBuilder();
            foreach (System.Enum element in GetValues(type)) {
                if (IsFlagSet(value, element)) {
                    sb.AppendLine("- " + Enum.GetDescription(element, resources));
                }
            }
            return sb.ToString();
        }

        public static Array GetValues(Type enumType) {
            return System.Enum.GetValues(enumType);
        }

        /// <summary>
        /// True when the two values share at least one bit, not only when all mask bits are set;
        /// value 3 with mask 6 gives true.
        /// </summary>
        public static bool IsFlagSet(System.Enum value, System.Enum mask) {
            int v = Convert.ToInt32(value);
            int m = Convert.ToInt32(mask);
            return (v & m) != 0;
        }
    }
}
