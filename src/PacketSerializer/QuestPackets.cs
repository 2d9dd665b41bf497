/*
 * Defines quest, objective and reward-list packets. NetQuest and NetObjective are plain records
 * with no wire logic of their own. Each packet that carries them writes their properties itself in
 * a fixed order, and its reader builds new instances in that same order. List packets put a 32-bit
 * count before the items, and the array readers reject a count that is negative or larger than the
 * remaining bits allow. Packets that declare members but no overrides go through the base class's
 * reflection path.
 */
using System;
using System.Collections.Generic;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// Wire form is a 32-bit Entry then an 8-bit Status, 40 bits, written by the packets rather
    /// than by this class.
    /// </summary>
    public class NetQuest
    {
        public int Entry { get; set; }
        public byte Status { get; set; }
    }

    /// <summary>
    /// Wire form is Entry, Status, ParentEntry, ParentGenre, CurNum, MaxNum: 32+8+32+8+32+32 = 144
    /// bits per objective.
    /// </summary>
    public class NetObjective
    {
        public int Entry { get; set; }
        public byte Status { get; set; }
        public int ParentEntry { get; set; }
        public byte ParentGenre { get; set; }
        public int CurNum { get; set; }
        public int MaxNum { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_INIT_QUESTS)]
    public sealed class InitQuestsPkt : PacketSerializer
    {
        /// <summary>
        /// Must be non-null before serializing, since its Length is read unconditionally.
        /// </summary>
        public NetQuest[] QuestList { get; set; }
        public int LoopQuestCount;
        public int AccLoopQuestCount;

        /// <summary>
        /// The two counters come before the list count, so the reader must take them in this same
        /// order before the list.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(LoopQuestCount);
            msg.Write(AccLoopQuestCount);
            msg.Write(QuestList.Length);
            foreach (var x in QuestList)
            {
                msg.Write(x.Entry);
                msg.Write(x.Status);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            LoopQuestCount = msg.ReadInt32();
            AccLoopQuestCount = msg.ReadInt32();
            int size = msg.ReadInt32();
            // Each quest is 40 bits; with 400 bits left after the count, at most 10 quests pass,
            // and a negative count throws.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / (32 + 8))
                throw new Lidgren.Network.NetException("Invalid element count: " + size);
            // The array is allocated only after the count check, so a forged huge count cannot
            // force a large allocation.
            QuestList = new NetQuest[size];
            for (int i = 0; i < size; ++i)
            {
                QuestList[i] = new NetQuest();
                QuestList[i].Entry = msg.ReadInt32();
                QuestList[i].Status = msg.ReadByte();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_INIT_OBJECTIVES)]
    public sealed class InitObjectivesPkt : PacketSerializer
    {
        /// <summary>
        /// Must be non-null when serializing; an empty array sends a count of 0.
        /// </summary>
        public NetObjective[] ObjectiveList { get; set; }

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(ObjectiveList.Length);
            foreach (var x in ObjectiveList)
            {
                msg.Write(x.Entry);
                msg.Write(x.Status);
                msg.Write(x.ParentEntry);
                msg.Write(x.ParentGenre);
                msg.Write(x.CurNum);
                msg.Write(x.MaxNum);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            int size = msg.ReadInt32();
            // Uses the 144-bit objective size, so 1440 remaining bits admit at most 10 objectives.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / (32 + 8 + 32 + 8 + 32 + 32))
                throw new Lidgren.Network.NetException("Invalid element count: " + size);
            // Each slot gets a new NetObjective before its fields are assigned; the freshly
            // allocated array holds only nulls.
            ObjectiveList = new NetObjective[size];
            for (int i = 0; i < size; ++i)
            {
                ObjectiveList[i] = new NetObjective();
                ObjectiveList[i].Entry = msg.ReadInt32();
                ObjectiveList[i].Status = msg.ReadByte();
                ObjectiveList[i].ParentEntry = msg.ReadInt32();
                ObjectiveList[i].ParentGenre = msg.ReadByte();
                ObjectiveList[i].CurNum = msg.ReadInt32();
                ObjectiveList[i].MaxNum = msg.ReadInt32();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_INIT_QUESTS_REWARDED)]
    public sealed class InitQuestsRewardedPkt : PacketSerializer
    {
        public int[] QuestRewardedList { get; set; }

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(QuestRewardedList.Length);
            foreach (var x in QuestRewardedList)
            {
                // The cast keeps the bit pattern, and the reader's ReadInt32 turns it back: -1
                // goes out as 0xFFFFFFFF and returns as -1.
                UInt32 entry = (UInt32)x;
                msg.Write(entry);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            int size = msg.ReadInt32();
            // Each entry is 32 bits, so the count cannot exceed the remaining bits divided by 32.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / 32)
                throw new Lidgren.Network.NetException("Invalid element count: " + size);
            QuestRewardedList = new int[size];
            for (int i = 0; i < size; ++i)
                QuestRewardedList[i] = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_ADD_QUEST)]
    public sealed class AddQuestPkt : PacketSerializer
    {
        public NetQuest Quest { get; set; }

        /// <summary>
        /// Quest must be set before serializing; its two fields go out with no count.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(Quest.Entry);
            msg.Write(Quest.Status);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // A fresh NetQuest is built on each read, so an earlier Quest object is left
            // unchanged.
            Quest = new NetQuest();
            Quest.Entry = msg.ReadInt32();
            Quest.Status = msg.ReadByte();
        }
    }

    /// <summary>
    /// No override, so the base reflection path handles this packet after the opcode.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_DEL_QUEST)]
    public sealed class DelQuestPkt : PacketSerializer
    {
        public int QuestEntry { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_QUEST_STATUS)]
    public sealed class UpdateQuestStatusPkt : PacketSerializer
    {
        public int QuestEntry { get; set; }
        public byte Status { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_ADD_OBJECTIVE)]
    public sealed class AddObjectivePkt : PacketSerializer
    {
        /// <summary>
        /// Must be set before serializing, since each of its six properties is read directly.
        /// </summary>
        public NetObjective Objective { get; set; }

        /// <summary>
        /// Writes the objective in the same six-field order InitObjectivesPkt uses per element.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(Objective.Entry);
            msg.Write(Objective.Status);
            msg.Write(Objective.ParentEntry);
            msg.Write(Objective.ParentGenre);
            msg.Write(Objective.CurNum);
            msg.Write(Objective.MaxNum);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            Objective = new NetObjective();
            Objective.Entry = msg.ReadInt32();
            Objective.Status = msg.ReadByte();
            Objective.ParentEntry = msg.ReadInt32();
            Objective.ParentGenre = msg.ReadByte();
            Objective.CurNum = msg.ReadInt32();
            Objective.MaxNum = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_OBJECTIVE)]
    public sealed class UpdateObjectivePkt : PacketSerializer
    {
        public NetObjective Objective { get; set; }

        /// <summary>
        /// Same wire layout as AddObjectivePkt; only the opcode tells the two apart.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(Objective.Entry);
            msg.Write(Objective.Status);
            msg.Write(Objective.ParentEntry);
            msg.Write(Objective.ParentGenre);
            msg.Write(Objective.CurNum);
            msg.Write(Objective.MaxNum);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            Objective = new NetObjective();
            Objective.Entry = msg.ReadInt32();
            Objective.Status = msg.ReadByte();
            Objective.ParentEntry = msg.ReadInt32();
            Objective.ParentGenre = msg.ReadByte();
            Objective.CurNum = msg.ReadInt32();
            Objective.MaxNum = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_DEL_OBJECTIVE)]
    public sealed class DelObjectivePkt : PacketSerializer
    {
        public int ObjectiveEntry { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_OBJECTIVE_STATUS)]
    public sealed class UpdateObjectiveStatusPkt : PacketSerializer
    {
        public int ObjectiveEntry { get; set; }
        public byte Status { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_REWARDED_QUEST)]
    public sealed class RewardedQuestPkt : PacketSerializer
    {
        public int QuestEntry { get; set; }
    }

    [PacketOpcode(Opcodes.CMGS_QUEST_REQUEST)]
    public sealed class QuestRequestPkt : PacketSerializer
    {
        public int QuestEntry { get; set; }
        public byte RequestType { get; set; }
    }

    [PacketOpcode(Opcodes.CMSG_CUSTOM_COMPLETE_OBJECTIVE)]
    public sealed class CustomCompleteObjectivePkt : PacketSerializer
    {
        public CVarList var;

        /// <summary>
        /// The whole body is handed to CVarList's static Serialize, so its layout is whatever that
        /// type writes.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            CVarList.Serialize(var, msg);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // Assigns the list that CVarList.Unserialize returns, replacing any earlier value.
            var = CVarList.Unserialize(msg);
        }
    }

    /// <summary>
    /// No fields: the opcode alone is the request.
    /// </summary>
    [PacketOpcode(Opcodes.CMGS_AUTO_REFRESH_REWARD_QUEST)]
    public sealed class AutoRefreshRewardQuestPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_REWARD_QUEST)]
    public sealed class RequestRewardQuestPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_REWARD_QUEST)]
    public sealed class UpdateRewardQuestPkt : PacketSerializer
    {
        /// <summary>
        /// Keys go out as 32-bit ints and each QuestStatus is narrowed to one byte, so each pair
        /// takes 40 bits.
        /// </summary>
        public Dictionary<int, QuestStatus> RewardList { get; set; }

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(RewardList.Count);
            foreach (var x in RewardList)
            {
                msg.Write(x.Key);
                msg.Write((byte)x.Value);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // A negative count skips the loop and leaves an empty dictionary; a repeated key makes
            // Dictionary.Add throw ArgumentException.
            int size = msg.ReadInt32();
            RewardList = new Dictionary<int, QuestStatus>();
            for (int i = 0; i < size; ++i)
            {
                int key = msg.ReadInt32();
                QuestStatus status = (QuestStatus)msg.ReadByte();
                RewardList.Add(key, status);
            }
        }
    }

    [PacketOpcode(Opcodes.CMGS_AUTO_REFRESH_FACTION_QUEST)]
    public sealed class AutoRefreshFactionQuestPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_QUEST)]
    public sealed class RequestFactionQuestPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_PROCESS_ACCIDENT_QUEST)]
    public sealed class ProcessAccidentQuestPkt : PacketSerializer
    {
        public int questEntry;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION_QUEST)]
    public sealed class UpdateFactionQuestPkt : PacketSerializer
    {
        public Dictionary<int, QuestStatus> FactionList { get; set; }

        /// <summary>
        /// Same layout as UpdateRewardQuestPkt: a 32-bit count, then an int key and a byte status
        /// for each entry.
        /// </summary>
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
            msg.Write(FactionList.Count);
            foreach (var x in FactionList)
            {
                msg.Write(x.Key);
                msg.Write((byte)x.Value);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            // As with the reward list, a negative count gives an empty dictionary and a duplicate
            // key throws from Add.
            int size = msg.ReadInt32();
            FactionList = new Dictionary<int, QuestStatus>();
            for (int i = 0; i < size; ++i)
            {
                int key = msg.ReadInt32();
                QuestStatus status = (QuestStatus)msg.ReadByte();
                FactionList.Add(key, status);
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_LOOP_QUEST)]
    public sealed class UpdateLoopQuestPkt : PacketSerializer
    {
        /// <summary>
        /// Carries the same two counters InitQuestsPkt sends ahead of its list, here through the
        /// base reflection path.
        /// </summary>
        public int LoopQuestCount;
        public int AccLoopQuestCount;
    }

    [PacketOpcode(Opcodes.CMSG_COMPLETE_QUEST_IMMED)]
    public sealed class CompleteQuestImmedPkt : PacketSerializer
    {
        /// <summary>
        /// A public field, so the base reflection path writes it after the opcode.
        /// </summary>
        public int QuestEntry;
    }
}
