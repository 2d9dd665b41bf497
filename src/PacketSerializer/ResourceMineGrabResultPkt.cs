/*
 * Carries a mine entry, a result byte and three int counts, with no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RESOURCE_MINE_GRAB_RESULT)]
    public sealed class ResourceMineGrabResultPkt : PacketSerializer
    {
        public int MineEntry;
        public byte Result;
        public int WhiteNum;
        public int GreenNum;
        public int BlueNum;
    }
}
