/*
 * Static helpers that set, clear and test single bits in int and long values, and that split or
 * join integers into big-endian byte or short pieces, with the first argument or output always the
 * most significant part.
 */
namespace Sellerix.Common
{
    public static class CustomMask
    {
        public static long SetBit(long value, int bitIndex)
        {
            // C# masks the shift count to its low six bits for long (five for int), so bitIndex 64
            // acts as 0.
            long mask = (long)1 << bitIndex;

            return value | mask;
        }
        public static long UnsetBit(long value, int bitIndex)
        {
            long mask = (long)1 << bitIndex;

            return value & ~mask;
        }

        public static int SetBit(int value, int bitIndex)
        {
            int mask = 1 << bitIndex;

            return value | mask;
        }
        public static int UnsetBit(int value, int bitIndex)
        {
            int mask = 1 << bitIndex;

            return value & ~mask;
        }

        public static bool BitIsSet(long value, int bitIndex)
        {
            long mask = (long)1 << bitIndex;

            return (value & mask) != 0;
        }
        public static bool BitIsSet(int value, int bitIndex)
        {
            int mask = 1 << bitIndex;

            return (value & mask) != 0;
        }

        public static short ByteByteToShort(byte b, byte b1)
        {
            // The first byte is the high byte, so 0x12, 0x34 gives 0x1234; a high byte of 0x80 or
            // more gives a negative short.
            return (short)(b << 8 | b1);
        }
        public static int ByteByteByteByteToInt(byte b, byte b1, byte b2, byte b3)
        {
            return b << 24 | b1 << 16 | b2 << 8 | b3;
        }
        public static void ShortToByteByte(short value, out byte b1, out byte b2)
        {
            b2 = (byte)(value);
            b1 = (byte)(value >> 8);
        }
        public static void IntToByteByteByteByte(int value, out byte b, out byte b1, out byte b2, out byte b3)
        {
            b3 = (byte)((value >> 0) & 0xff);
            b2 = (byte)((value >> 8) & 0xff);
            b1 = (byte)((value >> 16) & 0xff);
            b = (byte)((value >> 24) & 0xff);

        }
        public static void LongToShortShortShortShort(long value, out short b, out short b1, out short b2, out short b3)
        {
            // Slices above 0x7FFF wrap to negative shorts.
            b3 = (short)((value >> 0) & 0xffff);
            b2 = (short)((value >> 16) & 0xffff);
            b1 = (short)((value >> 32) & 0xffff);
            b = (short)((value >> 48) & 0xffff);

        }
        public static long ShortShortShortShortToLong(short s, short s1, short s2, short s3)
        {
            // The ushort casts stop sign extension, so s3 = -1 adds 0xFFFF rather than all ones; s
            // needs no cast because its extended bits shift past bit 63.
            return (long)s << 48 | (long)(ushort)s1 << 32 | (long)(ushort)s2 << 16 | (long)(ushort)s3;
        }
    }
}
