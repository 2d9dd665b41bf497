/*
 * Carries a sender GUID, a sender name and message text, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_RECV_MESSAGE)]
    public sealed class RelationshipSendMessagePkt : PacketSerializer
    {
        public ulong SenderGuid;
        public string SendName;
        public string Message;
    }
}
