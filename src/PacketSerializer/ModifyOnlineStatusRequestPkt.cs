/*
 * Packet holding one byte of online status, bound to its opcode by its attribute.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_MODIFY_ONLINESTATUS_REQUEST)]
    public sealed class ModifyOnlineStatusRequestPkt : PacketSerializer
    {
        public byte OnlineStatus;
    }
}
