/*
 * Serializes a spell's level, cast mode, Flag0, cooldown, current cooldown, Flag1 and active state
 * after the base Guid and Entry, and ends with byte padding.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetSpell : NetGameObject
    {
        public int Level;
        public int Flag0;
        public byte Flag1;
        public int Cooldown;
        public int CurrentCooldown;
        public int CastMode;
        public bool IsActive;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(Level);
            // The wire order differs from the declaration order: CastMode comes second, before
            // Flag0. Unserialize follows the wire order, so both methods must change together.
            msg.Write(CastMode);
            msg.Write(Flag0);
            msg.Write(Cooldown);
            msg.Write(CurrentCooldown);
            msg.Write(Flag1);
            // The one-bit IsActive is followed by padding, so whatever comes after this object
            // starts on a byte boundary.
            msg.Write(IsActive);
            msg.WritePadBits();
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Level = msg.ReadInt32();
            CastMode = msg.ReadInt32();
            Flag0 = msg.ReadInt32();
            Cooldown = msg.ReadInt32();
            CurrentCooldown = msg.ReadInt32();
            Flag1 = msg.ReadByte();
            IsActive = msg.ReadBoolean();
            msg.ReadPadBits();
        }
    }
}
