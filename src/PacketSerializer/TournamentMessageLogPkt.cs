/*
 * Packs tournament log records for SMSG_TOURNAMENT_MESSAGE_LOG. The packet writes its Init byte
 * and a 32-bit record count, then each TournamentLogMessage writes its time ticks and a generic
 * parameter set: a sub type byte, one ulong, one int, two bytes and a string. The reader builds a
 * new data object per record and reads these in the same order.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class TournamentLogMessageData
    {
        public TournamentLogMessageSubTypes logSubType;

        public ulong ulongParam0;

        public int intParam0;

        public byte byteParam0;

        public byte byteParam1;

        public string strParam0;
    }

    public class TournamentLogMessage
    {
        public ulong guid;

        public DateTime time;

        public TournamentLogMessageData data;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(time.Ticks);
            // The sub type comes first after the time and is cast back from one byte on read, so
            // enum numbering must match on both ends.
            msg.Write((byte)data.logSubType);
            msg.Write(data.ulongParam0);
            msg.Write(data.intParam0);
            msg.Write(data.byteParam0);
            msg.Write(data.byteParam1);
            msg.Write(data.strParam0);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            time = new DateTime(msg.ReadInt64());

            data = new TournamentLogMessageData();
            data.logSubType = (TournamentLogMessageSubTypes)msg.ReadByte();
            data.ulongParam0 = msg.ReadUInt64();
            data.intParam0 = msg.ReadInt32();
            data.byteParam0 = msg.ReadByte();
            data.byteParam1 = msg.ReadByte();
            data.strParam0 = msg.ReadString();
        }

    }

    [PacketOpcode(Opcodes.SMSG_TOURNAMENT_MESSAGE_LOG)]
    public sealed class TournamentMessageLogPkt : PacketSerializer
    {
        public byte Init;

        public TournamentLogMessage[] logMessages;
        
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Init);
            // logMessages must not be null; an empty array sends a count of 0, and the reader then
            // makes a zero-length array.
            msg.Write(logMessages.Length);
            foreach (TournamentLogMessage logMessage in logMessages)
            {
                logMessage.Serialize(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Init = msg.ReadByte();

            int count = msg.ReadInt32();
            logMessages = new TournamentLogMessage[count];
            for (int i = 0; i < count; ++i)
            {
                TournamentLogMessage datum = new TournamentLogMessage();
                datum.Unserialize(msg);
                logMessages[i] = datum;
            }
        }
    }
}
