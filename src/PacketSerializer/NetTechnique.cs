/*
 * Serializes a technique as the base Guid and Entry plus a one-byte level, so the level ranges
 * from 0 to 255.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetTechnique : NetGameObject
    {
        public byte Level;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(Level);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Level = msg.ReadByte();
        }
    }

}
