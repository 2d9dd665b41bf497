/*
 * Declares the pet and pet-cage packets, each bound to its opcode by PacketOpcode. None of them
 * overrides SerializeInternal or UnserializeInternal, so how their fields reach the wire is left
 * wholly to the PacketSerializer base class.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_UPDATE_PETCAGE_INFO)]
    public sealed class UpdatePetCageInfoPkt : PacketSerializer
    {
        public byte petCageLevel;
        public int petCageExp;
        public int petCageMaxExp;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_PET_INFO)]
    public sealed class UpdatePetInfoPkt : PacketSerializer
    {
        public byte petLevel;
        public int petMaxExp;
    }

    /// <summary>
    /// This packet has no fields, so its opcode alone forms the whole request.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_UPGRADE_PET)]
    public sealed class UpgradePetPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_UPGRADE_PETCAGE)]
    public sealed class UpgradePetCagePkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_RECRUIT_PET)]
    public sealed class RecruitPetPkt : PacketSerializer
    {
        /// <summary>
        /// The pet is named by its entry id alone, an Int32, with no Guid.
        /// </summary>
        public Int32 petEntry;
    }

    [PacketOpcode(Opcodes.CMSG_ACTIVE_PET)]
    public sealed class ActivePetPkt : PacketSerializer
    {
        public Int32 petEntry;
    }

    /// <summary>
    /// The reply to the cage upgrade, bound to the SMSG opcode of the same name, carries only star.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPGRADE_PETCAGE)]
    public sealed class UpgradePetCageRespPkt : PacketSerializer
    {
        public int star;
    }

    /// <summary>
    /// This reply has no fields, so the opcode alone is its whole content.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_RECRUIT_PET)]
    public sealed class RecruitPetRespPkt : PacketSerializer
    {
    }
}
