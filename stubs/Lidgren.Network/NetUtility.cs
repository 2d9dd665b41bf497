// Stand-in for the Lidgren.Network library, written from Shared's calls: not the real library.
using System;

namespace Lidgren.Network
{
    public static class NetUtility
    {
        public static string ToHexString(byte[] data)
        {
            return Convert.ToHexString(data);
        }

        public static byte[] ToByteArray(string hexString)
        {
            return Convert.FromHexString(hexString);
        }
    }
}
