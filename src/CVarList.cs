/*
 * Carries a list of mixed values as one field: an Int32 count, then a tag byte and the value for
 * each element. Unserialize checks the count against the bits left before it reads anything. It
 * then rebuilds each element as the same boxed type that was written.
 */
using System;
using System.Collections.Generic;
using Lidgren.Network;

namespace Shared
{
    /// <summary>
    /// A list of values of mixed types that a packet carries as one field: the Int32 count, then a
    /// type byte and the value for each element.
    /// </summary>
    public class CVarList : List<object>
    {
        /// <summary>
        /// These byte values are the wire tags, so both ends must agree on them. Only these eight
        /// CLR types can travel, so short, double or null are refused.
        /// </summary>
        private enum VarTypes : byte
        {
            Bool = 1,
            Byte = 2,
            Int = 3,
            UInt = 4,
            Long = 5,
            ULong = 6,
            Float = 7,
            String = 8,
        }

        /// <summary>
        /// A null list goes out as an empty one.
        /// </summary>
        public static void Serialize(CVarList list, NetOutgoingMessage msg)
        {
            // The count is written even for a null list, so the reader always finds an Int32. A
            // null list therefore comes back as an empty list, not null.
            msg.Write(list == null ? 0 : list.Count);
            if (list == null)
                return;
            foreach (object value in list)
            {
                // Matching goes by the boxed runtime type, so a boxed double such as 1.5 falls
                // through to default.
                switch (value)
                {
                    case bool v: msg.Write((byte)VarTypes.Bool); msg.Write(v); break;
                    case byte v: msg.Write((byte)VarTypes.Byte); msg.Write(v); break;
                    case int v: msg.Write((byte)VarTypes.Int); msg.Write(v); break;
                    case uint v: msg.Write((byte)VarTypes.UInt); msg.Write(v); break;
                    case long v: msg.Write((byte)VarTypes.Long); msg.Write(v); break;
                    case ulong v: msg.Write((byte)VarTypes.ULong); msg.Write(v); break;
                    case float v: msg.Write((byte)VarTypes.Float); msg.Write(v); break;
                    case string v: msg.Write((byte)VarTypes.String); msg.Write(v); break;
                    // This throws after the count and any earlier elements are already in msg,
                    // leaving a partial field behind.
                    default: throw new NetException("CVarList cannot carry a value of type " + (value == null ? "null" : value.GetType().ToString()));
                }
            }
        }

        public static CVarList Unserialize(NetIncomingMessage msg)
        {
            // For example, with 100 bits left after the count, at most 100 / 9 = 11 elements pass
            // the check below. A forged int.MaxValue fails at once instead of looping until the
            // bits run out.
            int count = msg.ReadInt32();
            // Each element takes at least its type byte and one bit.
            if (count < 0 || count > (msg.LengthBits - msg.Position) / (8 + 1))
                throw new NetException("Invalid element count: " + count);
            CVarList list = new CVarList();
            for (int i = 0; i < count; ++i)
            {
                // Casting an unknown byte to the enum does not fail, so an undefined tag such as
                // 200 reaches the default case.
                VarTypes type = (VarTypes)msg.ReadByte();
                switch (type)
                {
                    case VarTypes.Bool: list.Add(msg.ReadBoolean()); break;
                    case VarTypes.Byte: list.Add(msg.ReadByte()); break;
                    case VarTypes.Int: list.Add(msg.ReadInt32()); break;
                    case VarTypes.UInt: list.Add(msg.ReadUInt32()); break;
                    case VarTypes.Long: list.Add(msg.ReadInt64()); break;
                    case VarTypes.ULong: list.Add(msg.ReadUInt64()); break;
                    case VarTypes.Float: list.Add(msg.ReadFloat()); break;
                    case VarTypes.String: list.Add(msg.ReadString()); break;
                    default: throw new NetException("Unknown CVarList type byte: " + (byte)type);
                }
            }
            // Elements come back as their own types, for example -5 as int and 7u as uint, so
            // Equals on each element matches what was sent.
            return list;
        }
    }
}
