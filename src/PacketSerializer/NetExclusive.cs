/*
 * Serializes an exclusive object as the base Guid and Entry followed by a one-byte level, so the
 * level is limited to 0 through 255.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer 
{
    public class NetExclusive : NetGameObject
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
