/*
 * SMSG_TRIGGER_BATTLE_ENTRY_NPC_FAILED packet carrying one 64-bit NPC guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_TRIGGER_BATTLE_ENTRY_NPC_FAILED)]
    public sealed class TriggerBattleEntryNpcFailedPkt : PacketSerializer
    {
        public ulong battleEntryNpc;
    }
}
