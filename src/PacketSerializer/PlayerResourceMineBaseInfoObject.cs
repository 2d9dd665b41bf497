/*
 * Holds a player's GUID and three stone counts next to a base info object. The constructor always
 * creates that object, so a reader can fill it directly.
 */
using System;

namespace Shared.PacketSerializer
{
    public class PlayerResourceMineBaseInfoObject
    {
        public ulong Guid { get; set; }
        public int WhiteStone { get; set; }
        public int GreenStone { get; set; }
        public int BlueStone { get; set; }

        public PlayerBaseInfoObject BaseInfoObject;

        public PlayerResourceMineBaseInfoObject()
        {
            BaseInfoObject = new PlayerBaseInfoObject();
        }
    }
}
