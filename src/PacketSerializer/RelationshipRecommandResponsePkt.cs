/*
 * Sends a count-prefixed array of relationship records, each written by NetRelationshipInit, with
 * count 0 for null or empty. Reading allocates one new record per counted entry and fills the
 * records in order.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_RECOMMAND_RESPONSE)]
    public sealed class RelationshipRecommandResponsePkt : PacketSerializer
    {
        public NetRelationshipInit[] data;
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            if (data != null && data.Length > 0)
            {
                msg.Write(data.Length);
                foreach (var relationship in data)
                    relationship.Write(msg);
            }
            else
            {
                msg.Write(0);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int length = msg.ReadInt32();
            // A count of 0 yields an empty array, not null.
            data = new NetRelationshipInit[length];
            for (int i = 0; i < length; i++)
            {
                data[i] = new NetRelationshipInit();
                data[i].Read(msg);
            }
        }
    }
}
