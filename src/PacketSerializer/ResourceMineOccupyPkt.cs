/*
 * Carries only a mine entry, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCE_MINE_OCCUPY)]
    public sealed class ResourceMineOccupyPkt : PacketSerializer
    {
        public int MineEntry;
    }
}
