/*
 * Declares gift-package packets. Only InitLoginGiftPackagePkt overrides serialization. It writes
 * an Int32 count and then one NetLoginGiftPackage per entry, each of which serializes itself. The
 * other packets are either field-only, leaving encoding to the base class, or have no fields, so
 * the opcode alone is the message.
 */
using System;
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_INIT_ONLINE_GIFT_PACKAGE)]
    public sealed class InitOnlineGiftPackagePkt : PacketSerializer
    {
        public Int32 OnlineGiftPackageEntry = 0;
        public Int32 loginDays = 0;
    }

    /// <summary>
    /// A per-day record written as an Int32 followed by a Boolean and read back in the same order.
    /// </summary>
    public class NetLoginGiftPackage
    {
        public Int32 LoginDay = 0;
        public Boolean IsReward = false;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(LoginDay);
            msg.Write(IsReward);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            LoginDay = msg.ReadInt32();
            IsReward = msg.ReadBoolean();
        }
    }

    [PacketOpcode(Opcodes.SMSG_INIT_LOGIN_GIFT_PACKAGE)]
    public sealed class InitLoginGiftPackagePkt : PacketSerializer
    {
        /// <summary>
        /// The empty default lets a new packet serialize as a zero count instead of throwing on a
        /// null array.
        /// </summary>
        public NetLoginGiftPackage[] LoginData = new NetLoginGiftPackage[0];

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(LoginData.Length);
            foreach (var login in LoginData)
                login.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // The count read first sizes the array. A zero count leaves LoginData empty, and each
            // element is created before its Unserialize runs.
            int loginDayNum = msg.ReadInt32();
            LoginData = new NetLoginGiftPackage[loginDayNum];
            for (int i = 0; i < loginDayNum; ++i)
            { LoginData[i] = new NetLoginGiftPackage(); LoginData[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// Has no fields, so only the opcode carries meaning.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_RECEIVE_ONLINE_GIFT_PACKAGE)]
    public sealed class ReceiveOnlineGiftPackagePkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSG_RECEIVE_LOGIN_GIFT_PACKAGE)]
    public sealed class ReceiveLoginGiftPackagePkt : PacketSerializer
    {
        public Int32 day = 0;
    }
}
