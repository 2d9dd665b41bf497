/*
 * Carries a mine entry and a nearby-type byte, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCE_MINE_NEARBY)]
    public sealed class RequestResourceMineNearByPkt : PacketSerializer
    {
        public int MineEntry;
        public byte ResourceMineNearbyType;
    }
}
