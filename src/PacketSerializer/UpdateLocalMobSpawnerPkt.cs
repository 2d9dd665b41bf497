/*
 * SMSG_LOCALMOB_SPAWNER_UPDATE packet pairing a spawner Guid with a one-byte state.
 */
using System;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_LOCALMOB_SPAWNER_UPDATE)]
    public sealed class UpdateLocalMobSpawnerPkt : PacketSerializer
    {
        public ulong Guid;

        public byte SpawnerState;
    }
}
