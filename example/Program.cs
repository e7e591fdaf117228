/*
 * Shows ByteIndex and CustomMask at work: it builds an index set, sets and clears single bits on
 * an int and a long, and packs bytes or shorts into wider integers and splits them back.
 */
using System;
using Sellerix.Common;

ByteIndex set = ByteIndex.None.AddIndex(1).AddIndex(3);
Console.WriteLine($"Index set {set}: contains 3 {set.ContainsIndex(3)}, contains 2 {set.ContainsIndex(2)}");

int i = CustomMask.SetBit(0, 4);
long l = CustomMask.SetBit(0L, 40);
Console.WriteLine($"Bits: {i} bit 4 {CustomMask.BitIsSet(i, 4)}, unset {CustomMask.UnsetBit(i, 4)}; {l} bit 40 {CustomMask.BitIsSet(l, 40)}");

// The tests expect 0x12 and 0x34 to pack into 0x1234, with the first argument high, and the split
// to return both bytes unchanged.
short s = CustomMask.ByteByteToShort(0x12, 0x34);
CustomMask.ShortToByteByte(s, out byte h, out byte lo);
int n = CustomMask.ByteByteByteByteToInt(1, 2, 3, 4);
CustomMask.IntToByteByteByteByte(n, out byte b, out byte b1, out byte b2, out byte b3);
Console.WriteLine($"Bytes: 0x{s:X4} -> {h:X2} {lo:X2}; 0x{n:X8} -> {b} {b1} {b2} {b3}");

long v = CustomMask.ShortShortShortShortToLong(1, 2, 3, 4);
CustomMask.LongToShortShortShortShort(v, out short s0, out short s1, out short s2, out short s3);
Console.WriteLine($"Shorts: 0x{v:X16} -> {s0} {s1} {s2} {s3}");
