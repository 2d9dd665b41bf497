/*
 * Serializes a union record and a union member record, each after the base Guid and Entry.
 * NetUnion sends four one-byte levels, three ints, a count-prefixed list of technique entry and
 * level pairs, and then two strings. NetUnionMember sends a title byte, its contribution, the
 * player's Guid and an embedded PlayerBaseInfoObject.
 */
using System;
using System.Collections.Generic;
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    //公会的固化属性
    public class NetUnion : NetGameObject
    {
        public byte Level;
        public byte UnionTechniqueRoomLevel;
        public byte UnionMammonGarretLevel;
        public byte UnionStoreLevel;
        public int Rank;
        public int Fund;
        public int UnionMemberCount;
        public String Name;
        public String ChariManName;
        /// <summary>
        /// This must be non-null before Serialize, which reads its Count. Unserialize always
        /// replaces it with a new dictionary.
        /// </summary>
        public Dictionary<int, byte> UnionTechniques;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(Level);
            msg.Write(UnionTechniqueRoomLevel);
            msg.Write(UnionMammonGarretLevel);
            msg.Write(UnionStoreLevel);
            msg.Write(Rank);
            msg.Write(Fund);
            msg.Write(UnionMemberCount);
            // The count prefix is an Int32, and each pair takes an Int32 key plus one byte. A
            // union with 3 techniques therefore adds 4 + 3*5 = 19 bytes here.
            msg.Write(UnionTechniques.Count);
            foreach (var pair in UnionTechniques)
            {
                msg.Write(pair.Key);
                msg.Write(pair.Value);
            }
            // Name and ChariManName come after the technique list rather than beside the other
            // scalar fields, and Unserialize reads them from that same place.
            msg.Write(Name);
            msg.Write(ChariManName);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Level = msg.ReadByte();
            UnionTechniqueRoomLevel = msg.ReadByte();
            UnionMammonGarretLevel = msg.ReadByte();
            UnionStoreLevel = msg.ReadByte();
            Rank = msg.ReadInt32();
            Fund = msg.ReadInt32();
            UnionMemberCount = msg.ReadInt32();
            // The count is used exactly as read, with no check against the bytes left. A negative
            // value simply skips the loop.
            int unionTechniqueCount = msg.ReadInt32();
            UnionTechniques = new Dictionary<int, byte>();
            for (int n = 0; n < unionTechniqueCount; n++)
            {
                int techniqueEntry = msg.ReadInt32();
                byte techniqueLevel = msg.ReadByte();
                // Dictionary.Add throws if an entry appears twice. Keys sent by Serialize come
                // from a Dictionary, so they are unique.
                UnionTechniques.Add(techniqueEntry, techniqueLevel);
            }
            Name = msg.ReadString();
            ChariManName = msg.ReadString();
        }
    }

    //公会成员实时属性
    public class NetUnionMember : NetGameObject
    {
        /// <summary>
        /// Title travels as one byte, so only values from 0 through 255 survive the round trip
        /// through the cast.
        /// </summary>
        public UnionTitleTypes  Title;
        public int              UnionContribute;
        public ulong            PlayerGuid;
        public PlayerBaseInfoObject BaseInfoObject;

        /// <summary>
        /// BaseInfoObject is created up front because Unserialize reads into it in place, including
        /// on instances built by NetGameObject.CreateInstance.
        /// </summary>
        public NetUnionMember()
        {
            BaseInfoObject = new PlayerBaseInfoObject();
        }

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write((byte)Title);
            msg.Write(UnionContribute);
            msg.Write(PlayerGuid);
            // The profile block is written after PlayerGuid, so it always ends the member record.
            BaseInfoObject.Write(msg);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Title = (UnionTitleTypes)msg.ReadByte();
            UnionContribute = msg.ReadInt32();
            PlayerGuid      = msg.ReadUInt64();
            BaseInfoObject.Read(msg);
        }
    }
}
