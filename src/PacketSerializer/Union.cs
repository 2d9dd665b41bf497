/*
 * Declares the union messages, each bound to an opcode: list, create, join, quit, open, close,
 * title and dismissal requests, the player's union guid, the union list reply and technique
 * upgrades. Only the title request and the list reply define their wire layout here, and the list
 * reply hands each entry to NetUnion's own Serialize and Unserialize.
 */
using System;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_UNION_LIST)]
    public sealed class UnionListPacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UNION_CREATE)]
    public sealed class UnionCreatePacket : PacketSerializer
    {
        public string unionName;
    }

    [PacketOpcode(Opcodes.CMSG_UNION_REQUEST_JOIN)]
    public sealed class UnionRequestJoinPacket : PacketSerializer
    {
        public UInt64 unionGuid;
    }

    [PacketOpcode(Opcodes.CMSG_UNION_QUIT)]
    public sealed class UnionQuitPacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UNION_OPEN)]
    public sealed class UnionOpenPacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UNION_CLOSE)]
    public sealed class UnionClosePacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UNION_SET_TITLE)]
    public sealed class UnionSetTitlePacket : PacketSerializer
    {
        public UInt64 targetGuid;
        public UnionTitleTypes targetTitle;
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            // The title byte is written before the guid, the reverse of the field order above, and
            // the reader follows that order; changing only one side would misread both values.
            msg.Write((byte)targetTitle);
            msg.Write(targetGuid);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            targetTitle = (UnionTitleTypes)msg.ReadByte();
            targetGuid = msg.ReadUInt64();
        }
    }

    [PacketOpcode(Opcodes.CMSG_UNION_FIRE_MEMBER)]
    public sealed class UnionFireMemberPacket : PacketSerializer
    {
        public UInt64 targetGuid;
    }

    [PacketOpcode(Opcodes.SMSG_UNION_MAINPLAYER_INIT)]
    public sealed class UnionMainPlayerInfoResponsePacket : PacketSerializer
    {
        public UInt64 unionGuid;
    }

    [PacketOpcode(Opcodes.SMSG_UNION_LIST_RESPONSE)]
    public sealed class UnionListResponsePacket : PacketSerializer
    {
        /// <summary>
        /// No default array is assigned, so it must be set before serializing; reading replaces it
        /// with a new array sized from the wire count.
        /// </summary>
        public NetUnion[] unionList;

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(unionList.Length);
            foreach (var union in unionList)
            {
                union.Serialize(msg);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // A negative count makes the array allocation throw, and zero yields an empty list.
            int cnt = msg.ReadInt32();
            unionList = new NetUnion[cnt];
            for (int i = 0; i < cnt; i++)
            {
                // Each entry is a fresh NetUnion that reads its own fields, so entries keep the
                // order in which they were sent.
                var union = new NetUnion();
                union.Unserialize(msg);
                unionList[i] = union;
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_UNION_TECHNIQUE_UPGRADE)]
    public sealed class UnionTechniqueUpgradePacket : PacketSerializer
    {
        public int TechniqueEntry;
    }

    [PacketOpcode(Opcodes.CMSG_UNION_MEMBER_TECHNIQUE_UPGRADE)]
    public sealed class UnionMemberTechniqueUpgradePacket : PacketSerializer
    {
        public int TechniqueEntry;
    }
}
