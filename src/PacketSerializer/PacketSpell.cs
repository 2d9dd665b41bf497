/*
 * Defines spell-related packets, most of them plain field carriers with no serialization override.
 * Only the spell bar update serializes by hand. It writes an int count, that many int entries and
 * a trailing refresh flag, and reads them back in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// 技能唤醒
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_AWAKE_SPELL)]
    public sealed class AwakeSpellPkt : PacketSerializer
    {
        public int spellEntry;
    }

    /// <summary>
    /// 宠物技能唤醒精灵技能
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_AWAKE_SPELL_BYPET)]
    public sealed class AwakeSpellByPetPkt : PacketSerializer
    {
        public int spellEntry;
        public int petEntry;
    }

    [PacketOpcode(Opcodes.SMSG_OPERATE_SPELL_RESULT)]
    public sealed class OperateSpellResultPkt : PacketSerializer
    {
        public byte operateSpellType;
        public int spellEntry;
    }


    [PacketOpcode(Opcodes.CMSG_UPGRADE_SPELL)]
    public sealed class UpgradeSpellPkt : PacketSerializer
    {
        public int spellEntry;
        public ulong unitGuid;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_SPELLBAR)]
    public sealed class UpdateSpellBarPkt : PacketSerializer
    {
        public List<int> spellbar;
        public bool reFresh;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // spellbar must be non-null. The count goes first so the reader knows how many ints
            // come before the flag.
            msg.Write(spellbar.Count);
            foreach (int data in spellbar)
                msg.Write(data);
            // The flag follows the list, so reading it correctly depends on having consumed
            // exactly count ints first.
            msg.Write(reFresh);

        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int count = msg.ReadInt32();
            // Capacity is set to the read count. For example, count 3 reads three 4-byte ints and
            // then the one flag.
            spellbar = new List<int>(count);
            for (int i = 0; i < count;++i )
                spellbar.Add(msg.ReadInt32());
            reFresh = msg.ReadBoolean();
        }
    }

    [PacketOpcode(Opcodes.CMSG_SET_SPELLBAR)]
    public sealed class SetSpellBarPkt : PacketSerializer
    {
        public int slot;
        public int spellEntry;
    }


    [PacketOpcode(Opcodes.SMSG_AUTO_SET_SPELLBAR)]
    public sealed class AutoSetSpellBarPkt : PacketSerializer
    {
        public int slot;
        public int spellEntry;
    }

    [PacketOpcode(Opcodes.CMSG_LEARN_LOCALSPELL)]
    public sealed class LearnLocalSpellPkt : PacketSerializer
    {
        /// <summary>
        /// The slot is a byte here, unlike the int slot of the spell bar packets.
        /// </summary>
        public byte slot;
    }
}
