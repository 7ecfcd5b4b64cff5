/*
 * Builds (member name, display text) pairs from enum types for choice lists, and turns names or
 * descriptions back into enum values. The list builders go through EnumByDeclarationOrder, so
 * items follow source order, not numeric order. They take their text from a Description attribute
 * or from the application resources keyed by member name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZaltaTor.Properties;
using static ConvertersLib.Enum;
using static ConvertersLib.EnumExtensions;

namespace ZaltaTor.Extensions
{
    public static class EnumHelper
    {
        public static List<Tuple<string, string>> PrepareTupleListFromEnum<T>()
        {
            var enumByDefinitionOrder = EnumByDeclarationOrder<T>();
            var names = new List<string>();
            var modelDescriptionList = new List<string>();

            foreach (var e in enumByDefinitionOrder)
            {
                modelDescriptionList.Add(((Enum)e).GetDescription());
                names.Add(e.ToString()); 
            }
            // Names and texts are paired by index: Item1 is the member name and Item2 its text.
            return modelDescriptionList.Select((t, i) => new Tuple<string, string>(names[i], t)).ToList();
        }

        public static List<Tuple<string, string>> PrepareTupleListFromResources<T>(bool forSilMpt = false)
        {            
            if(!forSilMpt)
            {
                var enumByDefinitionOrder = EnumByDeclarationOrder<T>();
                var names = new List<string>();
                var modelDescriptionList = new List<string>();

                foreach(var e in enumByDefinitionOrder)
                {
                    // ResourceManager.GetString returns null when no entry has that name, so Item2
                    // can be null.
                    modelDescriptionList.Add(Resources.ResourceManager.GetString(e.ToString()));
                    names.Add(e.ToString());
                }
                return modelDescriptionList.Select((t, i) => new Tuple<string, string>(names[i], t)).ToList();
            }

            var modifiedEnumByDefinitionOrder = EnumByDeclarationOrder<T>();
            var modifiedNames = new List<string>();
            var modifiedModelDescriptionList = new List<string>();

            foreach(var e in modifiedEnumByDefinitionOrder)
            {
                // With forSilMpt set, the two INTERNAL_REMOTE_CJC members show the text of their
                // INTERNAL_CJC counterparts but keep their own name; e.g. TC_INTERNAL_REMOTE_CJC
                // becomes ("TC_INTERNAL_REMOTE_CJC", text of TC_INTERNAL_CJC).
                switch(e.ToString())
                {
                    case "TC_INTERNAL_REMOTE_CJC":
                        modifiedModelDescriptionList.Add(Resources.ResourceManager.GetString("TC_INTERNAL_CJC"));
                        modifiedNames.Add(e.ToString());
                        break;
                    case "TCX2_INTERNAL_REMOTE_CJC":
                        modifiedModelDescriptionList.Add(Resources.ResourceManager.GetString("TCX2_INTERNAL_CJC"));
                        modifiedNames.Add(e.ToString());
                        break;
                    default:
                        modifiedModelDescriptionList.Add(Resources.ResourceManager.GetString(e.ToString()));
                        modifiedNames.Add(e.ToString());
                        break;
                }
            }

            return modifiedModelDescriptionList.Select((t, i) => new Tuple<string, string>(modifiedNames[i], t)).ToList();
        }

        /// <summary>
        /// Metadata tokens rise in declaration order, and the static filter drops the instance
        /// value__ field; a static field ignores the GetValue target. Example: MyIModes comes out
        /// CUSTOM (0x20), LOW (0x00), HI (0x40), LAST_VALUE (0x08).
        /// </summary>
        private static IEnumerable<object> EnumByDeclarationOrder<T>()
        {
            return typeof(T)
                .GetFields()
                .Where(fi => fi.IsStatic)
                .OrderBy(fi => fi.MetadataToken)
                .Select(fi => fi.GetValue(fi)).ToList();
        }

        /// <summary>
        /// Names are compared case-sensitively. With no match it returns the first value of
        /// Enum.GetValues, which sorts by unsigned magnitude, so for MyIModes an unknown name gives
        /// ALARM_CURRENT_LOW.
        /// </summary>
        public static T GetEnumFromString<T>(string value)
        {
            var enums = Enum.GetValues(typeof(T)).Cast<T>().ToList();
            foreach (var e in enums)
            {
                if (e.ToString().Equals(value))
                {
                    return e;
                }
            }

            return enums[0];
        }
        /// <summary>
        /// A field with a Description matches only on that text, and one without matches on its
        /// name. The compare is exact, and no match gives default(T). Example: "Niski" on MyIModes
        /// gives ALARM_CURRENT_LOW.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            foreach (var field in typeof(T).GetFields())
            {
                if (Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute)) is System.ComponentModel.DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        return (T)field.GetValue(null);
                    }
                }
                else
                {
                    if (field.Name == description)
                    {
                        return (T)field.GetValue(null);

                    }
                }
            }
            return default;
        }
    }
}
