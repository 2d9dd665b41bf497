/*
 * Packs cave event log records for the SMSG_CAVE_MESSAGE_LOG opcode. CaveMessageLogPkt writes its
 * Init byte and a record count, then each CaveLogMessage writes its time followed by the
 * CaveLogMessageData fields. The reader builds a fresh data object per record and reads the same
 * fields in the same order. Wire order follows the Serialize bodies rather than declaration order,
 * and both sides must stay in step.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// 山洞事件日志数据定义
    /// </summary>
    public class CaveLogMessageData
    {
        /// <summary>
        /// 行为发起对象GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 行为发起对象名字
        /// </summary>
        public string TargetName;

        /// <summary>
        /// 子行为类型
        /// </summary>
        public MessageLogCaveTypes LogSubType;

        /// <summary>
        /// 是否被动
        /// </summary>
        public byte IsPassive;

        /// <summary>
        /// 额外参数0，生产日志为产品条目
        /// </summary>
        public int IntParam0;

        /// <summary>
        /// 额外参数1
        /// </summary>
        public int IntParam1;

        /// <summary>
        /// 额外参数2
        /// </summary>
        public int IntParam2;
    }

    /// <summary>
    /// 山洞事件日志
    /// </summary>
    public class CaveLogMessage
    {
        /// <summary>
        /// 日志所属角色
        /// </summary>
        public ulong guid;

        /// <summary>
        /// 事件发生时间
        /// </summary>
        public DateTime time;

        /// <summary>
        /// 事件内容
        /// </summary>
        public CaveLogMessageData data;

        /// <summary>
        /// 序列化
        /// </summary>
        public void Serialize(NetOutgoingMessage msg)
        {
            // Raw ticks only; the receiver rebuilds the time with Kind Unspecified.
            msg.Write(time.Ticks);

            msg.Write(data.TargetGuid);
            // Length-prefixed string placed between the guid and the sub type, so ReadString must
            // run at exactly the same point on read.
            msg.Write(data.TargetName);
            // One byte on the wire, cast back to MessageLogCaveTypes on read, so both ends need
            // the same enum numbering.
            msg.Write((byte) data.LogSubType);
            msg.Write(data.IsPassive);
            // All three int parameters are always written, whether or not a given sub type uses
            // them, so every record has the same trailing 12 bytes.
            msg.Write(data.IntParam0);
            msg.Write(data.IntParam1);
            msg.Write(data.IntParam2);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public void Unserialize(NetIncomingMessage msg)
        {
            time = new DateTime(msg.ReadInt64());

            // A new data object per record, so the records in one packet do not share a data
            // instance.
            data = new CaveLogMessageData();
            data.TargetGuid = msg.ReadUInt64();
            data.TargetName = msg.ReadString();
            data.LogSubType = (MessageLogCaveTypes)msg.ReadByte();
            data.IsPassive = msg.ReadByte();
            data.IntParam0 = msg.ReadInt32();
            data.IntParam1 = msg.ReadInt32();
            data.IntParam2 = msg.ReadInt32();
        }

    }
    /// <summary>
    /// 山洞日志分包
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_CAVE_MESSAGE_LOG)]
    public sealed class CaveMessageLogPkt : PacketSerializer
    {
        /// <summary>
        /// 日志类型
        /// </summary>
        public byte Init;

        /// <summary>
        /// 日志实体
        /// </summary>
        public CaveLogMessage[] LogMessages;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Init);
            msg.Write(LogMessages.Length);
            foreach (CaveLogMessage message in LogMessages)
            {
                message.Serialize(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Init = msg.ReadByte();

            // The count sizes the array directly; a negative value makes the array creation throw
            // OverflowException, and 0 gives an empty array.
            int count = msg.ReadInt32();
            LogMessages = new CaveLogMessage[count];
            for (int i = 0; i < count; ++i)
            {
                CaveLogMessage logMessage = new CaveLogMessage();
                logMessage.Unserialize(msg);
                LogMessages[i] = logMessage;
            }
        }
    }
}
