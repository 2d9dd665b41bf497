/*
 * Sends an int count, then one 40-byte record per mine: four ints for the entry and stone counts,
 * then three longs of ticks. Reading rebuilds each ResourceMineNetObject field by field in the
 * same order, so the two methods must change together.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RESOURCE_MINE_UPDATE)]
    public sealed class ResourceMineUpdatePkt : PacketSerializer
    {
        public ResourceMineNetObject[] Datas;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // Datas must be non-null when serializing; its length prefixes the records.
            msg.Write(Datas.Length);
            foreach (var e in Datas)
            {
                msg.Write(e.MineEntry);
                msg.Write(e.WhiteStone);
                msg.Write(e.GreenStone);
                msg.Write(e.BlueStone);
                msg.Write(e.TimeTicks);
                msg.Write(e.CollectTimeTicks);
                msg.Write(e.ProtectTimeTicks);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int length = msg.ReadInt32();
            // For example, a count of 2 reads 80 bytes of records.
            Datas = new ResourceMineNetObject[length];
            for (int i = 0; i < length; ++i)
            {
                Datas[i] = new ResourceMineNetObject();
                Datas[i].MineEntry = msg.ReadInt32();
                Datas[i].WhiteStone = msg.ReadInt32();
                Datas[i].GreenStone = msg.ReadInt32();
                Datas[i].BlueStone = msg.ReadInt32();
                // The tick fields are 8-byte longs, read after the four 4-byte ints in write
                // order.
                Datas[i].TimeTicks = msg.ReadInt64();
                Datas[i].CollectTimeTicks = msg.ReadInt64();
                Datas[i].ProtectTimeTicks = msg.ReadInt64();
            }
        }
    }
}
