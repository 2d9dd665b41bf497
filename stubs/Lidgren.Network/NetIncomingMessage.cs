// Stand-in for the Lidgren.Network library, written from Shared's calls: not the real library.
using System;
using System.Reflection;
using System.Text;

namespace Lidgren.Network
{
    public class NetIncomingMessage : NetBuffer
    {
        private long m_readPosition;

        /// <summary>
        /// Takes what the network delivered: the bytes and bit length of an outgoing message.
        /// </summary>
        public NetIncomingMessage(byte[] data, int lengthBits)
        {
            m_data = data;
            m_bitLength = lengthBits;
        }

        /// <summary>
        /// The read position, in bits.
        /// </summary>
        public long Position { get { return m_readPosition; } }
        public int PositionInBytes { get { return (int)(m_readPosition / 8); } }

        private ulong ReadBits(int numberOfBits)
        {
            if (m_readPosition + numberOfBits > m_bitLength)
                throw new NetException("Reading " + numberOfBits + " bits past the end of the message");
            ulong value = 0;
            for (int i = 0; i < numberOfBits; ++i, ++m_readPosition)
            {
                if ((m_data[m_readPosition >> 3] & (1 << (int)(m_readPosition & 7))) != 0)
                    value |= 1UL << i;
            }
            return value;
        }

        public bool ReadBoolean() { return ReadBits(1) != 0; }
        public byte ReadByte() { return (byte)ReadBits(8); }
        public ushort ReadUInt16() { return (ushort)ReadBits(16); }
        public int ReadInt32() { return (int)ReadBits(32); }
        public uint ReadUInt32() { return (uint)ReadBits(32); }
        public long ReadInt64() { return (long)ReadBits(64); }
        public ulong ReadUInt64() { return ReadBits(64); }
        public float ReadFloat() { return BitConverter.Int32BitsToSingle((int)ReadBits(32)); }
        public float ReadSingle() { return ReadFloat(); }

        public string ReadString()
        {
            ulong count = 0;
            for (int shift = 0; ; shift += 7)
            {
                if (shift > 28)
                    throw new NetException("Malformed string length");
                byte part = ReadByte();
                count |= (ulong)(part & 0x7F) << shift;
                if ((part & 0x80) == 0)
                    break;
            }
            if (count > (ulong)((m_bitLength - m_readPosition) / 8))
                throw new NetException("String of " + count + " bytes is longer than the message");
            byte[] bytes = new byte[count];
            for (int i = 0; i < bytes.Length; ++i)
                bytes[i] = ReadByte();
            return Encoding.UTF8.GetString(bytes);
        }

        public void ReadPadBits()
        {
            ReadBits((8 - (int)(m_readPosition & 7)) & 7);
        }

        /// <summary>
        /// Lidgren's ReadAllFields(object) reads only public instance fields. This stub's
        /// GetAllFields also takes non-public ones.
        /// </summary>
        public void ReadAllFields(object target)
        {
            foreach (FieldInfo field in GetAllFields(target.GetType()))
            {
                Type type = field.FieldType;
                object value;
                if (type == typeof(bool)) value = ReadBoolean();
                else if (type == typeof(byte)) value = ReadByte();
                else if (type == typeof(int)) value = ReadInt32();
                else if (type == typeof(uint)) value = ReadUInt32();
                else if (type == typeof(long)) value = ReadInt64();
                else if (type == typeof(ulong)) value = ReadUInt64();
                else if (type == typeof(float)) value = ReadFloat();
                else if (type == typeof(string)) value = ReadString();
                else throw new NetException("ReadAllFields cannot read field " + field.Name + " of type " + type);
                field.SetValue(target, value);
            }
        }
    }
}
