/*
 * Carries a furnace's level, open flag, cooldown and formula entries, and six float modifiers
 * after the base Guid and Entry. Serialize and Unserialize list the fields in the same order, and
 * that order is the only thing tying the two sides together.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetFurnace : NetGameObject
    {
        public byte Level;
        public bool Opened;
        public int CoolDownEntry;
        public int FormulaEntry;
        public float ModDuring;
        public float ModFlawlessRate;
        public float ModExtraRate;
        public float ModConsumeRate;
        public float ModGameSpeed;
        public float ModGameTime;
        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(Level);
            // Opened is one bit with no padding after it, so the ints and floats that follow are
            // bit-offset. A new field must be added at the same position in both methods.
            msg.Write(Opened);
            msg.Write(CoolDownEntry);
            msg.Write(FormulaEntry);
            // Each modifier goes over the wire as a 32-bit single, in the order shown.
            msg.Write(ModDuring);
            msg.Write(ModFlawlessRate);
            msg.Write(ModExtraRate);
            msg.Write(ModConsumeRate);
            msg.Write(ModGameSpeed);
            msg.Write(ModGameTime);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            Level = msg.ReadByte();
            Opened = msg.ReadBoolean();
            CoolDownEntry = msg.ReadInt32();
            FormulaEntry = msg.ReadInt32();
            ModDuring = msg.ReadFloat();
            ModFlawlessRate = msg.ReadFloat();
            ModExtraRate = msg.ReadFloat();
            ModConsumeRate = msg.ReadFloat();
            ModGameSpeed = msg.ReadFloat();
            ModGameTime = msg.ReadFloat();
        }

    }
}
