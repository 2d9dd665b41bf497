/*
 * Two NetGameObject descendants: NetBook adds nothing to NetItem's format, and NetDurationMod
 * appends a 32-bit Duration after the base fields.
 */
namespace Shared.PacketSerializer
{
    public class NetBook : NetItem
    {
    }
    public class NetDurationMod : NetGameObject
    {
        public int Duration;

        public override void Serialize(Lidgren.Network.NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(Duration);
        }

        public override void Unserialize(Lidgren.Network.NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            Duration = msg.ReadInt32();
        }
    }
}
