// Stand-in for the Lidgren.Network library, written from Shared's calls: not the real library.
using System;
using System.Linq;
using System.Reflection;

namespace Lidgren.Network
{
    /// <summary>
    /// The bytes of a message, packed bit by bit: a bool takes one bit and the next value starts
    /// right after it, unless pad bits move it to the next byte.
    /// </summary>
    public class NetBuffer
    {
        protected byte[] m_data;
        protected int m_bitLength;

        public byte[] Data { get { return m_data; } }
        public int LengthBits { get { return m_bitLength; } }
        public int LengthBytes { get { return (m_bitLength + 7) / 8; } }

        /// <summary>
        /// The instance fields that WriteAllFields and ReadAllFields carry, in the same order on
        /// both sides; private fields of base classes are not among them.
        /// </summary>
        protected static FieldInfo[] GetAllFields(Type type)
        {
            return type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderBy(f => f.Name, StringComparer.Ordinal).ToArray();
        }
    }
}
