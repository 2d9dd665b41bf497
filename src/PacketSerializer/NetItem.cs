/*
 * NetItem extends the NetGameObject wire format with count, quality, binding and level fields;
 * subclasses call this Serialize first and append their own fields after it.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetItem : NetGameObject
    {
        public int CurCount;
        public int MaxCount;
        public byte Quality;
        public byte BindStatus;
        public byte Level;


        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // Quality goes out before the counts even though it is declared after them;
            // Unserialize reads in this same order.
            msg.Write(Quality);
            msg.Write(CurCount);
            msg.Write(MaxCount);
            msg.Write(BindStatus);
            msg.Write(Level);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Quality = msg.ReadByte();
            CurCount = msg.ReadInt32();
            MaxCount = msg.ReadInt32();
            BindStatus = msg.ReadByte();
            Level = msg.ReadByte();
        }
    }
}
