/*
 * Treats ByteIndex as an eight-bit flag set, testing or adding one flag chosen by its position
 * among the enum values.
 */
using System;

namespace Sellerix.Common
{
    [Flags]
    public enum ByteIndex : byte
    {
        First = 1,
        Second = 2,
        Third = 4,
        Fourth = 8,
        Fifth = 16,
        Sixth = 32,
        Seventh = 64,
        Eighth = 128,
        None = 0
    }



    public static class ByteIndexExt
    {
        public static bool ContainsIndex(this ByteIndex from, byte index)
        {
            // Values come sorted, so index 0 is None (always contained), 1 is First and 8 is
            // Eighth; index 3 picks Third (4).
            ByteIndex flag = (ByteIndex)Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            return (from & flag) == flag;
        }
        public static ByteIndex AddIndex(this ByteIndex from, byte index)
        {
            ByteIndex flag = (ByteIndex)Enum.GetValues(typeof(ByteIndex)).GetValue(index);
            from |= flag;
            return from;
        }
    }
}
