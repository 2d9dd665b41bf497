/*
 * Sends a nearby-type byte, a player GUID and three stone counts, and appends the base info object
 * only when the GUID is nonzero. Both methods test the same GUID. A zero GUID therefore ends the
 * message after the counts, and the reader leaves the base info created by the constructor
 * untouched.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_RESOURCE_MINE_NEARBY)]
    public sealed class RespondResourceMineNearByPkt : PacketSerializer
    {
        public byte ResourceMineNearbyType;
        public PlayerResourceMineBaseInfoObject data { get; set; }

        /// <summary>
        /// data must be set before serializing.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(ResourceMineNearbyType);
            msg.Write(data.Guid);
            msg.Write(data.WhiteStone);
            msg.Write(data.GreenStone);
            msg.Write(data.BlueStone);
            if (data.Guid != 0)
                data.BaseInfoObject.Write(msg);
        }
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            ResourceMineNearbyType = msg.ReadByte();
            data = new PlayerResourceMineBaseInfoObject();
            data.Guid = msg.ReadUInt64();
            data.WhiteStone = msg.ReadInt32();
            data.GreenStone = msg.ReadInt32();
            data.BlueStone = msg.ReadInt32();
            if (data.Guid != 0)
                data.BaseInfoObject.Read(msg);
        }
    }
}
