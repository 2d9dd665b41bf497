/*
 * Defines packets for items dropped in a scene and for picking them up. DropItemAvatarPkt sends
 * one position shared by all its items, and DropUnpickedItemAvatarPkt sends a position with each
 * item. PickItemAvatarPkt sends a list of item GUIDs. Each writes an Int32 count before its
 * entries and reads them back in the same order, and PickItemAvatarPkt also checks that count
 * against the bits left in the message before it allocates.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    /// <summary>
    /// One dropped item as carried by DropItemAvatarPkt, without a position of its own.
    /// </summary>
    public class DropItemData
    {
        public int entry = 0;
        public ulong guid = 0;
        public int count = 0;
    }

    [PacketOpcode(Opcodes.SMSG_DROP_ITEM_AVATAR)]
    public sealed class DropItemAvatarPkt : PacketSerializer
    {
        public ulong sceneGuid = 0;
        public float x = 0;
        public float y = 0;
        public float z = 0;
        public DropItemData[] items = null;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(sceneGuid);
            msg.Write(x);
            msg.Write(y);
            msg.Write(z);
            // After the 8-byte scene GUID and three 4-byte floats comes the Int32 count, then
            // entry, guid and count per item; with 2 items the message holds 8 + 12 + 4 + 2 × 16 =
            // 56 bytes.
            msg.Write(items.Length);
            for (int i = 0; i < items.Length; ++i)
            {
                msg.Write(items[i].entry);
                msg.Write(items[i].guid);
                msg.Write(items[i].count);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            sceneGuid = msg.ReadUInt64();
            x = msg.ReadFloat();
            y = msg.ReadFloat();
            z = msg.ReadFloat();
            int itemcount = msg.ReadInt32();
            items = new DropItemData[itemcount];
            for (int i = 0; i < itemcount; ++i)
            {
                items[i] = new DropItemData();
                items[i].entry = msg.ReadInt32();
                items[i].guid = msg.ReadUInt64();
                items[i].count = msg.ReadInt32();
            }
        }
    }

    /// <summary>
    /// Like DropItemData but with its own x, y and z, so each entry takes 4 + 8 + 4 + 12 = 28 bytes
    /// instead of 16.
    /// </summary>
    public class UnpickedDropItemData
    {
        public int entry = 0;
        public ulong guid = 0;
        public int count = 0;
        public float x = 0;
        public float y = 0;
        public float z = 0;
    }

    [PacketOpcode(Opcodes.SMSG_UNPICKET_ITEM_AVATAR)]
    public sealed class DropUnpickedItemAvatarPkt : PacketSerializer
    {
        public ulong sceneGuid = 0;
        public UnpickedDropItemData[] items = null;
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(sceneGuid);
            msg.Write(items.Length);
            for (int i = 0; i < items.Length; ++i)
            {
                msg.Write(items[i].entry);
                msg.Write(items[i].guid);
                msg.Write(items[i].count);
                msg.Write(items[i].x);
                msg.Write(items[i].y);
                msg.Write(items[i].z);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            sceneGuid = msg.ReadUInt64();
            int itemcount = msg.ReadInt32();
            items = new UnpickedDropItemData[itemcount];
            for (int i = 0; i < itemcount; ++i)
            {
                items[i] = new UnpickedDropItemData();
                items[i].entry = msg.ReadInt32();
                items[i].guid = msg.ReadUInt64();
                items[i].count = msg.ReadInt32();
                items[i].x = msg.ReadFloat();
                items[i].y = msg.ReadFloat();
                items[i].z = msg.ReadFloat();
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_PICK_ITEM_AVATAR)]
    public sealed class PickItemAvatarPkt : PacketSerializer
    {
        public ulong[] itemGuids;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(itemGuids.Length);
            for (int i = 0; i < itemGuids.Length; ++i)
            {
                msg.Write(itemGuids[i]);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int itemcount = msg.ReadInt32();
            // Position and LengthBits are both in bits, so this is the number of bits left after
            // the count has been read.
            long remainingBits = msg.LengthBits - msg.Position;
            // Each GUID takes 64 bits, so the count may not exceed the whole GUIDs that fit in
            // what is left. With 200 bits left, 200 / 64 = 3, so a count of 4 throws, as does any
            // negative count, and no array is allocated for such a value.
            if (itemcount < 0 || itemcount > remainingBits / 64)
            {
                throw new NetException("Invalid item count: " + itemcount);
            }
            itemGuids = new ulong[itemcount];
            for (int i = 0; i < itemcount; ++i)
            {
                itemGuids[i] = msg.ReadUInt64();
            }
        }
    }
}
