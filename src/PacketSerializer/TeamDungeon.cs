/*
 * Declares two dungeon team messages: one carrying a team, its formation and leader guids plus a
 * warrior-to-avatar map, and one assigning holders to formation slots. Each writes a count before
 * its entries and, on read, rebuilds the collection as a new object instead of adding to the old
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_UPDATE_DUNGEON_TEAM_INFO)]
    public sealed class UpdateDungeonTeamInfoPacket : PacketSerializer
    {
        public UInt64 teamGuid;
        public UInt64 formationGuid;
        public UInt64 leaderGuid;
        public Dictionary<UInt64, int> warriorAppearances = new Dictionary<ulong, int>();

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(teamGuid);
            msg.Write(formationGuid);
            msg.Write(leaderGuid);
            // A null map and an empty map both go out as a count of zero, and the reader always
            // builds a non-null dictionary, so null does not survive a round trip.
            if(warriorAppearances == null || warriorAppearances.Count == 0)
            {
                msg.Write(0);
            }
            else
            {
                msg.Write(warriorAppearances.Count);
                foreach (var kv in warriorAppearances)
                {
                    msg.Write(kv.Key);
                    msg.Write(kv.Value);
                }
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            teamGuid = msg.ReadUInt64();
            formationGuid = msg.ReadUInt64();
            leaderGuid = msg.ReadUInt64();
            // The body is 24 bytes of guids, a 4-byte count and 12 bytes per entry; a count at or
            // below zero yields an empty map.
            int cnt = msg.ReadInt32();
            warriorAppearances = new Dictionary<ulong, int>();
            for (int i = 0; i < cnt; i++)
            {
                UInt64 warrior = msg.ReadUInt64();
                int avatar = msg.ReadInt32();
                // The indexer is used, so a repeated warrior guid keeps the last avatar read
                // instead of throwing.
                warriorAppearances[warrior] = avatar;
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_TEAM_FORMATION_SET_HOLDERS)]
    public sealed class TeamFormationSetHoldersPkt : PacketSerializer
    {
        public UInt64 formationGuid;
        public FormationSlotData[] slotData = new FormationSlotData[0];

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(formationGuid);
            msg.Write(slotData.Length);
            foreach(var data in slotData)
            {
                msg.Write(data.slot);
                msg.Write(data.holder);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            formationGuid = msg.ReadUInt64();
            // The count is checked against the bits left before the array is sized: count 2 needs
            // 192 bits, so with 150 bits left the read stops with a NetException, and the long
            // cast keeps count * 96 from overflowing.
            int count = msg.ReadInt32();
            // each entry is an Int32 slot followed by a UInt64 holder (96 bits)
            if (count < 0 || (long)count * 96 > msg.LengthBits - msg.Position)
                throw new Lidgren.Network.NetException("Invalid formation slot data count");
            slotData = new FormationSlotData[count];
            for(int i = 0; i < count; i++)
            {
                slotData[i].slot = msg.ReadInt32();
                slotData[i].holder = msg.ReadUInt64();
            }
        }
    }
}
