/*
 * Carries a receiver GUID and message text, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_SEND_MESSAGE)]
    public sealed class RelationshipRecvMessagePkt : PacketSerializer
    {
        public ulong ReceiverGuid;
        public string Message;
    }
}
