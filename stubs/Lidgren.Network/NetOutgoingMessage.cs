// Stand-in for the Lidgren.Network library, written from Shared's calls: not the real library.
using System;
using System.Reflection;
using System.Text;

namespace Lidgren.Network
{
    public class NetOutgoingMessage : NetBuffer
    {
        public NetOutgoingMessage()
        {
            m_data = new byte[16];
        }

        private void WriteBits(ulong value, int numberOfBits)
        {
            int needed = (m_bitLength + numberOfBits + 7) / 8;
            if (needed > m_data.Length)
                Array.Resize(ref m_data, Math.Max(needed, m_data.Length * 2));
            for (int i = 0; i < numberOfBits; ++i, ++m_bitLength)
            {
                if (((value >> i) & 1) != 0)
                    m_data[m_bitLength >> 3] |= (byte)(1 << (m_bitLength & 7));
            }
        }

        public void Write(bool source) { WriteBits(source ? 1UL : 0UL, 1); }
        public void Write(byte source) { WriteBits(source, 8); }
        public void Write(ushort source) { WriteBits(source, 16); }
        public void Write(int source) { WriteBits((uint)source, 32); }
        public void Write(uint source) { WriteBits(source, 32); }
        public void Write(long source) { WriteBits((ulong)source, 64); }
        public void Write(ulong source) { WriteBits(source, 64); }
        public void Write(float source) { WriteBits((uint)BitConverter.SingleToInt32Bits(source), 32); }

        /// <summary>
        /// The UTF-8 byte count as a 7-bit variable-length number, then the bytes; null goes out
        /// as the empty string.
        /// </summary>
        public void Write(string source)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(source ?? string.Empty);
            uint count = (uint)bytes.Length;
            do
            {
                byte part = (byte)(count & 0x7F);
                count >>= 7;
                Write(count != 0 ? (byte)(part | 0x80) : part);
            } while (count != 0);
            foreach (byte b in bytes)
                Write(b);
        }

        public void WritePadBits()
        {
            WriteBits(0, (8 - (m_bitLength & 7)) & 7);
        }

        /// <summary>
        /// Lidgren's WriteAllFields(object) writes only public instance fields. This stub's
        /// GetAllFields also takes non-public ones.
        /// </summary>
        public void WriteAllFields(object ob)
        {
            foreach (FieldInfo field in GetAllFields(ob.GetType()))
            {
                object value = field.GetValue(ob);
                Type type = field.FieldType;
                if (type == typeof(bool)) Write((bool)value);
                else if (type == typeof(byte)) Write((byte)value);
                else if (type == typeof(int)) Write((int)value);
                else if (type == typeof(uint)) Write((uint)value);
                else if (type == typeof(long)) Write((long)value);
                else if (type == typeof(ulong)) Write((ulong)value);
                else if (type == typeof(float)) Write((float)value);
                else if (type == typeof(string)) Write((string)value);
                else throw new NetException("WriteAllFields cannot write field " + field.Name + " of type " + type);
            }
        }
    }
}
