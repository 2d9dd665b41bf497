/*
 * Carries a factory's state after the base Guid and Entry: the Opened and Working flags,
 * OpenVipLevel as one byte, then the item entry, item count and elapsed seconds as ints.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetFactory : NetGameObject
    {
        public bool Opened;
        public bool Working;
        public byte OpenVipLevel;
        public int ItemEntry;
        public int ItemCount;
        public int ElapseSeconds;
        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // The two bools take one bit each, so the byte and ints after them are unaligned.
            // Unserialize reads the exact same order.
            msg.Write(Opened);
            msg.Write(Working);
            msg.Write(OpenVipLevel);
            msg.Write(ItemEntry);
            msg.Write(ItemCount);
            msg.Write(ElapseSeconds);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Opened = msg.ReadBoolean();
            Working = msg.ReadBoolean();
            OpenVipLevel = msg.ReadByte();
            ItemEntry = msg.ReadInt32();
            ItemCount = msg.ReadInt32();
            ElapseSeconds = msg.ReadInt32();
        }
    }
}
