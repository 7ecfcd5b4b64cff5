/*
 * Pairs an enum value with its ConvertersLib description for display in a selection list. Because
 * TEnum carries no enum constraint, the constructor checks at run time and throws
 * ArgumentException for a value that is not an enum.
 */
using System;
using System.DirectoryServices.AccountManagement;
using ConvertersLib;

namespace SilProofTemperatureTestPlugin.Model.FluentTest
{
    public class ComboElement<TEnum>
    {

        public ComboElement(TEnum value)
        {
            if (!value.GetType().IsEnum)
            {
                throw new ArgumentException("not enum");
            }
            Value = value;
            Description = ConvertersLib.Enum.GetDescription((System.Enum)(object)value);
        }
        public TEnum Value { get; }
        public string Description { get; }
    }
}
