/*
 * Carries a mine entry and a player GUID, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCE_MINE_GRAB)]
    public sealed class ResourceMineGrabPkt : PacketSerializer
    {
        public int MineEntry;
        public ulong PlayerGuid;
    }
}
