/*
 * Base class for the Mpc5 status readers. A subclass supplies a raw unsigned value and the enum
 * type describing its bits. This class turns that pair into bit tests, equality, conversions to
 * uint and Enum, and a text listing of the set flags. Each member calls GetValue and GetValueType
 * again, so results follow the subclass's current buffer and device. A flag's text comes from the
 * resource manager first, then from a DescriptionAttribute, then from the member name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using Hart.MpcSpecific.Properties;

namespace Hart.MpcSpecific.Mpc5
{
    public abstract class StatusFlags
    {
        protected abstract uint GetValue();
        protected abstract Type GetValueType();

        private static IEnumerable<Enum> GetValues(Type type)
        {
            var values = Enum.GetValues(type);
            foreach (Enum value in values)
            {
                yield return value;
            }
        }

        public static implicit operator uint(StatusFlags statusFlags)
        {
            return statusFlags.GetValue();
        }

        public static implicit operator Enum(StatusFlags statusFlags)
        {
            var value = statusFlags.GetValue();
            // Enum.ToObject accepts bits that have no named member, so the result can hold unnamed
            // bits.
            return (Enum)Enum.ToObject(statusFlags.GetValueType(), value);
        }

        /// <summary>
        /// Lists every member name of the current flag enum, whether set or not.
        /// </summary>
        public string[] FlagNames => Enum.GetNames(GetValueType());
        public bool IsError => OnIsError();
        public bool IsWarning => OnIsWarning();

        public bool HasFlag(Enum mask)
        {
            return HasFlag(Convert.ToUInt32(mask));
        }

        public bool HasFlag(uint mask)
        {
            // True when any bit of the mask is set, not all of them. For example, value 0x05 with
            // mask 0x06 gives true.
            return (GetValue() & (uint)mask) != 0;
        }

        public bool HasBitSet(int bit)
        {
            // A shift on uint uses only the low five bits of the count, so bit 32 tests bit 0.
            return HasFlag(1u<<bit);
        }

        public override string ToString()
        {
            // Passes this through the implicit Enum conversion. The result is one "- description"
            // line per matching member, or an empty string when none match.
            return GetFlagsNames(GetValueType(), this, Resources.ResourceManager);
        }

        public override int GetHashCode()
        {
            return GetValue().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var val = obj as StatusFlags;
            if (val != null)
                return val.GetValue().Equals(GetValue());
            // Compares with any enum by numeric value, ignoring which enum type it is.
            if (obj is Enum )
                return GetValue().Equals((uint)Convert.ToUInt32(obj));
            return base.Equals(obj);
        }

        protected virtual bool OnIsError()
        {
            // By default, any set bit counts as an error.
            return GetValue() != 0;
        }

        protected virtual bool OnIsWarning()
        {
            return false;
        }

        public static string GetFlagsNames(Type type, Enum value, ResourceManager resources)
        {
            var x = new StringBuilder();
            foreach (var f in GetValues(type))
            {
                // A member matches when it shares any bit with the value. So a combined member is
                // listed when only one of its bits is set, and a zero-valued member is never
                // listed.
                if (IsFlagSet(value, f))
                {
                    x.AppendLine( "- " + GetDescription(f, resources));
                }
            }
            return x.ToString();
        }

        private static bool IsFlagSet(Enum value, Enum mask)
        {
            // Convert.ToInt32 throws OverflowException for an underlying value above int.MaxValue.
            int iValue = Convert.ToInt32(value);
            int iMask = Convert.ToInt32(mask);
            return (iValue & iMask) != 0;
        }

        public static string GetDescription(Enum value, ResourceManager resource = null)
        {
            var flags = GetFlags(value).ToArray();
            // For a [Flags] value that matches several members, each member is described
            // separately and the results are joined with commas.
            if (flags.Length > 1)
            {
                var desc = flags.Select(flag => GetDescription(flag, resource)).ToArray();
                return string.Join(", ", desc);
            }

            // The resource key is the member name given by ToString. An unnamed value gives a
            // number, which finds no field below and is returned as text.
            var getDescription = resource?.GetString(value.ToString());
            if (getDescription != null)
                return getDescription;

            var fieldInfo = value.GetType().GetRuntimeField(value.ToString());
            if (fieldInfo == null)
                return value.ToString();
            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return (attributes.Length > 0) ? attributes[0].Description : value.ToString();
        }
        
        protected static ushort GetUInt16(byte[] buffer, int index)
        {
            var tmp = new byte[2];
            // Swapping into tmp makes buffer[index] the high byte on a little-endian machine. For
            // example, bytes 0x12, 0x34 give 0x1234.
            tmp[1] = buffer[index++];
            tmp[0] = buffer[index++];
            return BitConverter.ToUInt16(tmp, 0);
        }

        private static IEnumerable<Enum> GetFlags(Enum value)
        {
            var type = value.GetType();

            if (HasFlagsAttribute(type))
            {
                // Enum.HasFlag returns true for a zero-valued member and for any member fully
                // contained in the value, so both are included.
                return GetValues(type).Where(value.HasFlag);
            }
            return new[] { value };
        }

        private static bool HasFlagsAttribute(Type type)
        {
            return type.GetTypeInfo().GetCustomAttributes(typeof(FlagsAttribute), false).Any();
        }

    }
}
