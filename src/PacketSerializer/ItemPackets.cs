/*
 * Defines inventory, equipment and container packets. Simple requests carry only public fields and
 * use the base reflection path. Packets that carry lists override SerializeInternal and
 * UnserializeInternal to write a 32-bit element count, then each element's fields in a fixed
 * order. Each reader checks that count against the bits left in the message before allocating, and
 * throws NetException when it is negative or could not fit. The nested helpers NetContainerChild
 * and PromptAddChildren write and read themselves, and the owning packet loops over them, so
 * helper and packet must agree on field order.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    // equip pkt
    [PacketOpcode(Opcodes.CMSG_CLICK_EQUIP_IN_INVENTORY)]
    public sealed class ClickEquipInInventoryRequestPkt : PacketSerializer
    {
        public ulong userGuid;
        public int slot;
    }

    [PacketOpcode(Opcodes.CMSG_CLICK_EQUIP_IN_EQUIPBAG)]
    public sealed class ClickEquipInEquipBagRequestPkt : PacketSerializer
    {
        public ulong ownerGuid;
        public int slot;
    }

    // book pkt
    [PacketOpcode(Opcodes.CMSG_USE_BOOK_IN_INVENTORY)]
    public sealed class UseBookInInventoryRequestPkt : PacketSerializer
    {
        public ulong userGuid;
        public int slot;
    }

    /// <summary>
    /// One container entry on the wire: a 64-bit Guid then a 32-bit EntryOrSlot, 96 bits in all,
    /// which is the per-element size the list reader divides by.
    /// </summary>
    public class NetContainerChild
    {
        public ulong Guid;
        public int EntryOrSlot;

        /// <summary>
        /// Field order here must match Unserialize exactly, since the stream carries no field tags.
        /// </summary>
        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(EntryOrSlot);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            EntryOrSlot = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_CONTAINER_CHILD_LIST)]
    public sealed class UpdateContainerChildListPkt : PacketSerializer
    {
        public ulong ContainerGuid;
        public NetContainerChild[] ChildList;

        /// <summary>
        /// ChildList must be non-null here; an empty array writes a count of 0 and no elements.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(ContainerGuid);
            msg.Write(ChildList.Length);
            foreach (var x in ChildList)
                x.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            ContainerGuid = msg.ReadUInt64();
            int size = msg.ReadInt32();
            // Each child needs 96 bits, so no count above the remaining bits divided by 96 can be
            // real; with 960 bits left, at most 10 children pass.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / (64 + 32))
                throw new NetException("Invalid element count: " + size);
            ChildList = new NetContainerChild[size];
            for (int i = 0; i < size; ++i)
            {
                ChildList[i] = new NetContainerChild();
                ChildList[i].Unserialize(msg);
            }
        }
    }

    public class PromptAddChildren
    {
        public byte genre;
        public PromptAddChild[] datas;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(genre);
            // The count comes after genre, and each entry is written inline as bool, int and ulong
            // rather than through a method on PromptAddChild.
            msg.Write(datas.Length);
            foreach (var x in datas)
            {
                msg.Write(x.IsFlyPrompt);
                msg.Write(x.Entry);
                msg.Write(x.Guid);
            }
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            genre = msg.ReadByte();
            int size = msg.ReadInt32();
            // A Lidgren boolean takes one bit, so each entry needs at least 1 + 32 + 64 = 97 bits;
            // with 970 bits left, at most 10 entries are accepted.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / (1 + 32 + 64))
                throw new NetException("Invalid element count: " + size);
            datas = new PromptAddChild[size];
            for (int i = 0; i < size; ++i)
            {
                datas[i] = new PromptAddChild
                {
                    IsFlyPrompt = msg.ReadBoolean(),
                    Entry = msg.ReadInt32(),
                    Guid = msg.ReadUInt64()
                };
            }
        }

        /// <summary>
        /// Plain data holder; its wire form is set by the enclosing PromptAddChildren methods.
        /// </summary>
        public class PromptAddChild
        {
            public bool IsFlyPrompt { get; set; }
            public int Entry { get; set; }
            public ulong Guid { get; set; }
        }
    }

    [PacketOpcode(Opcodes.SMSG_PROMPT_ADD_CHILDREN)]
    public sealed class ContainerPromptAddChildrenPkt : PacketSerializer
    {
        public PromptAddChildren[] ChildrenList;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(ChildrenList.Length);
            foreach (var x in ChildrenList)
                x.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int size = msg.ReadInt32();
            // Each group costs at least 8 + 32 bits (its genre byte plus its own count, with an
            // empty list), so this is only an upper bound, and each nested Unserialize checks its
            // own entries again.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / (8 + 32))
                throw new NetException("Invalid element count: " + size);
            ChildrenList = new PromptAddChildren[size];
            for (int i = 0; i < size; ++i)
            {
                ChildrenList[i] = new PromptAddChildren();
                ChildrenList[i].Unserialize(msg);
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_DROP_ITEM)]
    public sealed class InventoryDropItemPkt : PacketSerializer
    {
        public int slot;
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_SORT_ITEM)]
    public sealed class InventorySortItemPkt : PacketSerializer
    {
        public byte itemGenre;
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_SWAP_ITEM)]
    public sealed class InventorySwapItemPkt : PacketSerializer
    {
        public int srcSlot;
        public int dstSlot;
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_EXPAND_SIZE)]
    public sealed class InventoryExpandSizePkt : PacketSerializer
    {
        public int addSize;
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_SPLIT_ITEM)]
    public sealed class InventorySplitItemPkt : PacketSerializer
    {
        public int srcSlot;
        public int splitCount;
    }

    [PacketOpcode(Opcodes.CMSG_INVENTORY_SELL_ITEM)]
    public sealed class InventorySellItemPkt : PacketSerializer
    {
        public int srcSlot;
    }

    [PacketOpcode(Opcodes.SMSG_INVENTORY_ADD_NEW_EQUIPS)]
    public sealed class InventoryAddNewEquipsPkt : PacketSerializer
    {
        public ulong[] guids;

        /// <summary>
        /// Writes the count, then each guid as 64 bits; guids must be non-null.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(guids.Length);
            foreach (var x in guids)
                msg.Write(x);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int size = msg.ReadInt32();
            // Each guid is 64 bits, so 640 remaining bits allow at most 10.
            if (size < 0 || size > (msg.LengthBits - msg.Position) / 64)
                throw new NetException("Invalid element count: " + size);
            guids = new ulong[size];
            for (int i = 0; i < size; ++i)
                guids[i] = msg.ReadUInt64();
        }
    }
}
