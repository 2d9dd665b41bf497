/*
 * CMSG_RESPONSE_REMOVE_MAIL packet carrying a single 64-bit guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESPONSE_REMOVE_MAIL)]
    public sealed class ResponseRemoveMailPkt : PacketSerializer
    {
        public ulong guid;
    }
}
