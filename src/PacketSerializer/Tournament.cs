/*
 * Declares the tournament messages and a team dungeon invitation, each bound to an opcode by
 * PacketOpcode: panel open and close, challenges, the credits ranking, miscellaneous timers,
 * finals data, invitations, appearance queries, gifts and protection. The three classes that
 * override serialization write a small header, then either counted entries or a nested Appearances
 * block, and read them back in the same order. The rest declare only fields or are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_SEND_TEAMDUNGEON_INVITATION)]
    public sealed class TeamDungeonInvitationPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_OPEN_TOURNAMENT_PANEL)]
    public sealed class OpenTournamentPanelPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_CLOSE_TOURNAMENT_PANEL)]
    public sealed class CloseTournamentPanelPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_TOURNAMENT_PRELIMINARY_CHALLENGE)]
    public sealed class TournamentPreliminaryChallengePkt : PacketSerializer
    {
        public UInt64 target;
        public Byte challengeType;
    }

    [PacketOpcode(Opcodes.CMSG_QUERY_TOURNAMENT_CREDITS_RANK)]
    public sealed class QueryTournamentCreditsRankPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_TOURNAMENT_CREDITS_RANK)]
    public sealed class UpdateTournamentCreditsRankPkt : PacketSerializer
    {
        /// <summary>
        /// Rows are sent in list order, and each row is a guid, a name and an Int32 credit total.
        /// </summary>
        public List<TournamentPlayerData> rank = new List<TournamentPlayerData>();
        /// <summary>
        /// Defaults to Undefined and goes on the wire as one byte ahead of the row count.
        /// </summary>
        public TournamentGroup group = TournamentGroup.Undefined;

        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
           msg.Write((byte)group);
           msg.Write(rank.Count);
            foreach(var p in rank)
            {
                msg.Write(p.guid);
                msg.Write(p.name);
                msg.Write(p.credits);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            group = (TournamentGroup)msg.ReadByte();
           int count = msg.ReadInt32();
            // Clearing first means a reused packet holds only the rows from this message, not rows
            // left from an earlier one.
            rank.Clear();
           // A zero or negative count reads no rows.
           for(int i = 0; i < count; i++)
            {
                var data = new TournamentPlayerData();
                data.guid = msg.ReadUInt64();
                data.name = msg.ReadString();
                data.credits = msg.ReadInt32();
                rank.Add(data);
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_QUERY_TOURNAMENT_MISC_INFO)]
    public sealed class QueryTournamentMiscInfoPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_TOURNAMENT_MISC_INFO)]
    public sealed class UpdateTournamentMiscInfoPkt : PacketSerializer
    {
        public Int64 serverTime;
        public Int64 lastGiftTime;
        public Int64 protectTime;
        public Byte protectCount;

    }
    
    [PacketOpcode(Opcodes.CMSG_QUERY_TOURNAMENT_CHALLENGE_TARGETS)]
    public sealed class QueryTournamentChallengeTargetsPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_QUERY_TOURNAMENT_FINALS_DATA)]
    public sealed class QueryTournamentFinalsDataPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_TOURNAMENT_FINALS_DATA)]
    public sealed class UpdateTournamentFinalsDataPkt : PacketSerializer
    {
        public TournamentPlayerData[] playerInFinals = new TournamentPlayerData[0];
        public byte[] winnerFootprints = new byte[0];
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
           // Both list lengths are cast to a byte, so each list must hold at most 255 entries for
           // the count to match the entries that follow.
           msg.Write((byte)playerInFinals.Length);
           foreach(var p in playerInFinals)
            {
                msg.Write(p.guid);
                msg.Write(p.name);
                // Finals entries carry combatPower and entry, while the credits rank carries
                // credits, so each message fills different fields of TournamentPlayerData.
                msg.Write(p.combatPower);
                msg.Write(p.entry);
            }

            // The footprint list follows the player list with its own one-byte count: two
            // finalists and three footprints give count 2, two entries, count 3, then three bytes.
            msg.Write((byte)winnerFootprints.Length);
            foreach(var f in winnerFootprints)
            {
                msg.Write(f);
            }
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            int cnt = 0;
            cnt = msg.ReadByte();
            // ReadByte yields 0 to 255, so this array is never negative-sized.
            playerInFinals = new TournamentPlayerData[cnt];
            for(int i = 0; i < cnt; i++)
            {
                var data = new TournamentPlayerData();
                data.guid = msg.ReadUInt64();
                data.name = msg.ReadString();
                data.combatPower = msg.ReadInt32();
                data.entry = msg.ReadInt32();
                playerInFinals[i] = data;
            }

            cnt = msg.ReadByte();
            winnerFootprints = new byte[cnt];
            for(int i = 0; i < cnt; i++)
            {
                winnerFootprints[i] = msg.ReadByte();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_TOURNAMENT_INVITE_PLAYER)]
    public sealed class TournamentInvitePlayerPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_TOURNAMENT_INVITE_PLYAER_ACK)]
    public sealed class TournamentInvitePlayerAckPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_TOURNAMENT_QUERY_APPEARACNE)]
    public sealed class TournamentQueryAppearancePkt : PacketSerializer
    {
        public UInt64 player;
        public byte slot;
    }

    [PacketOpcode(Opcodes.SMSG_TOURNAMENT_QUERY_APPEARANCE_ACK)]
    public sealed class TournamentQueryAppearanceAckPkt : PacketSerializer
    {
        public byte slot;
        public UInt64 player;
        public Appearances appearances = new Appearances();
        protected override void SerializeInternal(Lidgren.Network.NetOutgoingMessage msg)
        {
           msg.Write(slot);
           msg.Write(player);
            // Appearances writes its own fields after slot and player; UnserializeInternal must
            // read slot, then player, then call Unserialize to stay aligned.
            appearances.Serialize(msg);
        }

        protected override void UnserializeInternal(Lidgren.Network.NetIncomingMessage msg)
        {
            slot = msg.ReadByte();
            player = msg.ReadUInt64();
            // A new Appearances is built so decoded values do not merge into an earlier instance.
            appearances = new Appearances();
            appearances.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_TOURNAMENT_GIFT)]
    public sealed class RequestTournamentGiftPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_TOURNAMENT_PROTECT)]
    public sealed class TournamentProtectPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_TOURNAMENT_CHALLENGE_NO_PROFIT)]
    public sealed class TournamentChallengeNoProfitPkt : PacketSerializer
    {
        public ulong target;
    }

    [PacketOpcode(Opcodes.SMSG_TOURNAMENT_CHALLENGE_RESULT)]
    public sealed class TournamentChallengeResultPkt : PacketSerializer
    {
        public int changeAmount;
    }
}
