/*
 * Appends a 32-bit NewMailCount to the NetGameObject fields; Serialize and Unserialize call the
 * base first so its fields stay in front.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class NetMailCache : NetGameObject
    {
        public int NewMailCount;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(NewMailCount);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            NewMailCount = msg.ReadInt32();
        }
    }
}
