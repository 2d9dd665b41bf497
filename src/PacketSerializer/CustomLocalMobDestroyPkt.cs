/*
 * Client packet for CMSG_LOCALMOB_DESTROY carrying a local mob's Guid and X, Y, Z position.
 */
using System;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_LOCALMOB_DESTROY)]
    public sealed class CustomLocalMobDestroyPkt : PacketSerializer
    {
        public ulong Guid;

        public float PosX;

        public float PosY;

        public float PosZ;

    }
}
