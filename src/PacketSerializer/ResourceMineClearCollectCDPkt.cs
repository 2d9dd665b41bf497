/*
 * Carries only a mine entry, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCEMINE_CLEAR_COLLECTCD)]
    public sealed class ResourceMineClearCollectCDPkt : PacketSerializer
    {
        public int MineEntry;
    }
}
