/*
 * Sends an online status byte, an 8-byte GUID and a signature, then a count-prefixed list of
 * relationship records, each encoded by NetRelationshipInit itself. A null or empty list is
 * written as count 0. Reading follows the same order and builds one new record per counted entry.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RELATIONSHIP_INIT)]
    public sealed class RelationshipInitPkt : PacketSerializer
    {
        public byte OnlineStatus;
        public ulong MarketGuid;
        public string Signature;
        public NetRelationshipInit[] RelationshipList;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(OnlineStatus);
            msg.Write(MarketGuid);
            msg.Write(Signature);

            // Null and empty lists produce the same bytes, so after a round trip the reader sees
            // an array, possibly an empty one.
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
            OnlineStatus = msg.ReadByte();
            MarketGuid = msg.ReadUInt64();
            Signature = msg.ReadString();

            int len = msg.ReadInt32();
            // A count of 0 yields an empty array rather than null.
            RelationshipList = new NetRelationshipInit[len];
            for (int i = 0; i < len; i++)
            {
                RelationshipList[i] = new NetRelationshipInit();
                RelationshipList[i].Read(msg);
            }
        }
    }
}
