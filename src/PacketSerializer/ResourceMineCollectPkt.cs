/*
 * Carries only a mine entry, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCE_MINE_COLLECT)]
    public sealed class ResourceMineCollectPkt : PacketSerializer
    {
        public int MineEntry;
    }
}
