// Stand-in for the third-party big-integer class that the licence check uses. No served package
// has its API, so this small class has the nine members that the licence code calls and hands
// the arithmetic on to System.Numerics.BigInteger. Bytes are big-endian and unsigned.
using System;
using Numerics = System.Numerics;

public class BigInteger
{
    readonly Numerics.BigInteger m_value;

    BigInteger(Numerics.BigInteger value)
    {
        m_value = value;
    }

    /// <summary>Parses a number written in the given radix (2 to 36).</summary>
    public BigInteger(string value, int radix)
    {
        if (string.IsNullOrEmpty(value) || radix < 2 || radix > 36)
            throw new ArgumentException("Not a number in radix " + radix + ".", "value");
        bool negative = value[0] == '-';
        Numerics.BigInteger result = Numerics.BigInteger.Zero;
        for (int i = negative ? 1 : 0; i < value.Length; ++i)
        {
            int digit = "0123456789abcdefghijklmnopqrstuvwxyz".IndexOf(char.ToLowerInvariant(value[i]));
            if (digit < 0 || digit >= radix)
                throw new FormatException("Not a number in radix " + radix + ".");
            result = result * radix + digit;
        }
        m_value = negative ? -result : result;
    }

    /// <summary>Reads big-endian unsigned bytes.</summary>
    public BigInteger(byte[] data)
    {
        byte[] littleEndian = new byte[data.Length + 1];
        for (int i = 0; i < data.Length; ++i)
            littleEndian[i] = data[data.Length - 1 - i];
        m_value = new Numerics.BigInteger(littleEndian);
    }

    /// <summary>The low 32 bits.</summary>
    public int IntValue()
    {
        return unchecked((int)(uint)(m_value & uint.MaxValue));
    }

    /// <summary>The low 64 bits.</summary>
    public long LongValue()
    {
        return unchecked((long)(ulong)(m_value & ulong.MaxValue));
    }

    /// <summary>The magnitude as big-endian bytes, without a leading zero byte.</summary>
    public byte[] getBytes()
    {
        byte[] littleEndian = Numerics.BigInteger.Abs(m_value).ToByteArray();
        int length = littleEndian.Length;
        while (length > 1 && littleEndian[length - 1] == 0)
            --length;
        byte[] result = new byte[length];
        for (int i = 0; i < length; ++i)
            result[i] = littleEndian[length - 1 - i];
        return result;
    }

    public BigInteger modPow(BigInteger exp, BigInteger n)
    {
        return new BigInteger(Numerics.BigInteger.ModPow(m_value, exp.m_value, n.m_value));
    }

    public static BigInteger operator >>(BigInteger value, int shift)
    {
        return new BigInteger(value.m_value >> shift);
    }

    public static BigInteger operator <<(BigInteger value, int shift)
    {
        return new BigInteger(value.m_value << shift);
    }

    public static BigInteger operator ^(BigInteger left, BigInteger right)
    {
        return new BigInteger(left.m_value ^ right.m_value);
    }
}
