/*
 * Mail payload: after the NetGameObject fields it writes sender name, send time as ticks, title,
 * content and a read flag byte, and Unserialize reads them back in that order.
 */
using System;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    public class NetMail : NetGameObject
    {
        public string SenderName { get; set; }

        public DateTime SendTime { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// IsRead starts at 0 and travels as one byte.
        /// </summary>
        public byte IsRead = 0;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(SenderName);
            // The receiver rebuilds SendTime from ticks with Kind Unspecified.
            msg.Write(SendTime.Ticks);
            msg.Write(Title);
            msg.Write(Content);
            msg.Write(IsRead);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            SenderName = msg.ReadString();
            SendTime = new DateTime(msg.ReadInt64());
            Title = msg.ReadString();
            Content = msg.ReadString();
            IsRead = msg.ReadByte();
        }
    }
}
