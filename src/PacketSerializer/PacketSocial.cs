/*
 * Defines the chat and chat-channel packets. The send and receive chat packets write a channel
 * byte and the text. The receive packet then adds scene and sender fields. Both end with a
 * count-prefixed list of extra string arguments, and on read they reject counts larger than the
 * bytes left. The join packet writes account, player and name, then a count of 9-byte channel
 * entries. The leave packet has no serialization override.
 */
using System.Collections.Generic;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
	[PacketOpcode(Opcodes.CMSG_SEND_CHAT_MESSAGE)]
	public sealed class SendChatMsgPkt : PacketSerializer
	{
		/// <summary>
		/// Wire value of the channel; ChannelType casts to and from it.
		/// </summary>
		byte             channelType;
		public string    Message;
        public ChatChannelTypes ChannelType
		{
            get { return (ChatChannelTypes)channelType; }
            set { channelType = (byte)value; }
		}
        /// <summary>
        /// May be null; SerializeInternal then writes a count of 0.
        /// </summary>
        public List<string> ExhibitArgs;

		protected override void SerializeInternal (NetOutgoingMessage msg)
		{
            msg.Write(channelType);
            msg.Write(Message);
            // A null list and an empty list both go out as count 0, so the reader cannot tell them
            // apart.
            msg.Write(ExhibitArgs != null ? ExhibitArgs.Count : 0);
            if (ExhibitArgs != null)
            {
                for (int i = 0; i < ExhibitArgs.Count; i++)
                    msg.Write(ExhibitArgs[i]);
            }
		}
		protected override void UnserializeInternal (NetIncomingMessage msg)
		{
            channelType = msg.ReadByte();
			Message = msg.ReadString();
            int len = msg.ReadInt32();
            // Each string takes at least one byte, so a count above the unread byte total cannot
            // fit. For example, 40 bytes left and a count of 50 throws.
            if (len > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count exceeds message length");
            // The list is created only for a positive count, so after a zero count ExhibitArgs
            // keeps its previous value, which is null on a fresh packet.
            if (len > 0)
            {
                ExhibitArgs = new List<string>();
            }

            for (int i = 0; i < len; i++)
            {
                ExhibitArgs.Add(msg.ReadString());
            }
		}
	}
	/////////////////////////////////////////////////////////////////////////
	// internal =================================================================
	[PacketOpcode(Opcodes.SMSG_RECEIVE_CHAT_MESSAGE)]
	public sealed class ReceiveChatMsgPkt : PacketSerializer
	{
		/// <summary>
		/// Wire value of the channel; ChannelType casts to and from it.
		/// </summary>
		byte             channelType;
		public string    Message;
        public ulong     SceneGuid;
		public ulong     SenderGuid;
		public string    SenderName;
        public string[] ExhibitArgs;
        public ChatChannelTypes ChannelType
        {
            get { return (ChatChannelTypes)channelType; }
            set { channelType = (byte)value; }
        }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(channelType);
            msg.Write(Message);
            msg.Write(SceneGuid);
            msg.Write(SenderGuid);
            msg.Write(SenderName);
            // A null array is sent as count 0, the same as an empty one.
            msg.Write(ExhibitArgs != null ? ExhibitArgs.Length : 0);
            if (ExhibitArgs != null)
            {
                for (int i = 0; i < ExhibitArgs.Length; i++)
                    msg.Write(ExhibitArgs[i]);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            channelType = msg.ReadByte();
            Message = msg.ReadString();
            SceneGuid = msg.ReadUInt64();
            SenderGuid = msg.ReadUInt64();
            SenderName = msg.ReadString();
            int len = msg.ReadInt32();
            // The same bound as the send packet: each argument needs at least one unread byte.
            if (len > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count exceeds message length");
            // Only a positive count allocates the array; on a count of 0 the field keeps its
            // previous value.
            if (len > 0)
            {
                ExhibitArgs = new string[len];
                for (int i = 0; i < len; i++)
                {
                    ExhibitArgs[i] = msg.ReadString();
                }
            }
        }
	}




    [PacketOpcode(Opcodes.MSG_PLAYER_JOIN_CHAT_CHANNEL)]
    public sealed class PlayerJoinChatChannelsPkt : PacketSerializer
    {
        /// <summary>
        /// One channel membership, holding the channel type and the GUID of the object it is bound
        /// to. On the wire it takes 1 + 8 = 9 bytes.
        /// </summary>
        public class ChannelData
        {
            public ChatChannelTypes channel;
            public ulong bindingObject;
        }

        public ChannelData[] ChatChannels;
        public uint AccountId;
        public ulong Player;
        public string PlayerName;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(AccountId);
            msg.Write(Player);
            msg.Write(PlayerName);
            // ChatChannels must be non-null here; its length prefixes the entries.
            msg.Write(ChatChannels.Length);
            foreach (var channel in ChatChannels)
            {
                msg.Write((byte)channel.channel);
                msg.Write(channel.bindingObject);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            AccountId = msg.ReadUInt32();
            Player = msg.ReadUInt64();
            PlayerName = msg.ReadString();
            int length = msg.ReadInt32();
            // Each entry is exactly 9 bytes, so a negative count, or a count whose entries exceed
            // the remaining bytes, throws. The long cast keeps count * 9 from overflowing int. For
            // example, a count of 300,000,000 gives 2,700,000,000 rather than a negative wrap.
            if (length < 0 || (long)length * 9 > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count exceeds message length");
            ChatChannels = new ChannelData[length];
            for (int i = 0; i < length; i++)
            {
                // Each element is created before its fields are set, because the array starts with
                // null slots.
                ChatChannels[i] = new ChannelData();
                ChatChannels[i].channel = (ChatChannelTypes)msg.ReadByte();
                ChatChannels[i].bindingObject = msg.ReadUInt64();
            }
        }
    }

    [PacketOpcode(Opcodes.MSG_PLAYER_LEAVE_CHAT_CHANNEL)]
    public sealed class PlayerLeaveChatChannelPkt : PacketSerializer
    {
        /// <summary>
        /// Wire value of the channel; ChannelType casts to and from it.
        /// </summary>
        byte channelType;
        public ChatChannelTypes ChannelType
        {
            get { return (ChatChannelTypes)channelType; }
            set { channelType = (byte)value; }
        }
        public uint AccountId;
    }

}
