/*
 * Empty packet whose only content is its attribute's opcode.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESOURCEMINE_ADD_PROTECT)]
    public sealed class ResourceMineAddProtectPkt : PacketSerializer
    {

    }
}
