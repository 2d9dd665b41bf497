/*
 * Packs a batch of arena challenge log records for the SMSG_ARENA_MESSAGE_LOG opcode.
 * ArenaMessageLogPkt writes its Init byte and a record count, then passes the same message to each
 * ArenaLogMessage, which writes its time and its ArenaLogMessageData fields in a fixed order.
 * Reading mirrors every step, so a field added on one side must be added at the same position on
 * the other.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class ArenaLogMessageData
    {
        public MessageLogChallengeTypes ChallengeType;

        public ulong ChallengeGuid;

        public string ChallengeName;

        public byte Result;

        public int Rank;
    }

    public class ArenaLogMessage
    {
        public ulong guid;

        public DateTime time;

        public ArenaLogMessageData data;

        public void Serialize(NetOutgoingMessage msg)
        {
            // Sent as raw ticks; the DateTime(long) constructor on the read side yields Kind
            // Unspecified, so UTC or local marking does not survive the trip.
            msg.Write(time.Ticks);
            msg.Write(data.ChallengeGuid);
            msg.Write(data.Rank);
            msg.Write((byte)data.ChallengeType);
            msg.Write(data.Result);
            msg.Write(data.ChallengeName);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            time = new DateTime(msg.ReadInt64());

            data = new ArenaLogMessageData();
            data.ChallengeGuid = msg.ReadUInt64();
            data.Rank = msg.ReadInt32();
            data.ChallengeType = (MessageLogChallengeTypes)msg.ReadByte();
            data.Result = msg.ReadByte();
            data.ChallengeName = msg.ReadString();
        }

    }

    [PacketOpcode(Opcodes.SMSG_ARENA_MESSAGE_LOG)]
    public sealed class ArenaMessageLogPkt : PacketSerializer
    {
        public byte Init;

        public ArenaLogMessage[] Datas;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Init);
            // The count goes out as a 32-bit int ahead of the records; an empty array sends 0, and
            // Datas must not be null.
            msg.Write(Datas.Length);
            foreach (ArenaLogMessage data in Datas)
            {
                data.Serialize(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Init = msg.ReadByte();

            int count = msg.ReadInt32();
            Datas = new ArenaLogMessage[count];
            for (int i = 0; i < count; ++i)
            {
                ArenaLogMessage datum = new ArenaLogMessage();
                datum.Unserialize(msg);
                Datas[i] = datum;
            }
        }
    }
}
