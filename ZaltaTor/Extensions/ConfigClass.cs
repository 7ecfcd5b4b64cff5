/*
 * Holds static read-only settings: two integer values and a fixed list of two item name strings.
 */
using System.Collections.Generic;

namespace ZaltaTor.Extensions
{
    public static class ConfigClass
    {
        public static readonly int AfterConvertingCJC = 0;
        public static readonly int AfterConvertingTwoCJC = 4;

        public static readonly List<string> ListWithItemsToRemoveForOlderDevices =
            new List<string> { "TC_REMOTE_CJC","TCX2_REMOTE_CJC" };
    }
}
