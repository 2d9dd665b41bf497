/*
 * Server packet for SMSG_LOCALMOB_ATTRIBUTES that sends one local mob's combat stats as floats:
 * max HP, physical, magic and ultimate damage and defense, and crit.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_LOCALMOB_ATTRIBUTES)]
    public sealed class LocalMobAttributesPkt : PacketSerializer
    {
        public ulong Guid;

        public float MaxHp;

        public float PhysicsDamage;

        public float PhysicsDefense;

        public float MagicDamage;

        public float MagicDefense;

        public float UltimateDamage;

        public float UltimateDefense;

        public float Crit;
    }
}
