/*
 * Defines cooldown packets. InitCoolDownInfoPkt sends a whole list of cooldown records,
 * UpdateCoolDownPkt and AddCoolDownPkt each carry the fields of a single record, and three client
 * requests carry only a few small fields. The list packet writes an Int32 count and then ten
 * fields per record, and its reader rebuilds PlayerCoolDownInfo objects by reading the same fields
 * back in the same order.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_INIT_COOLDOWN_INFO)]
    public sealed class InitCoolDownInfoPkt : PacketSerializer
    {
        public PlayerCoolDownInfo[] CoolDownList { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // Each record follows the count as ten values in a fixed order that
            // UnserializeInternal mirrors. The Write overload chosen depends on each
            // PlayerCoolDownInfo field's type, so the three fields the reader takes with ReadByte
            // must stay bytes and the other seven must stay Int32.
            msg.Write(CoolDownList.Length);
            foreach (var info in CoolDownList)
            {
                msg.Write(info.CoolDownType);
                msg.Write(info.Entry);
                msg.Write(info.MaxUseCount);
                msg.Write(info.FreeUseCount);
                msg.Write(info.FreeCDCount);
                msg.Write(info.PaidUseCount);
                msg.Write(info.CurUseCount);
                msg.Write(info.Opened);
                msg.Write(info.CurCoolDownTime);
                msg.Write(info.TotalCoolDownTime);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // Each record is three bytes plus seven Int32 values, 31 bytes in all, so a count of 2
            // makes the reader consume 62 bytes after the 4-byte count.
            var count = msg.ReadInt32();
            CoolDownList = new PlayerCoolDownInfo[count];
            for (int i = 0; i < count; ++i)
            {
                CoolDownList[i] = new PlayerCoolDownInfo();
                CoolDownList[i].CoolDownType = msg.ReadByte();
                CoolDownList[i].Entry = msg.ReadByte();
                CoolDownList[i].MaxUseCount = msg.ReadInt32();
                CoolDownList[i].FreeUseCount = msg.ReadInt32();
                CoolDownList[i].FreeCDCount = msg.ReadInt32();
                CoolDownList[i].PaidUseCount = msg.ReadInt32();
                CoolDownList[i].CurUseCount = msg.ReadInt32();
                CoolDownList[i].Opened = msg.ReadByte();
                CoolDownList[i].CurCoolDownTime = msg.ReadInt32();
                CoolDownList[i].TotalCoolDownTime = msg.ReadInt32();
            }
        }

    }

    /// <summary>
    /// Holds the same fields, with the same types and in the same order, as one record of
    /// InitCoolDownInfoPkt's list; AddCoolDownPkt below has the identical set.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_COOLDOWN)]
    public sealed class UpdateCoolDownPkt : PacketSerializer
    {
        public byte CoolDownType;
        public byte Entry;
        public int MaxUseCount;
        public int FreeUseCount;
        public int FreeCDCount;
        public int PaidUseCount;
        public int CurUseCount;
        public byte Opened;
        public int CurCoolDownTime;
        public int TotalCoolDownTime;
    }

    [PacketOpcode(Opcodes.SMSG_ADD_COOLDOWN)]
    public sealed class AddCoolDownPkt : PacketSerializer
    {
        public byte CoolDownType;
        public byte Entry;
        public int MaxUseCount;
        public int FreeUseCount;
        public int FreeCDCount;
        public int PaidUseCount;
        public int CurUseCount;
        public byte Opened;
        public int CurCoolDownTime;
        public int TotalCoolDownTime;
    }

    [PacketOpcode(Opcodes.CMSG_INCREASE_COOLDOWN_MAXNUM)]
    public sealed class IncreaseCoolDownMaxNumRequestPkt : PacketSerializer
    {
        public byte CoolDownType;
        public byte IncreaseNum;
    }

    [PacketOpcode(Opcodes.CMSG_CLEAR_COOLDOWN)]
    public sealed class ClearCoolDownRequestPkt : PacketSerializer
    {
        public byte SpendType;
        public byte CoolDownType;
        public byte CoolDownEntry;
    }

    [PacketOpcode(Opcodes.CMSG_BUY_COOLDOWN_USECOUNT)]
    public sealed class BuyCoolDownUseCountRequestPkt : PacketSerializer
    {
        public byte SpendType;
        public byte CoolDownType;
        public byte CoolDownEntry;
        public int Count;
    }
}
