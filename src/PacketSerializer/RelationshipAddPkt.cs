/*
 * Serializes a relationship record through its own Write and Read, then one echo byte.
 * Relationship must be set before serializing, and reading creates a fresh record before filling
 * it.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_ADD)]
    public sealed class RelationshipAddPkt : PacketSerializer
    {
        public NetRelationshipInit Relationship;
        public byte NeedsEcho;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            Relationship.Write(msg);
            msg.Write(NeedsEcho);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Relationship = new NetRelationshipInit();
            Relationship.Read(msg);
            NeedsEcho = msg.ReadByte();
        }
    }
}
