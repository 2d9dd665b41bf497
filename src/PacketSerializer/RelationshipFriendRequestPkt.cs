/*
 * Sends a reason string, then a count-prefixed list of target names, with count 0 for a null or
 * empty array. Reading follows the same order and checks the count against the remaining bytes
 * before allocating.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_RELATIONSHIP_FRIEND_REQUEST)]
    public sealed class RelationshipFriendRequestPkt : PacketSerializer
    {
        public string[] TargetNames;
        public string Reason;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Reason);
            if (TargetNames != null && TargetNames.Length > 0)
            {
                msg.Write(TargetNames.Length);
                foreach (var name in TargetNames)
                    msg.Write(name);
            }
            else
            {
                msg.Write(0);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Reason = msg.ReadString();

            // Each name takes at least one byte, hence a minimum of 1 per item.
            int len = ReadCount(msg, 1);
            TargetNames = new string[len];
            for (int i = 0; i < len; i++)
                TargetNames[i] = msg.ReadString();
        }

        /// <summary>
        /// Rejects negative counts and counts whose minimum size exceeds the unread bytes. For
        /// example, 5 bytes left allows a count of 5 but not 6. The long cast keeps the product
        /// from overflowing.
        /// </summary>
        private static int ReadCount(NetIncomingMessage msg, int minItemBytes)
        {
            int count = msg.ReadInt32();
            if (count < 0 || (long)count * minItemBytes > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count exceeds message length");
            return count;
        }
    }
}
