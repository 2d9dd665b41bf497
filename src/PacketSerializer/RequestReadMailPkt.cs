/*
 * CMSG_REQUEST_READ_MAIL request carrying a single 64-bit guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_REQUEST_READ_MAIL)]
    public sealed class RequestReadMailPkt : PacketSerializer
    {
        public ulong guid;

    }
}
