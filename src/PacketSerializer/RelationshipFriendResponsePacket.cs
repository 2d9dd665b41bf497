/*
 * Defines a 9-byte response record, an 8-byte target GUID plus a response-type byte, and a packet
 * that sends a count-prefixed array of these records. A null or empty array is written as count 0.
 * Reading checks the count against the remaining bytes, then allocates and reads exactly that many
 * records in order.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class RelationshipFriendResponseData
    {
        public ulong TargetGuid;
        public RelationshipResponseTypes ResponseType;

        public void Write(NetOutgoingMessage msg)
        {
            msg.Write(TargetGuid);
            // The response type goes out as a single byte, so only its low 8 bits reach the
            // reader.
            msg.Write((byte)ResponseType);
        }

        public void Read(NetIncomingMessage msg)
        {
            TargetGuid = msg.ReadUInt64();
            ResponseType = (RelationshipResponseTypes)msg.ReadByte();
        }
    }

    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_FRIEND_RESPONSE)]
    public sealed class RelationshipFriendResponsePkt : PacketSerializer
    {
        public RelationshipFriendResponseData[] data;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            if (data != null && data.Length > 0)
            {
                msg.Write(data.Length);
                foreach (var resp in data)
                    resp.Write(msg);
            }
            else
            {
                msg.Write(0);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // 9 is the fixed size of one record. For example, 20 bytes left allows at most 2
            // records, and a count of 3 throws.
            int length = ReadCount(msg, 9);
            data = new RelationshipFriendResponseData[length];
            for (int i = 0; i < length; i++)
            {
                // Each slot needs a new record before Read can fill it.
                data[i] = new RelationshipFriendResponseData();
                data[i].Read(msg);
            }
        }

        private static int ReadCount(NetIncomingMessage msg, int minItemBytes)
        {
            int count = msg.ReadInt32();
            // The long cast keeps count * minItemBytes from overflowing int for large counts.
            if (count < 0 || (long)count * minItemBytes > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count exceeds message length");
            return count;
        }
    }
}
