/*
 * Decodes fixed-size values from a byte buffer at a moving cursor. Each Read method takes the
 * buffer and a ref offset, returns the value found there and advances the offset by the bytes it
 * consumed, so successive calls read consecutive fields in order. Numeric values go through
 * BitConverter and so use the platform's byte order. Strings are decoded through CoreUtility with
 * a length supplied by the caller.
 */
using System;
using calrivio;
using UnityEngine;

public struct MsgConvert
{
    public static int ReadInt(byte[] buf, ref int offset)
    {
        int ret = BitConverter.ToInt32(buf, offset);
        offset += 4;
        return ret;
    }

    public static uint ReadUInt(byte[] buf, ref int offset)
    {
        uint ret = BitConverter.ToUInt32(buf, offset);
        offset += 4;
        return ret;
    }

    public static short ReadInt16(byte[] buf, ref int offset)
    {
        short ret = BitConverter.ToInt16(buf, offset);
        offset += 2;
        return ret;
    }

    public static ushort ReadUInt16(byte[] buf, ref int offset)
    {
        ushort ret = BitConverter.ToUInt16(buf, offset);
        offset += 2;
        return ret;
    }

    /// <summary>
    /// Advances first and then reads the byte just passed, so the result is the byte at the old
    /// offset.
    /// </summary>
    public static byte ReadByte(byte[] buf, ref int offset)
    {
        offset += 1;
        return buf[offset - 1];
    }

    public static Int64 ReadInt64(byte[] buf, ref int offset)
    {
        Int64 ret = BitConverter.ToInt64(buf, offset);
        offset += 8;
        return ret;
    }

    public static UInt64 ReadUInt64(byte[] buf, ref int offset)
    {
        UInt64 ret = BitConverter.ToUInt64(buf, offset);
        offset += 8;
        return ret;
    }

    public static float ReadFloat(byte[] buf, ref int offset)
    {
        float ret = BitConverter.ToSingle(buf, offset);
        offset += 4;
        return ret;
    }

    public static double ReadDouble(byte[] buf, ref int offset)
    {
        double ret = BitConverter.ToDouble(buf, offset);
        offset += 8;
        return ret;
    }

    public static bool ReadBool(byte[] buf, ref int offset)
    {
        // BitConverter.ToBoolean gives true for any nonzero byte, not just 1.
        bool ret = BitConverter.ToBoolean(buf, offset);
        offset += 1;
        return ret;
    }

    public static Vector3 ReadVector3(byte[] buf, ref int offset)
    {
        Vector3 fvalue = new Vector3();
        // Reads three consecutive 4-byte floats as x, y and z, and moves the offset once by 12
        // after all three; for example, offset 20 reads bytes 20, 24 and 28 and ends at 32.
        fvalue.x = BitConverter.ToSingle(buf, offset);
        fvalue.y = BitConverter.ToSingle(buf, offset + 4);
        fvalue.z = BitConverter.ToSingle(buf, offset + 8);
        offset += 12;
        return fvalue;
    }

    /// <summary>
    /// count is a byte count, and the offset advances by exactly count whatever length the decoded
    /// text has.
    /// </summary>
    public static String ReadString(byte[] buf, ref int offset, int count)
    {
        String str = CoreUtility.Utf8BytesToStringSafe(buf, offset, count);
        offset += count;
        return str;
    }
    /// <summary>
    /// count is in 2-byte units, so count 5 decodes and skips 10 bytes.
    /// </summary>
    public static String ReadUString(byte[] buf, ref int offset, int count)
    {
        String str = CoreUtility.UniBytesToStringSafe(buf, offset, count * 2);
        offset += count * 2;
        return str;
    }
}
