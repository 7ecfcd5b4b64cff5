using System;
using System.IO;
using System.Reflection;

namespace Gui.About
{
    internal static class AssemblyExtensions
    {
        /// <summary>
        /// The build time the linker wrote into the PE file header of the assembly (UTC turned
        /// into local time).
        /// </summary>
        public static DateTime GetLinkerTime(this Assembly assembly)
        {
            const int peHeaderOffset = 60;
            const int linkerTimestampOffset = 8;

            var buffer = new byte[2048];
            using (var stream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read))
            {
                stream.Read(buffer, 0, buffer.Length);
            }
            int offset = BitConverter.ToInt32(buffer, peHeaderOffset);
            int secondsSince1970 = BitConverter.ToInt32(buffer, offset + linkerTimestampOffset);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondsSince1970).ToLocalTime();
        }
    }
}
