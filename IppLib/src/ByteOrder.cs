using System;

namespace IppLib
{
    /// <summary>
    /// The printing protocol writes every length and integer in network byte order, most
    /// significant byte first.
    /// </summary>
    public static class ByteOrder
    {
        public static byte[] WriteBytes(ushort value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }
        public static byte[] WriteBytes(uint value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
