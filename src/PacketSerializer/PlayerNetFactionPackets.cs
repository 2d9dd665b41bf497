/*
 * Defines faction and factory packet types. Most are requests with no fields, or data carriers
 * that only declare fields and properties. The member-list packets FactionOrderUpdatePkt,
 * FactionSupUpdatePkt, FactionUpdateWildTeamPkt and RespondFactionInviteListPkt write each list as
 * an Int32 count followed by per-member fields, and hand the player block to
 * PlayerBaseInfoObject.Write and PlayerBaseInfoObject.Read. Their readers depend on the entry
 * classes creating that block in their constructors, so Read can be called on it right after
 * construction.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// Adds no members to NetGameObject, and neither does NetFactionWildTeam below.
    /// </summary>
    public class NetFaction : NetGameObject
    {         
    }

    public class NetFactionWildTeam : NetGameObject
    {
    }

    /// <summary>
    /// Carries faction-wide values such as prosperity, tech points, member count and the four stone
    /// counts, and declares no serialize overrides of its own.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION)]
    public sealed class FactionUpdatePkt : PacketSerializer
    {        
        public UInt64 Guid { get; set; }
        public byte FactionType { get; set; }
        public int Prosperity { get; set; }
        public int TechPoint { get; set; }
        public int FactionMemberCount { get; set; }
        public long NextGenerateSupTicks { get; set; }
        public int InspireStone { get; set; }
        public int ForbidSpeechStone { get; set; }
        public int ForbidWildStone { get; set; }
        public int AwardStone { get; set; }
        
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_MY_FACTION_DATA)]
    public sealed class UpdateMyFactionDataPkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }

        public byte FactionTitleType { get; set; }

        public int FactionKilledEnemy { get; set; }
        public int WildKilled { get; set; }

        public int TodayContrib { get; set; }
        public int WildTime { get; set; }

        public byte CanGetSalary { get; set; }
    }

    /// <summary>
    /// Carries faction tech as a single string, TechStr, rather than as a list of entries.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION_TECH)]
    public sealed class FactionTechUpdatePkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }
        public String TechStr { get; set; }
    }


    /// <summary>
    /// One member entry shared by FactionOrderUpdatePkt, FactionSupUpdatePkt and
    /// FactionUpdateWildTeamPkt. The first two send all three values plus the base-info block,
    /// while the wild-team packet sends only Guid and the block, leaving FactionContrib and
    /// FactonHonor at 0 after reading.
    /// </summary>
    public class PlayerFactionBaseInfoObject
    {
        public UInt64 Guid { get; set; }
        public int FactionContrib { get; set; }
        public int FactonHonor { get; set; }
        public PlayerBaseInfoObject BaseInfoObject;

        public PlayerFactionBaseInfoObject()
        {
            // Created here because each reader that builds this type calls BaseInfoObject.Read on
            // a newly constructed entry; without it that call would hit a null reference.
            this.BaseInfoObject = new PlayerBaseInfoObject();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION_ORDER)]
    public sealed class FactionOrderUpdatePkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }
        public PlayerFactionBaseInfoObject[] FactionContribMembers { get; set; }
        public PlayerFactionBaseInfoObject[] FactionHonorMembers { get; set; }

        /// <summary>
        /// Writes the GUID and then two lists in a fixed order, the contribution list first and the
        /// honor list second, each with its own Int32 count. The reader relies on that order, so
        /// swapping the two blocks would misread both lists.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(FactionContribMembers.Length);
            foreach (PlayerFactionBaseInfoObject person in FactionContribMembers)
            {
                msg.Write(person.Guid);
                msg.Write(person.FactionContrib);
                msg.Write(person.FactonHonor);
                person.BaseInfoObject.Write(msg);
            }

            // With 2 contribution members and 1 honor member the stream is Guid, 2, two entries,
            // 1, one entry, where each entry is Guid, FactionContrib, FactonHonor and the
            // base-info block.
            msg.Write(FactionHonorMembers.Length);
            foreach (PlayerFactionBaseInfoObject person in FactionHonorMembers)
            {
                msg.Write(person.Guid);
                msg.Write(person.FactionContrib);
                msg.Write(person.FactonHonor);
                person.BaseInfoObject.Write(msg);
            }

        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            // The two counts are read at different points: honorCount is only reached after every
            // contribution entry and its base-info block has been consumed.
            int contribCount = msg.ReadInt32();
            FactionContribMembers = new PlayerFactionBaseInfoObject[contribCount];

            for (int i = 0; i < contribCount; ++i)
            {
                FactionContribMembers[i] = new PlayerFactionBaseInfoObject();
                FactionContribMembers[i].Guid = msg.ReadUInt64();
                FactionContribMembers[i].FactionContrib = msg.ReadInt32();
                FactionContribMembers[i].FactonHonor = msg.ReadInt32(); 
                FactionContribMembers[i].BaseInfoObject.Read(msg);
            }   
            
            int honorCount = msg.ReadInt32();
            FactionHonorMembers = new PlayerFactionBaseInfoObject[honorCount];

            for (int i = 0; i < honorCount; ++i)
            {
                FactionHonorMembers[i] = new PlayerFactionBaseInfoObject();
                FactionHonorMembers[i].Guid = msg.ReadUInt64();
                FactionHonorMembers[i].FactionContrib = msg.ReadInt32();
                FactionHonorMembers[i].FactonHonor = msg.ReadInt32();
                FactionHonorMembers[i].BaseInfoObject.Read(msg);
            }
        }
    }

    /// <summary>
    /// Same entry layout as the lists in FactionOrderUpdatePkt, but with only a single list after
    /// the GUID.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION_SUP)]
    public sealed class FactionSupUpdatePkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }
        public PlayerFactionBaseInfoObject[] FactionMembers { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(FactionMembers.Length);
            foreach (PlayerFactionBaseInfoObject player in FactionMembers)
            {
                msg.Write(player.Guid);
                msg.Write(player.FactionContrib);
                msg.Write(player.FactonHonor);
                player.BaseInfoObject.Write(msg);
            }

        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            int playerCount = msg.ReadInt32();
            // A playerCount of zero yields an empty array, and the loop body never runs.
            FactionMembers = new PlayerFactionBaseInfoObject[playerCount];
            for (int i = 0; i < playerCount; ++i)
            {
                FactionMembers[i] = new PlayerFactionBaseInfoObject();
                FactionMembers[i].Guid = msg.ReadUInt64();
                FactionMembers[i].FactionContrib = msg.ReadInt32();
                FactionMembers[i].FactonHonor = msg.ReadInt32();
                FactionMembers[i].BaseInfoObject.Read(msg);
            }
        }

    }

    [PacketOpcode(Opcodes.CMSG_ENTER_FACTION_WILD)]
    public sealed class EnterFactionWildPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_BASE_INFO)]
    public sealed class RequestFactionBaseInfoPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_TECH)]
    public sealed class RequestFactionTechPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_ORDER)]
    public sealed class RequestFactionOrderPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_FACTION_REGISTER)]
    public sealed class FactionRegisterPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_FACTION_TECH_LEARN)]
    public sealed class FactionTechLearnPkt : PacketSerializer
    {
        public int TechEntry;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_TECH_UPGRADE)]
    public sealed class FactionTechUpgradePkt : PacketSerializer
    {
        public int TechEntry;
    }

    /// <summary>
    /// Carries only the announcement text; FactionAnnouncementPkt below adds a GUID alongside the
    /// same string.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FACTION_SET_ANNOUNCE)]
    public sealed class FactionSetAnnouncementPkt : PacketSerializer
    {
        public string Announcement;
    }

    [PacketOpcode(Opcodes.SMSG_FACTION_ANNOUNCE)]
    public sealed class FactionAnnouncementPkt : PacketSerializer
    {
        public ulong Guid;
        public string Announcement;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_SALARY)]
    public sealed class GetFactionSalaryPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_CHANGE_FACTION)]
    public sealed class ChangeFactionPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_FACTION_AWARD)]
    public sealed class FactonAwardPkt : PacketSerializer
    {
        public string PlayerName;
        public byte MoneyType;
        public int MoneyCount;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_INSPIRE)]
    public sealed class FactionInspirePkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_FACTION_FORBID_WILD)]
    public sealed class FactionForbidWildPkt : PacketSerializer
    {
        public string PlayerName;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_FORBID_SPEECH)]
    public sealed class FactionForbidSpeechPkt : PacketSerializer
    {
        public string PlayerName;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_DONATE)]
    public sealed class FactionDonatePkt : PacketSerializer
    {
        public byte StoneType;
        public int Count;
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_WILD_TEAM)]
    public sealed class FactionRequestWildTeamPkt : PacketSerializer
    {

    }

    /// <summary>
    /// Entries here carry only Guid and the base-info block, without the contribution and honor
    /// values, so after reading those two stay at their default 0 even if the sender's objects had
    /// them set.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_FACTION_WILD_TEAM)]
    public sealed class FactionUpdateWildTeamPkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }
        public PlayerFactionBaseInfoObject[] FactionMembers { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(FactionMembers.Length);
            foreach (PlayerFactionBaseInfoObject player in FactionMembers)
            {
                msg.Write(player.Guid);
                player.BaseInfoObject.Write(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            int playerCount = msg.ReadInt32();
            FactionMembers = new PlayerFactionBaseInfoObject[playerCount];
            for (int i = 0; i < playerCount; ++i)
            {
                FactionMembers[i] = new PlayerFactionBaseInfoObject();
                FactionMembers[i].Guid = msg.ReadUInt64();
                // Reads just Guid and the base-info block, mirroring SerializeInternal; reading
                // FactionContrib here as well would shift every later field in the message.
                FactionMembers[i].BaseInfoObject.Read(msg);                
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_WILD_INVITE)]
    public sealed class RequestFactionInvitePkt : PacketSerializer
    {
        public UInt64 PlayerGuid { get; set; }

    }

    /// <summary>
    /// Carries the leader's name and the team GUID, while RespondFactionWildInvitePkt below carries
    /// only a FactionWildGuid.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FACTION_WILD_INVITE)]
    public sealed class FactionWildInvitePkt : PacketSerializer
    {
        public string TeamLeaderName { get; set; }

        public UInt64 FactionWildGuid { get; set; }
    }

    [PacketOpcode(Opcodes.CSMG_RESPOND_FACTION_WILD_INVITE)]
    public sealed class RespondFactionWildInvitePkt : PacketSerializer
    {
        public UInt64 FactionWildGuid { get; set; }

    }

    [PacketOpcode(Opcodes.CMSG_LEAVE_FACTION_WILD_TEAM)]
    public sealed class LeaveWildTeamMemberPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_TEAM_ENTER_FACTION_WILD)]
    public sealed class TeamEnterFactionWildPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_FACTION_INVITE_LIST)]
    public sealed class RequestFactionInviteListPkt : PacketSerializer
    {

    }

    /// <summary>
    /// Member entry for the invite list. Like PlayerFactionBaseInfoObject, it builds BaseInfoObject
    /// in its constructor so the reader can fill it in place.
    /// </summary>
    public class PlayerFactionInviteObject
    {
        public UInt64 Guid { get; set; }
        public PlayerBaseInfoObject BaseInfoObject;

        public PlayerFactionInviteObject()
        {
            BaseInfoObject = new PlayerBaseInfoObject();
        }
    }

    /// <summary>
    /// Unlike the other member-list packets in this file, this one has no leading GUID: the stream
    /// starts directly with the Int32 member count.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_RESPOND_FACTION_INVITE_LIST)]
    public sealed class RespondFactionInviteListPkt : PacketSerializer
    {
        
        public PlayerFactionInviteObject[] FactionMembers { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(FactionMembers.Length);
            foreach (PlayerFactionInviteObject player in FactionMembers)
            {
                msg.Write(player.Guid);
                player.BaseInfoObject.Write(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int playerCount = msg.ReadInt32();
            FactionMembers = new PlayerFactionInviteObject[playerCount];
            for (int i = 0; i < playerCount; ++i)
            {
                FactionMembers[i] = new PlayerFactionInviteObject();
                FactionMembers[i].Guid = msg.ReadUInt64();
                // Only Guid and the base-info block per entry, in the order SerializeInternal
                // writes them.
                FactionMembers[i].BaseInfoObject.Read(msg);                
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_FACTION_FUNCTION_OPEN)]
    public sealed class FactionFunctionOpenPkt : PacketSerializer
    {
    }

    /// <summary>
    /// FactionType is a single byte, matching the byte FactionType property in FactionUpdatePkt.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FACTION_SELECT)]
    public sealed class FactionSelectPkt : PacketSerializer
    {
        public byte FactionType;
    }

    [PacketOpcode(Opcodes.CMSG_FACTION_TECH_LEARN_ONEKEY)]
    public sealed class FactionLearnTechOneKeyPkt : PacketSerializer
    {

    }
    
    /// <summary>
    /// The factory packets share this file with the faction packets; FactoryOpenPkt carries a
    /// target GUID, and FactoryStartPkt carries an item entry and count.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FACTORY_OPEN)]
    public sealed class FactoryOpenPkt : PacketSerializer
    {
        public UInt64 TargetGuid;
    }

    [PacketOpcode(Opcodes.CMSG_FACTORY_START)]
    public sealed class FactoryStartPkt : PacketSerializer
    {
        public int itemEntry;
        public int itemCount;
    }
}
