/*
 * CMSG_ON_TRIGGER_BATTLE_ENTRY_NPC client packet carrying a single 64-bit guid.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_ON_TRIGGER_BATTLE_ENTRY_NPC)]
    public sealed class TriggertBattleEntryNpcPacket : PacketSerializer
    {
        public ulong guid;
    }
}
