/*
 * Declares four client packets, each carrying slot numbers or a single byte. None of them
 * overrides serialization, so the PacketSerializer base class encodes their public fields.
 */
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_MOVE_ITEM_WAREHOUSE_TO_INVENTORY)]
    public sealed class MoveItemWarehouseToInventoryPkt : PacketSerializer
    {
        public int WarehouseSlot;
        public int InventorySlot;
    }

    [PacketOpcode(Opcodes.CMSG_MOVE_ITEM_INVENTORY_TO_WAREHOUSE)]
    public sealed class MoveItemInventoryToWarehousePkt : PacketSerializer
    {
        public int InventorySlot;
        public int WarehouseSlot;
    }

    [PacketOpcode(Opcodes.CMSG_WAREHOUSE_SWAP_ITEM)]
    public sealed class WarehouseSwapItemPkt : PacketSerializer
    {
        public int srcSlot;
        public int dstSlot;
    }
	/// <summary>
	/// Carries a single byte and otherwise follows the same pattern as the slot-move packets above.
	/// </summary>
	[PacketOpcode(Opcodes.CMSG_WAREHOUSE_SORT_ITEM)]
    public sealed class WarehouseSortItemPkt : PacketSerializer
    {
        public byte itemGenre;
    }
}
