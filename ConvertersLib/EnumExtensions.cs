using System.Resources;

namespace ConvertersLib
{
    /// <summary>
    /// Lets callers write value.GetDescription() for <see cref="Enum.GetDescription(System.Enum)"/>
    /// and value.GetDescription(resources) for <see cref="Enum.GetDescription(System.Enum, ResourceManager)"/>.
    /// </summary>
    public static class EnumExtensions
    {
        public static string GetDescription(this System.Enum value)
        {
            return Enum.GetDescription(value);
        }

        public static string GetDescription(this System.Enum value, ResourceManager resource)
        {
            return Enum.GetDescription(value, resource);
        }
    }
}
