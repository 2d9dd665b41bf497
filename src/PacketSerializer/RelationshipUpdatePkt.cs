/*
 * Sends a count-prefixed array of relationship update records, with count 0 for a null or empty
 * array. Each record is 12 bytes as written by NetRelationshipUpdate. Reading builds one new
 * record per counted entry in wire order.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_UPDATE)]
    public sealed class RelationshipUpdatePkt : PacketSerializer
    {
        public NetRelationshipUpdate[] RelationshipList;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            if (RelationshipList != null && RelationshipList.Length > 0)
            {
                msg.Write(RelationshipList.Length);
                foreach (var relationship in RelationshipList)
                    relationship.Write(msg);
            }
            else
            {
                msg.Write(0);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // For example, a count of 3 is followed by 36 bytes of records.
            int len = msg.ReadInt32();
            RelationshipList = new NetRelationshipUpdate[len];
            for (int i = 0; i < len; i++)
            {
                RelationshipList[i] = new NetRelationshipUpdate();
                RelationshipList[i].Read(msg);
            }
        }
    }
}
