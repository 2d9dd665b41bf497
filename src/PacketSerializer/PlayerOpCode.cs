/*
 * Defines a reusable block of a player's public profile and a packet that sends it after the
 * player's Guid. PlayerBaseInfoObject has no base class and no Guid of its own: its owner writes
 * it with Write and reads it with Read after the owner's own fields. PlayerBaseInfoPkt does this,
 * and so does NetUnionMember.
 */
using System;
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class PlayerBaseInfoObject
    {
        /// <summary>
        /// With default numbering, the values run Min=0, Minutes=1, Hours=2, Days=3 and Max=4.
        /// </summary>
        public enum OffLineTimeTypes
        {
            Min,
            Minutes,
            Hours,
            Days,
            Max
        }

        public byte         Career;
        public byte         Gender;
        public byte         Level;
        public byte         OnlineStatus;
        /// <summary>
        /// OffLineTime and OffLineTimeType are plain bytes, each limited to 0 through 255.
        /// </summary>
        public byte         OffLineTime;
        public byte         OffLineTimeType;
        public byte         Valid;
        public byte         VipLevel;
        public int          CombatPower;
        public string       Name;
        public string       UnionName;
        public byte         FactionType;

        public void Write(NetOutgoingMessage msg)
        {
            msg.Write(Career);
            msg.Write(Gender);
            msg.Write(Level);
            msg.Write(OnlineStatus);
            msg.Write(OffLineTime);
            msg.Write(OffLineTimeType);
            msg.Write(Valid);
            msg.Write(VipLevel);
            // FactionType is declared last but written ninth, right after VipLevel and before
            // CombatPower. Read keeps this same order.
            msg.Write(FactionType);
            msg.Write(CombatPower);
            // The two strings come last, after all the fixed-size fields.
            msg.Write(Name);
            msg.Write(UnionName);
        }
        public void Read(NetIncomingMessage msg)
        {
            Career          = msg.ReadByte();
            Gender          = msg.ReadByte();
            Level           = msg.ReadByte();
            OnlineStatus    = msg.ReadByte();
            OffLineTime     = msg.ReadByte();
            OffLineTimeType = msg.ReadByte();
            Valid           = msg.ReadByte();
            VipLevel        = msg.ReadByte();
            FactionType     = msg.ReadByte();
            // Eight single bytes (Career through VipLevel) come before this, plus FactionType, so
            // CombatPower starts 9 bytes into the block.
            CombatPower     = msg.ReadInt32();
            Name            = msg.ReadString();
            UnionName       = msg.ReadString();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_BASE_INFO)]
    public sealed class PlayerBaseInfoPkt : PacketSerializer
    {
        public ulong Guid;
        public PlayerBaseInfoObject BaseInfoObject;

        /// <summary>
        /// The constructor creates BaseInfoObject so that Read can fill it in place on receive.
        /// Both directions call into it without a null check.
        /// </summary>
        public PlayerBaseInfoPkt ()
        {
            BaseInfoObject = new PlayerBaseInfoObject();
        }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            BaseInfoObject.Write(msg);
        }

        /// <summary>
        /// Guid is read first, then the profile block, in the same order SerializeInternal writes
        /// them.
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            BaseInfoObject.Read(msg);
        }

    }
}
