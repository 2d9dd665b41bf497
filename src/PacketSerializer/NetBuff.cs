/*
 * Carries a buff's state over the network as seven fields after the base Guid and Entry: spell
 * entry and level, effect index, special effect, a hidden flag, and the current and maximum effect
 * counts.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetBuff : NetGameObject
    {
        public int SpellEntry;
        public int SpellLevel;
        public int EffectIndex;
        public int SpecialEffect;
        public bool Hidden;
        public int EffectCount;
        public int MaxEffectCount;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(SpellEntry);
            msg.Write(SpellLevel);
            msg.Write(EffectIndex);
            msg.Write(SpecialEffect);
            // Hidden takes one bit, so the two ints after it are written unaligned. The reader
            // must consume exactly the same sequence or every later field shifts.
            msg.Write(Hidden);
            msg.Write(EffectCount);
            msg.Write(MaxEffectCount);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            SpellEntry = msg.ReadInt32();
            SpellLevel = msg.ReadInt32();
            EffectIndex = msg.ReadInt32();
            SpecialEffect = msg.ReadInt32();
            Hidden = msg.ReadBoolean();
            EffectCount = msg.ReadInt32();
            MaxEffectCount = msg.ReadInt32();
        }
    }
}
