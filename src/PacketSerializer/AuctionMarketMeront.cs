/*
 * Defines network objects built on NetGameObject: a market record with its owner and sale totals,
 * a memory item that adds a storage volume to NetItem, and three empty types that carry only the
 * base Guid and Entry. Each override calls the base first, so the base fields always lead on the
 * wire.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetMarket : NetGameObject
    {
        public int SellCount;
        public int SellIncomeSpiritStone;
        public int SellIncomeTreasure;
        public ulong OwnerGuid;

        /// <summary>
        /// After the base fields, OwnerGuid is written first and then the three ints. Unserialize
        /// must read in this same order. The field declaration order plays no part.
        /// </summary>
        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(OwnerGuid);
            msg.Write(SellCount);
            msg.Write(SellIncomeSpiritStone);
            msg.Write(SellIncomeTreasure);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            OwnerGuid = msg.ReadUInt64();
            SellCount = msg.ReadInt32();
            SellIncomeSpiritStone = msg.ReadInt32();
            SellIncomeTreasure = msg.ReadInt32();
        }
    }

    public class NetMemory : NetItem
    {
        public int StoragerVolume;
        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // StoragerVolume follows whatever NetItem itself writes, so it sits at the very end of
            // the record.
            msg.Write(StoragerVolume);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            StoragerVolume = msg.ReadInt32();
        }
    }

    /// <summary>
    /// This class adds no fields, so it goes over the wire as only the base Guid and Entry.
    /// </summary>
    public class NetItemMeront : NetGameObject
    {

    }

    public class NetGemMeront : NetItemMeront
    {

    }

    public class NetBookMeront : NetItemMeront
    {

    }
}
