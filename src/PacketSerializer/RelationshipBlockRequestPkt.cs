/*
 * Carries only the target GUID, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_BLOCK_REQUEST)]
    public sealed class RelationshipBlockRequestPkt : PacketSerializer
    {
        public ulong TargetGuid;
    }
}
