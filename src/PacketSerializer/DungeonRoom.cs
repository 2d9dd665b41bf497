/*
 * Declares the messages for team dungeon rooms, each bound to an opcode by its PacketOpcode
 * attribute: the full room list, single-room create, destroy and data updates, join, create and
 * leave requests with their results, and the member roster in add, remove, update and full-list
 * forms. Classes that override SerializeInternal and UnserializeInternal write their fields in a
 * fixed order and must read them back in exactly that order, because the body carries no field
 * tags and one misplaced read shifts every later value. The member packets share one 34-byte
 * layout per member taken from TeamDungeonRoomMemberInfo. The other classes declare only fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_UPDATE_TEAM_DUNGEON_ROOMS_ALL)]
    public sealed class UpdateTeamDungeonRoomsAllPacket : PacketSerializer
    {
        /// <summary>
        /// Holds the rooms to send; on read, decoded rooms are appended to this list in wire order.
        /// </summary>
        public List<NetDungeonRoomInfo> rooms = new List<NetDungeonRoomInfo>();

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            // An Int32 count comes before the entries so the reader knows how many six-field
            // groups follow; an empty list writes only this count.
            msg.Write(rooms.Count);
            foreach(var room in rooms)
            {
                msg.Write(room.id);
                msg.Write(room.dungeonEntry);
                msg.Write(room.name);
                // count, gender and career are read back with ReadByte, so each must go on the
                // wire as one byte or the next room's id would be read from the wrong offset.
                msg.Write(room.count);
                msg.Write(room.gender);
                msg.Write(room.career);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // A count of zero or below skips the loop and adds no rooms.
            int cnt = msg.ReadInt32();
            for(int i = 0; i < cnt; i++)
            {
                var room = new NetDungeonRoomInfo();
                room.id = msg.ReadInt32();
                room.dungeonEntry = msg.ReadInt32();
                room.name = msg.ReadString();
                room.count = msg.ReadByte();
                room.gender = msg.ReadByte();
                room.career = msg.ReadByte();
                rooms.Add(room);
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_TEAM_DUNGEON_ROOM)]
    public sealed class UpdateTeamDungeonRoomPacket : PacketSerializer
    {
        public int id;
        /// <summary>
        /// Decides which fields follow the id and op header; the same switch chooses the payload on
        /// both the write and read sides.
        /// </summary>
        public TeamDungeonRoomUpdateOps op;

        public string name;
        public int dungeonEntry;
        public byte count;
        public byte gender;
        public byte career;

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(id);
            // The op travels as a single byte and is cast back to the enum on read.
            msg.Write((byte)op);
            
            switch(op)
            {
                // Create carries the full room description in the same per-room order used by the
                // full room list.
                case TeamDungeonRoomUpdateOps.Create:
                    msg.Write(name);
                    msg.Write(dungeonEntry);
                    msg.Write(count);
                    msg.Write(gender);
                    msg.Write(career);
                    break;

                // Destroy sends only the id and op header, five bytes in all.
                case TeamDungeonRoomUpdateOps.Destroy:
                    break;

                // Data updates only the member count: 4 bytes of id, 1 of op and 1 of count make a
                // 6-byte body. An op outside these three cases writes only the header.
                case TeamDungeonRoomUpdateOps.Data:
                    msg.Write(count);
                    break;
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            id = msg.ReadInt32();
            op = (TeamDungeonRoomUpdateOps)msg.ReadByte();
            // An unrecognised op reads nothing more, so the payload fields keep whatever values
            // they held before.
            switch (op)
            {
                case TeamDungeonRoomUpdateOps.Create:
                    name = msg.ReadString();
                    dungeonEntry = msg.ReadInt32();
                    count = msg.ReadByte();
                    gender = msg.ReadByte();
                    career = msg.ReadByte();
                    break;
                case TeamDungeonRoomUpdateOps.Destroy:
                    break;
                case TeamDungeonRoomUpdateOps.Data:
                    count = msg.ReadByte();
                    break;
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_JOIN_TEAM_DUNGEON_ROOM)]
    public sealed class JoinTeamDungeonRoomPacket : PacketSerializer
    {
        public int room;
        /// <summary>
        /// Starts at -1 rather than 0 until a sender assigns it.
        /// </summary>
        public int uniqueRoomId = -1;
    }

    [PacketOpcode(Opcodes.CMSG_CREATE_TEAM_DUNGEON_ROOM)]
    public sealed class CreateTeamDungeonRoomPacket : PacketSerializer
    {
        public int dungeonEntry;
    }

    [PacketOpcode(Opcodes.SMSG_JOIN_ROOM_RESULT)]
    public sealed class JoinRoomResultPacket : PacketSerializer
    {
        public int dungeonEntry;
        public int roomId;
        public byte slot;

        /// <summary>
        /// The result is kept as a byte and exposed through Result, which casts between it and
        /// JoinRoomResults in both directions.
        /// </summary>
        byte result;
        public JoinRoomResults Result
        {
            get
            {
                return (JoinRoomResults)result;
            }
            set
            {
                result = (byte)value;
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_CREATE_ROOM_RESULT)]
    public sealed class CreateRoomResultPacket : PacketSerializer
    {
        public int dungeonEntry;
        public int roomId;
        public byte slot;

        /// <summary>
        /// Same byte-backed pattern as JoinRoomResultPacket, but cast to CreateRoomResults.
        /// </summary>
        byte result;
        public CreateRoomResults Result
        {
            get
            {
                return (CreateRoomResults)result;
            }
            set
            {
                result = (byte)value;
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_LEAVE_TEAM_DUNGEON_ROOM)]
    public sealed class LeaveTeamDungeonRoomPacket : PacketSerializer
    {
    }

    #region RoomMember
    /// <summary>
    /// One roster entry; as sent by the member packets it takes 34 bytes: slot 1, three 8-byte
    /// guids, two 4-byte avatars and ready 1.
    /// </summary>
    public sealed class TeamDungeonRoomMemberInfo
    {
        public byte slot;
        public UInt64 playerGuid;
        public UInt64 teamWarriorGuid;
        public UInt64 teamPetGuid;
        public int teamWarriorAvatar;
        public int teamPetAvatar;
        /// <summary>
        /// ready is a byte here, while TeamDungeonRoomSetReadyPacket carries it as a bool.
        /// </summary>
        public byte ready;
    }

    [PacketOpcode(Opcodes.SMSG_TEAM_DUNGEON_ROOM_ADD_MEMBER)]
    public sealed class TeamDungeonRoomAddMemberPacket : PacketSerializer
    {
        /// <summary>
        /// Initialised so a packet whose member was never set still serializes a member of default
        /// values instead of failing on null.
        /// </summary>
        public TeamDungeonRoomMemberInfo member = new TeamDungeonRoomMemberInfo();

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(member.slot);
            msg.Write(member.playerGuid);
            msg.Write(member.teamWarriorGuid);
            msg.Write(member.teamPetGuid);
            msg.Write(member.teamWarriorAvatar);
            msg.Write(member.teamPetAvatar);
            msg.Write(member.ready);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // A fresh instance is created before reading, so an earlier member object held by the
            // packet is not changed in place.
            member = new TeamDungeonRoomMemberInfo();
            member.slot = msg.ReadByte();
            member.playerGuid = msg.ReadUInt64();
            member.teamWarriorGuid = msg.ReadUInt64();
            member.teamPetGuid = msg.ReadUInt64();
            member.teamWarriorAvatar = msg.ReadInt32();
            member.teamPetAvatar = msg.ReadInt32();
            member.ready = msg.ReadByte();
        }
    }

    [PacketOpcode(Opcodes.SMSG_TEAM_DUNGEON_ROOM_REMOVE_MEMBER)]
    public sealed class TeamDungeonRoomRemoveMemberPacket : PacketSerializer
    {
        public byte slot;
    }

    [PacketOpcode(Opcodes.SMSG_TEAM_DUNGEON_ROOM_UPATE_MEMBER)]
    public sealed class TeamDungeonRoomUpdateMemberPacket : PacketSerializer
    {
        /// <summary>
        /// Uses exactly the field order of TeamDungeonRoomAddMemberPacket, so both decode the same
        /// 34-byte body.
        /// </summary>
        public TeamDungeonRoomMemberInfo member = new TeamDungeonRoomMemberInfo();
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(member.slot);
            msg.Write(member.playerGuid);
            msg.Write(member.teamWarriorGuid);
            msg.Write(member.teamPetGuid);
            msg.Write(member.teamWarriorAvatar);
            msg.Write(member.teamPetAvatar);
            msg.Write(member.ready);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            member = new TeamDungeonRoomMemberInfo();
            member.slot = msg.ReadByte();
            member.playerGuid = msg.ReadUInt64();
            member.teamWarriorGuid = msg.ReadUInt64();
            member.teamPetGuid = msg.ReadUInt64();
            member.teamWarriorAvatar = msg.ReadInt32();
            member.teamPetAvatar = msg.ReadInt32();
            member.ready = msg.ReadByte();
        }
    }

    [PacketOpcode(Opcodes.CMSG_QUERY_TEAM_DUNGEON_ROOM_MEMBERS)]
    public sealed class QueryTeamDungeonRoomMembersPacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_TEAM_DUNGEON_ROOM_MEMBERS)]
    public sealed class UpdateTeamDungeonRoomMembersPacket : PacketSerializer
    {
        /// <summary>
        /// Starts empty so serializing an unset packet writes a count of zero.
        /// </summary>
        public TeamDungeonRoomMemberInfo[] members = new TeamDungeonRoomMemberInfo[0];
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            // With three members the body is 4 bytes of count plus 3 × 34 = 106 bytes.
            msg.Write(members.Length);
            foreach(var member in members)
            {
                msg.Write(member.slot);
                msg.Write(member.playerGuid);
                msg.Write(member.teamWarriorGuid);
                msg.Write(member.teamPetGuid);
                msg.Write(member.teamWarriorAvatar);
                msg.Write(member.teamPetAvatar);
                msg.Write(member.ready);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            int cnt = msg.ReadInt32();
            // The array is sized from the wire count before any entry is read; a negative count
            // makes this allocation throw.
            members = new TeamDungeonRoomMemberInfo[cnt];
            for(int i = 0; i < cnt; i++)
            {
                members[i] = new TeamDungeonRoomMemberInfo();
                members[i].slot = msg.ReadByte();
                members[i].playerGuid = msg.ReadUInt64();
                members[i].teamWarriorGuid = msg.ReadUInt64();
                members[i].teamPetGuid = msg.ReadUInt64();
                members[i].teamWarriorAvatar = msg.ReadInt32();
                members[i].teamPetAvatar = msg.ReadInt32();
                members[i].ready = msg.ReadByte();

            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_SET_TEAM_DUNGEON_ROOM_WARRIOR)]
    public sealed class SetTeamDungeonRoomWarriorPacket : PacketSerializer
    {
        public UInt64 warrior;
    }

    [PacketOpcode(Opcodes.CMSG_TEAM_DUNGEON_ROOM_SET_READY)]
    public sealed class TeamDungeonRoomSetReadyPacket : PacketSerializer
    {
        public bool ready = false;
    }
    #endregion
}
