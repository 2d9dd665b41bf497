/*
 * Server packet for SMSG_LOCALMOB_SPAWNER_INIT pairing a spawner Guid with a one-byte state.
 */
using System;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_LOCALMOB_SPAWNER_INIT)]
    public sealed class InitLocalMobSpawnerPkt : PacketSerializer
    {
        public ulong Guid;

        public byte SpawnerState;
    }
}
