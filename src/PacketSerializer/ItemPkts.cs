/*
 * Declares item-related packets and one reusable record, SchemePointData. Packets with an array
 * write the array's length before calling each element's own Serialize. Packets that declare only
 * fields do not override the serialization methods, so the PacketSerializer base class decides how
 * they are encoded.
 */
using System;
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// There is no override here, so encoding of these two ints falls to the base class.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_ITEM_TRANSFORM_RESULT)]
    public sealed class ItemTransformResultPkt : PacketSerializer
    {
        public int dstItemEntry = 0;
        public int dstItemCount = 0;

    }
    /// <summary>
    /// A fixed 64-bit record of two Int32 values. Unserialize reads them in the same order
    /// Serialize writes them.
    /// </summary>
    public class SchemePointData
    {
        public int SchemeEntry;
        public int Point;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(SchemeEntry);
            msg.Write(Point);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            SchemeEntry = msg.ReadInt32();
            Point = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.CMSG_ITEM_SET_TRAIN_SCHEME)]
    public sealed class ItemSetTrainSchemePkt : PacketSerializer
    {
        public UInt64 OwnerGuid;
        public UInt64 EquipGuid;
        /// <summary>
        /// Starting with an empty array means a freshly built packet serializes as a zero count,
        /// where a null array would throw on Length.
        /// </summary>
        public SchemePointData[] SchemeData = new SchemePointData[0];

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(OwnerGuid);
            msg.Write(EquipGuid);

            msg.Write(SchemeData.Length);
            foreach (var scheme in SchemeData)
                scheme.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            OwnerGuid = msg.ReadUInt64();
            EquipGuid = msg.ReadUInt64();
            int schemeNum = msg.ReadInt32();
            // The divisor is 64 because each SchemePointData is two Int32 values. For example, 200
            // unread bits after the two GUIDs allow at most 3 entries.
            if (schemeNum < 0 || schemeNum > (msg.LengthBits - msg.Position) / 64)
                throw new NetException("Invalid scheme count: " + schemeNum);
            SchemeData = new SchemePointData[schemeNum];
            for (int i = 0; i < schemeNum; ++i)
            { SchemeData[i] = new SchemePointData(); SchemeData[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// Declares only fields. Encoding comes from the base class.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_USE_ITEM)]
    public sealed class CustomUseItemPkt : PacketSerializer
    {
        public UInt64 guid = 0;
        public bool isAll;
    }

}
