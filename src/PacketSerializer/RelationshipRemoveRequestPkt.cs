/*
 * Request carrying only a target GUID, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_REMOVE_REQUEST)]
    public sealed class RelationshipRemoveRequestPkt : PacketSerializer
    {
        public ulong TargetGuid;
    }
}
