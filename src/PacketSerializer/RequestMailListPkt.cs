/*
 * CMSG_REQUEST_MAILLIST client request; it carries no fields of its own.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_REQUEST_MAILLIST)]
    public sealed class RequestMailListPkt : PacketSerializer
    {
    }
}
