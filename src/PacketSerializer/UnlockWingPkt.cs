/*
 * Declares three client packets, two carrying one Int32 entry and one with no fields. None of them
 * overrides serialization, so the PacketSerializer base class encodes whatever fields they
 * declare.
 */
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_UNLOCK_WING)]
    public sealed class UnlockWingPkt : PacketSerializer
    {
        public int wingEntry = 0;
    }

    [PacketOpcode(Opcodes.CMSG_SHOW_WING)]
    public sealed class ShowWingPkt : PacketSerializer
    {
        public int wingEntry = 0;
    }

    /// <summary>
    /// Has no fields, so the opcode alone is the request.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_HIDE_WING)]
    public sealed class HidekWingPkt : PacketSerializer
    {
    }
}
