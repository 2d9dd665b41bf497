/*
 * Defines market packet types: a server list response that writes its entries by hand, and client
 * requests that only declare fields. MarketListResponsePkt writes an Int32 count and then calls
 * MarketListEntry.Write for each entry. Its reader reads the count, creates each entry and calls
 * MarketListEntry.Read, so the two entry methods must keep the same field order.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// One market row. Write and Read handle the fields in the same order, two UInt64 values and
    /// then the name string, so any new field must go in at the same place in both.
    /// </summary>
    public class MarketListEntry
    {
        public ulong MarketGuid;
        public ulong OwnerGuid;
        public string OwnerName;

        public void Write(NetOutgoingMessage msg)
        {
            msg.Write(MarketGuid);
            msg.Write(OwnerGuid);
            msg.Write(OwnerName);
        }

        public void Read(NetIncomingMessage msg)
        {
            MarketGuid = msg.ReadUInt64();
            OwnerGuid = msg.ReadUInt64();
            OwnerName = msg.ReadString();
        }

    }

    [PacketOpcode(Opcodes.SMSG_MARKET_LIST_RESPONSE)]
    public sealed class MarketListResponsePkt : PacketSerializer
    {
        public MarketListEntry[] MarketList = null;
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // The count goes first because the reader sizes its array from it; with 3 entries the
            // stream holds the Int32 3 followed by three entry blocks.
            msg.Write(MarketList.Length);
            for (int i = 0; i < MarketList.Length; ++i)
            {
                MarketList[i].Write(msg);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            var MarketCount = msg.ReadInt32();
            // A count of zero gives an empty array, not null, and the loop body never runs.
            MarketList = new MarketListEntry[MarketCount];
            for (int i = 0; i < MarketCount; ++i)
            {
                MarketList[i] = new MarketListEntry();
                MarketList[i].Read(msg);
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_MARKET_OPEN)]
    public sealed class MarketOpenPkt : PacketSerializer
    {
        public ulong MarketGuid;
    }

    [PacketOpcode(Opcodes.CMSG_MARKET_CLOSE)]
    public sealed class MarketClosePkt : PacketSerializer
    {
        public ulong MarketGuid;
    }

    [PacketOpcode(Opcodes.CMSG_MARKET_WITHDRAW)]
    public sealed class MarketWithdrawPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_MARKET_BUY_ITEM)]
    public sealed class MarketBuyItemPkt : PacketSerializer
    {
        public ulong MarketGuid;
        public int MarketSlot;
        public ulong ItemGuid;
        public int ItemCount;
    }

    [PacketOpcode(Opcodes.CMSG_MARKET_SELL_ITEM)]
    public sealed class MarketSellItemPkt : PacketSerializer
    {
        public byte ContainerGenre;
        public int ContainerSlot;
        public int SellCount;
        public int SellPrice;
        public byte SellType;
    }

    [PacketOpcode(Opcodes.CMSG_MARKET_DROP_ITEM)]
    public sealed class MarketDropItemPkt : PacketSerializer
    {
        public int MarketSlot;
        public ulong ItemGuid;
        public byte ContainerGenre;
    }
}
