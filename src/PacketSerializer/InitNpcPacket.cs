/*
 * SMSG_INIT_NPC packet giving an NPC guid its spawn entry and dialogue id.
 */
namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_INIT_NPC)]
    public sealed class InitNpcPacket : PacketSerializer
    {
        public ulong NpcGuid;

        public int SpawnEntry;

        public int DialogueId;
    }
}
