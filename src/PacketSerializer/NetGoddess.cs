/*
 * Sends an expiry time as a 64-bit tick count plus a one-byte level after the base Guid and Entry.
 * Rebuilding it with new DateTime(ticks) restores the instant, but Kind comes back as Unspecified
 * because Kind is not sent.
 */
using System;
using Lidgren.Network;
namespace Shared.PacketSerializer
{ 
    public class NetGoddess : NetGameObject
    {
        public DateTime ExpiredTime;
        public byte  Level;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(ExpiredTime.Ticks);
            msg.Write(Level);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            ExpiredTime = new DateTime(msg.ReadInt64());
            Level = msg.ReadByte();
        }
    }
}
