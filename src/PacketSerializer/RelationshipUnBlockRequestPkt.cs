/*
 * Request carrying only a target GUID, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_UNBLOCK_REQUEST)]
    public sealed class RelationshipUnBlockRequestPkt : PacketSerializer
    {
        public ulong TargetGuid;
    }
}
