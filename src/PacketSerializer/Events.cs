/*
 * Declares goddess, liveness and first-charge packets as opcode-tagged classes that override
 * nothing, so the base serializer writes and reads their public fields by reflection after the
 * opcode.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    // pkt for goddess system
    [PacketOpcode(Opcodes.SMSG_ACTIVE_GODDESS_RESULT)]
    public sealed class ActiveGoddessResultPkt : PacketSerializer
    {
        public byte goddessType;
    }

    [PacketOpcode(Opcodes.CMSG_ACTIVE_GODDESS_REQUEST)]
    public sealed class ActiveGoddessRequestPkt : PacketSerializer
    {
        public byte goddessType;
    }

    /// <summary>
    /// With no fields, its serialized form is only the 16-bit opcode that the base Serialize
    /// writes, so its arrival alone is the request.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_ACTIVE_ALL_GODDESS_REQUEST)]
    public sealed class ActiveAllGoddessRequestPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UPGRADE_GODDESS_REQUEST)]
    public sealed class UpgradeGoddessRequestPkt : PacketSerializer
    {
        public byte goddessType;
    }

    // pkt for liveness
    [PacketOpcode(Opcodes.CMSG_AWARD_LIVENESS_REQUEST)]
    public sealed class AwardLivenessRequestPkt : PacketSerializer
    {
        /// <summary>
        /// Goes on the wire as a 32-bit signed value.
        /// </summary>
        public int liveness;
    }

    // pkt for firt charge award
    [PacketOpcode(Opcodes.CMSG_GET_FIRST_CHARGE_AWARD)]
    public sealed class GetFirstChargeAwardPkt : PacketSerializer
    {
    }

    // pkt for firt charge warrior award
    [PacketOpcode(Opcodes.CMSG_GET_FIRST_CHARGE_WARRIOR_AWARD)]
    public sealed class GetFirstChargeWarriorAwardPkt : PacketSerializer
    {
    }
}
