/*
 * Holds combat attributes for one unit, keeping action and team as bytes behind enum properties.
 * MakePacket fills every field from its arguments in one call. The packet has no serialization
 * override.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_SET_COMBAT_ATTRIBUTES)]
    public sealed class SetCombatAttribsPkt : PacketSerializer
    {
        public ulong Guid;
        public float Hp;
        public float MaxHp;
        public long ForbidAttack;
        byte action;
        byte team;
        public UnitAction Action
        {
            get { return (UnitAction)action; }
            set { action = (byte)value; }
        }
        public CombatTeams Team
        {
            get { return (CombatTeams)team; }
            set { team = (byte)value; }
        }

        /// <summary>
        /// The argument order puts maxHp before hp, the reverse of the field order, so callers must
        /// pass them in this order.
        /// </summary>
        public static SetCombatAttribsPkt MakePacket(ulong guid,float maxHp,float hp,UnitAction action,CombatTeams team ,long forbidAttack)
        {
            SetCombatAttribsPkt pkt = new SetCombatAttribsPkt();
            pkt.Guid = guid;
            pkt.Hp = hp;
            pkt.MaxHp = maxHp;
            pkt.Action = action;
            pkt.Team = team;
            pkt.ForbidAttack = forbidAttack;
            return pkt;
        }
    }
}
