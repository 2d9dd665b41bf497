/*
 * Packs resource mine challenge log records for SMSG_RESOURCE_MINE_MESSAGE_LOG. The packet writes
 * its Init byte and a 32-bit count, then each ResourceMineLogMessage writes time ticks and its
 * ResourceMineLogMessageData fields. The reader creates a fresh data object per record and reads
 * the same sequence.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class ResourceMineLogMessageData
    {
        public MessageLogChallengeTypes LogChallengeType;

        public int MineEntry;

        public ulong ChallengeGuid;

        public string ChallengeName;

        public ResourceMineNearbyTypes ChallengeType;

        public byte Result;
    }

    public class ResourceMineLogMessage
    {
        public ulong guid;

        public DateTime time;

        public ResourceMineLogMessageData data;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(time.Ticks);
            // Wire order is ChallengeGuid, MineEntry, the two enum bytes, Result, then
            // ChallengeName last, which differs from the declaration order; Unserialize follows
            // this order.
            msg.Write(data.ChallengeGuid);

            msg.Write(data.MineEntry);
            // Both enums travel as single bytes and are cast back on read, so each end must number
            // LogChallengeType and ChallengeType the same way.
            msg.Write((byte) data.LogChallengeType);
            msg.Write((byte) data.ChallengeType);
            msg.Write(data.Result);
            msg.Write(data.ChallengeName);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            time = new DateTime(msg.ReadInt64());

            data = new ResourceMineLogMessageData();
            data.ChallengeGuid = msg.ReadUInt64();

            data.MineEntry = msg.ReadInt32();
            data.LogChallengeType = (MessageLogChallengeTypes)msg.ReadByte();
            data.ChallengeType = (ResourceMineNearbyTypes)msg.ReadByte();
            data.Result = msg.ReadByte();
            data.ChallengeName = msg.ReadString();
        }

    }

    [PacketOpcode(Opcodes.SMSG_RESOURCE_MINE_MESSAGE_LOG)]
    public sealed class ResourceMineMessageLogPkt : PacketSerializer
    {
        public byte Init;

        public ResourceMineLogMessage[] Datas;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Init);
            msg.Write(Datas.Length);
            foreach (ResourceMineLogMessage data in Datas)
            {
                data.Serialize(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Init = msg.ReadByte();

            // A negative count makes the array creation throw OverflowException; 0 gives an empty
            // array.
            int count = msg.ReadInt32();
            Datas = new ResourceMineLogMessage[count];
            for (int i = 0; i < count; ++i)
            {
                ResourceMineLogMessage datum = new ResourceMineLogMessage();
                datum.Unserialize(msg);
                Datas[i] = datum;
            }
        }
    }
}
