/*
 * Carries only a target GUID, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_REMOVE)]
    public sealed class RelationshipRemovePkt : PacketSerializer
    {
        public ulong TargetGuid;
    }
}
