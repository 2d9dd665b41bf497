/*
 * Empty request packet whose only content is its attribute's opcode.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_RECOMMAND_REQUEST)]
    public sealed class RelationshipRecommandRequestPkt : PacketSerializer
    {
        
    }
}
