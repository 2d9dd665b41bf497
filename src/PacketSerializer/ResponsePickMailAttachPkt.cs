/*
 * CMSG_RESPONSE_PICK_MAILATTACH packet pairing a 64-bit guid with a success flag.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RESPONSE_PICK_MAILATTACH)]
    public sealed class ResponsePickMailAttachPkt : PacketSerializer
    {
        public ulong guid;

        public bool isSuccess;
    }
}
