/*
 * Appends a pet's active flag after the base fields and then pads to the next byte boundary, so
 * data after the pet starts aligned; the reader skips the same padding.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{ 
    public class NetPet : NetGameObject
    {
        public bool IsActive;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(IsActive);
            msg.WritePadBits();
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            IsActive = msg.ReadBoolean();
            msg.ReadPadBits();
        }
    }
}
