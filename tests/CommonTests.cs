/*
 * xUnit checks for ByteIndex and CustomMask. Each test pairs a building call with its inverse or a
 * membership check: index sets, setting and clearing bits on int and long up to the sign bit, and
 * packing bytes or shorts with the first argument highest.
 */
using System;
using Sellerix.Common;
using Xunit;

public class CommonTests
{
    [Fact]
    public void AddIndexThenContainsIndex()
    {
        ByteIndex set = ByteIndex.None.AddIndex(1).AddIndex(8);
        Assert.Equal(ByteIndex.First | ByteIndex.Eighth, set);
        Assert.True(set.ContainsIndex(8));
        Assert.False(set.ContainsIndex(2));
    }

    [Fact]
    public void IndexZeroAndAboveEight()
    {
        // Index 0 is expected to count as contained even in the empty set, and adding it changes
        // nothing. Index 9 is out of range for both calls.
        Assert.True(ByteIndex.None.ContainsIndex(0));
        Assert.Equal(ByteIndex.Third, ByteIndex.Third.AddIndex(0));
        Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.None.ContainsIndex(9));
        Assert.Throws<IndexOutOfRangeException>(() => ByteIndex.None.AddIndex(9));
    }

    [Fact]
    public void SetUnsetAndTestBits()
    {
        int i = CustomMask.SetBit(0, 3);
        Assert.Equal(8, i);
        Assert.True(CustomMask.BitIsSet(i, 3));
        Assert.False(CustomMask.BitIsSet(CustomMask.UnsetBit(i, 3), 3));
        long l = CustomMask.SetBit(0L, 40);
        Assert.Equal(1L << 40, l);
        Assert.True(CustomMask.BitIsSet(l, 40));
        Assert.Equal(0L, CustomMask.UnsetBit(l, 40));
    }

    [Fact]
    public void TopBits()
    {
        // Bit 31 is the int sign bit, so setting it alone gives int.MinValue. Clearing it from -1
        // (all ones) leaves a non-negative value, whose shift right by 31 is 0.
        int i = CustomMask.SetBit(0, 31);
        Assert.Equal(int.MinValue, i);
        Assert.True(CustomMask.BitIsSet(i, 31));
        Assert.Equal(0, CustomMask.UnsetBit(-1, 31) >> 31);
        long l = CustomMask.SetBit(0L, 63);
        Assert.Equal(long.MinValue, l);
        Assert.True(CustomMask.BitIsSet(l, 63));
        Assert.Equal(long.MaxValue, CustomMask.UnsetBit(-1L, 63));
    }

    [Fact]
    public void BytesToShortAndIntAndBack()
    {
        short s = CustomMask.ByteByteToShort(0x12, 0x34);
        Assert.Equal(0x1234, s);
        CustomMask.ShortToByteByte(s, out byte h, out byte l);
        Assert.Equal((0x12, 0x34), (h, l));
        int i = CustomMask.ByteByteByteByteToInt(1, 2, 3, 4);
        Assert.Equal(0x01020304, i);
        CustomMask.IntToByteByteByteByte(i, out byte b, out byte b1, out byte b2, out byte b3);
        Assert.Equal((1, 2, 3, 4), (b, b1, b2, b3));
    }

    [Fact]
    public void HighFirstByteGivesNegativeShort()
    {
        // 0x80 as the high byte sets the sign bit, so the expected short is negative, hence the
        // unchecked cast.
        Assert.Equal(unchecked((short)0x8001), CustomMask.ByteByteToShort(0x80, 0x01));
    }

    [Fact]
    public void ShortsToLongAndBack()
    {
        long v = CustomMask.ShortShortShortShortToLong(1, 2, 3, 4);
        Assert.Equal(0x0001000200030004L, v);
        CustomMask.LongToShortShortShortShort(v, out short s, out short s1, out short s2, out short s3);
        Assert.Equal((1, 2, 3, 4), (s, s1, s2, s3));
        // Negative shorts pack as their 16-bit two's complement, -2 as FFFE and -4 as FFFC,
        // without spilling into the neighbouring fields.
        v = CustomMask.ShortShortShortShortToLong(1, -2, 3, -4);
        Assert.Equal(0x0001FFFE0003FFFCL, v);
        CustomMask.LongToShortShortShortShort(v, out s, out s1, out s2, out s3);
        Assert.Equal((1, -2, 3, -4), (s, s1, s2, s3));
    }
}
