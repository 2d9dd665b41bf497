/*
 * Defines two packets that carry variable-length data as an Int32 count followed by the elements.
 * The request holds a list of Int32 slot values. The result holds one Int32 followed by two
 * ItemCount arrays, each written as a count and then entry/count pairs. Neither side writes field
 * tags, so each UnserializeInternal must read fields in exactly the order its SerializeInternal
 * writes them.
 */
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_DECOMPOSE_ITEMS)]
    public sealed class DecomposeItemsRequestPkt : PacketSerializer
    {
        public int[] slots;

        /// <summary>
        /// The length prefix lets the reader size the array before it reads any values. A null
        /// slots array throws here.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(slots.Length);
            foreach (var value in slots)
                msg.Write(value);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int slotNum = msg.ReadInt32();
            // Each slot takes 32 bits, so the count can be no larger than the bits left in the
            // message divided by 32. For example, 72 unread bits allow at most 2 slots. Negative
            // counts are rejected the same way, before any array is allocated.
            if (slotNum < 0 || slotNum > (msg.LengthBits - msg.Position) / 32)
                throw new NetException("Invalid slot count: " + slotNum);
            slots = new int[slotNum];
            for (int i = 0; i < slotNum; ++i)
                slots[i] = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_DECOMPOSE_ITEMS)]
    public sealed class DecomposeItemsResultPkt : PacketSerializer
    {
        public int spiritStone = 0;
        public ItemCount[] fixedItems;
        public ItemCount[] randomItems;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // Layout is spiritStone, then fixedItems as a count and pairs, then randomItems in the
            // same form. Both arrays must be non-null.
            msg.Write(spiritStone);
            msg.Write(fixedItems.Length);
            foreach (var value in fixedItems)
            {
                msg.Write(value.entry);
                msg.Write(value.count);
            }
            msg.Write(randomItems.Length);
            foreach (var value in randomItems)
            {
                msg.Write(value.entry);
                msg.Write(value.count);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            spiritStone = msg.ReadInt32();

            // Each element is created before its fields are set, because a new ItemCount array
            // holds only nulls. Entry is read before count, matching the write order.
            int itemNum = msg.ReadInt32();
            fixedItems = new ItemCount[itemNum];
            for (int i = 0; i < itemNum; ++i)
            {
                fixedItems[i] = new ItemCount();
                fixedItems[i].entry = msg.ReadInt32();
                fixedItems[i].count = msg.ReadInt32();
            }

            itemNum = msg.ReadInt32();
            randomItems = new ItemCount[itemNum];
            for (int i = 0; i < itemNum; ++i)
            {
                randomItems[i] = new ItemCount();
                randomItems[i].entry = msg.ReadInt32();
                randomItems[i].count = msg.ReadInt32();
            }
        }
    }
}
