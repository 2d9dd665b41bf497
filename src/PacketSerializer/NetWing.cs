/*
 * Sends a wing's active flag as a single bit after the base Guid and Entry, with no padding, so
 * later data continues mid-byte.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{ 
    public class NetWing : NetGameObject
    {
        public bool IsActive;
        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(IsActive);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            IsActive = msg.ReadBoolean();
        }
    }
}
