/*
 * CMSG_REQUEST_PICK_MAILATTACH request carrying a single 64-bit guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_REQUEST_PICK_MAILATTACH)]
    public sealed class RequestPickMailAttachPkt : PacketSerializer
    {
        public ulong guid;
    }
}
