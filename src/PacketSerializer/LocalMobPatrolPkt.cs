/*
 * SMSG_LOCALMOB_PATROL packet giving a local mob its patrol type byte, path id and patrol radius.
 */
using System;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_LOCALMOB_PATROL)]
    public sealed class LocalMobPatrolPkt : PacketSerializer
    {
        public ulong Guid;

        public byte PatrolType;

        public int PathId;

        public float PatrolRadius;
    }
}
