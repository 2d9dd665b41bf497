/*
 * Declares an empty NetGameObject subtype and a plain holder for one mine's stone counts and tick
 * timestamps.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class NetResourceMine : NetGameObject
    {

    }

    public class ResourceMineNetObject
    {
        public int MineEntry;
        public int WhiteStone;
        public int GreenStone;
        public int BlueStone;
        public long TimeTicks;
        public long CollectTimeTicks;
        public long ProtectTimeTicks;
    }
}
