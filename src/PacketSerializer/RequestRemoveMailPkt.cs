/*
 * CMSG_REQUEST_REMOVE_MAIL request carrying a single 64-bit guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_REQUEST_REMOVE_MAIL)]
    public sealed class RequestRemoveMailPkt : PacketSerializer
    {
        public ulong guid;
    }
}
