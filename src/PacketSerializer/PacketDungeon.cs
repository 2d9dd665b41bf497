/*
 * Declares empty enter and exit packets for the team dungeon hall, and a plain data class
 * describing one dungeon room.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_ENTER_TEAM_DUNGEON_HALL)]
    public sealed class EnterTeamDungeonHallPacket : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_EXIT_TEAM_DUNGEON_HALL)]
    public sealed class ExitTeamDungeonHallPacket : PacketSerializer
    {
    }

    public sealed class NetDungeonRoomInfo
    {
        public int id;
        public int dungeonEntry;
        public string name;
        /// <summary>
        /// Stored as a byte, so it holds values from 0 to 255.
        /// </summary>
        public byte count;
        public byte gender;
        public byte career;
    }
}
