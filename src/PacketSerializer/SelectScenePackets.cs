/*
 * Declares scene, world-object, movement, unit-progress, stat, currency, award and inspection
 * packets, plus small record types that each expose matching Serialize and Unserialize methods.
 * Packets with nested or array data override SerializeInternal and UnserializeInternal and call
 * into those records. Every array here is written as an Int32 count followed by its elements.
 * Packets that only declare fields leave encoding to the PacketSerializer base class. Because
 * nothing tags fields on the wire, the read order in every Unserialize must mirror its Serialize
 * exactly.
 */
using System;
using System.Xml.Serialization;
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_SELECT_CHAR_RESPONSE)]
    public sealed class SelectCharResponsePkt : PacketSerializer
    {
        /// <summary>
        /// The private byte backs Result, so the enum is stored as a single byte.
        /// </summary>
        byte result;

        /// <summary>
        /// The casts do not check the range, so a byte with no matching member comes back as an
        /// unnamed SelectResults value.
        /// </summary>
        public SelectResults Result { get { return (SelectResults)result; } set { result = (byte)value; } }

        /// <summary>
        /// Success is 0, and the members after it take 1, 2 and 3 implicitly. Inserting a member in
        /// the middle would shift the later values.
        /// </summary>
        public enum SelectResults : byte
        {
            Success = 0,
            InvalidCharacter,
            CharacterInWorld,
            SceneNotOpened,
        }
    }

    /// <summary>
    /// Has no fields, so the opcode itself is the message.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_ON_SCENE_LOADED)]
    public sealed class ClientSceneLoadedPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_SET_MAIN_PLAYER)]
    public sealed class SetMainPlayerPkt : PacketSerializer
    {
        public UInt64 Guid;
        public UInt64 SceneOwnerGuid;
    }

    /// <summary>
    /// Declares only fields. The marker comment groups Name and Level apart from the position
    /// fields above them.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_ADD_WORLD_OBJECT)]
    public sealed class AddWorldObjectPkt : PacketSerializer
    {
        public UInt64 Guid;
        public byte SubType;
        public int TemplateEntry;
        public float PosX;
        public float PosY;
        public float PosZ;
        public float Orient;
        //----------------------- Unit 
        public string Name;
        public byte Level;
        //----------------------- 
    }

    [PacketOpcode(Opcodes.SMSG_INIT_GAMEOBJECT_CAREER)]
    public sealed class InitGameObjectCareerPkt : PacketSerializer
    {
        public UInt64 Guid;
        public byte Gender;
        public byte Career;
        public byte Faction;
    }

    /// <summary>
    /// Written as one byte followed by two Int32 values, 9 bytes in all. The constructor sets the
    /// same zeros the fields would default to.
    /// </summary>
    public class AppearanceInfo
    {
        public AppearanceInfo()
        {
            prefab = 0;
            materialIndex = 0;
            appearanceType = 0;
        }

        public Byte appearanceType;
        public Int32 prefab;
        public Int32 materialIndex;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(appearanceType);
            msg.Write(prefab);
            msg.Write(materialIndex);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            appearanceType = msg.ReadByte();
            prefab = msg.ReadInt32();
            materialIndex = msg.ReadInt32();
        }
    }

    public class Appearances
    {
        /// <summary>
        /// The constructor gives AppearanceList an empty array, so Serialize on a new instance
        /// writes a zero count rather than failing on null.
        /// </summary>
        public Appearances() { AppearanceList = new AppearanceInfo[0]; }

        public Int32 Avatar;
        public AppearanceInfo[] AppearanceList;

        public void Serialize(NetOutgoingMessage msg)
        {
            // Avatar comes first, then the list length, then each AppearanceInfo in array order.
            msg.Write(Avatar);

            msg.Write(AppearanceList.Length);
            foreach (var appearance in AppearanceList)
                appearance.Serialize(msg);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            Avatar = msg.ReadInt32();

            // The array is sized from the count, and each slot gets a new AppearanceInfo before
            // reading, because a new array holds nulls.
            int num = msg.ReadInt32();
            AppearanceList = new AppearanceInfo[num];
            for (int i = 0; i < num; ++i)
            {
                AppearanceList[i] = new AppearanceInfo();
                AppearanceList[i].Unserialize(msg);
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_INIT_GO_APPEARANCE)]
    public sealed class InitGameObjectAppearancePkt : PacketSerializer
    {
        public UInt64 Guid;
        public Appearances appearances;

        /// <summary>
        /// appearances must be non-null here. Unlike the array defaults elsewhere, this field has
        /// no initializer.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            appearances.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            // Reading always replaces appearances with a fresh instance rather than filling an
            // existing one.
            appearances = new Appearances();
            appearances.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.SMSG_CHANGE_APPEARANCE)]
    public sealed class ChangeGameObjectAppearancePkt : PacketSerializer
    {
        public UInt64 Guid { get; set; }
        public AppearanceInfo appearance { get; set; }

        /// <summary>
        /// The Guid is followed by exactly one AppearanceInfo with no count, so the appearance
        /// property must be assigned before sending.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            appearance.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();
            appearance = new AppearanceInfo();
            appearance.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.SMSG_WORLD_OBJECT_WEAPON_SHOW)]
    public sealed class UpdateWorldObjectWeaponShowPkt : PacketSerializer
    {
        public UInt64 ObjectGuid { get; set; }
        public byte ShowType { get; set; }
    }

    [PacketOpcode(Opcodes.SMSG_REMOVE_GAMEOBJECT)]
    public sealed class RemoveObjectPkt : PacketSerializer
    {
        public UInt64 Guid;
    }

    /// <summary>
    /// Shares its four-float layout with RequestStopPkt below. Only the opcode tells the two apart.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_REQUEST_MOVE)]
    public sealed class RequestMovePkt : PacketSerializer
    {
        public float DestX;
        public float DestY;
        public float DestZ;
        public float Orient;
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_STOP)]
    public sealed class RequestStopPkt : PacketSerializer
    {
        public float DestX;
        public float DestY;
        public float DestZ;
        public float Orient;
    }

    /// <summary>
    /// Holds the same four floats as the move requests, preceded by the GUID of the object being
    /// placed.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_RELOCATE)]
    public sealed class RelocatePkt : PacketSerializer
    {
        public UInt64 Guid;
        public float DestX;
        public float DestY;
        public float DestZ;
        public float Orient;
    }

    [PacketOpcode(Opcodes.CMSG_RESELECT_CHAR)]
    public sealed class ClientReselectCharPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_SET_MASTER_OF_WARRIOR)]
    public sealed class SetMasterOfWarriorPkt : PacketSerializer
    {
        public UInt64 Guid;
        public UInt64 MasterGuid;
    }

    [PacketOpcode(Opcodes.SMSG_SET_WARRIOR_LOCALSPELLS)]
    public sealed class SetWarriorLocalSpells : PacketSerializer
    {
        public UInt64 Guid;
        public int[] LocalSpells = new int[0];

        /// <summary>
        /// The Guid is followed by the spell count and then each Int32. The empty default makes a
        /// zero count valid.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Guid);
            msg.Write(LocalSpells.Length);
            foreach (var val in LocalSpells)
                msg.Write(val);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Guid = msg.ReadUInt64();

            // The count sizes the array directly, and the loop reads exactly that many Int32
            // values.
            int num = msg.ReadInt32();
            LocalSpells = new int[num];
            for (int i = 0; i < num; ++i)
                LocalSpells[i] = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_PLAYER_COMBAT_POWER)]
    public sealed class UpdatePlayerCombatPowerPkt : PacketSerializer
    {
        public UInt64 PlayerGuid;
        public Int32 TotalCombatPower;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_STAGE)]
    public sealed class UpdateUnitStagePkt : PacketSerializer
    {
        public UInt64 UnitGuid;
        public Byte Stage;
        public byte Rank;    //第几阶
        public byte MaxRank;
        public int MaxPractice;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_SURMOUNT_STAGE)]
    public sealed class UpdateUnitSurmountStagePkt : PacketSerializer
    {
        public UInt64 UnitGuid;
        public Int32 SurmountStageFailNum;
        public Int32 SurmountStageSuccessNum;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_LEVEL)]
    public sealed class UpdateUnitLevelPkt : PacketSerializer
    {
        public UInt64 UnitGuid;
        public Byte Level;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_EXP)]
    public sealed class UpdateUnitExpPkt : PacketSerializer
    {
        public UInt64 UnitGuid;
        public Int32 Exp;
        public Int32 MaxExp;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_APTITUDE)]
    public sealed class UpdateUnitAptitudePkt : PacketSerializer
    {
        
        public UInt64 UnitGuid;
        public int BaseSoul;
        public int BasePsychic;
        public int BaseSpirit;

        public int MaxSoul;
        public int MaxPsychic;
        public int MaxSpirit;

        public int FailAddSoul;
        public int FailAddPsychic;
        public int FailAddSpirit;

    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_UNIT_RANDOM_APTITUDE)]
    public sealed class UpdateUnitRandomAptitudePkt : PacketSerializer
    {
        public UInt64 UnitGuid;
        public int RandomSoul;
        public int RandomPsychic;
        public int RandomSpirit;
        public bool isRandom;
    }

    /// <summary>
    /// StatList has no default, so it must be assigned before sending or Length throws.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_OBJECT_STATS)]
    public sealed class UpdateObjectStatsPkt : PacketSerializer
    {
        public UInt64 guid;
        public NetStat[] StatList;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(guid);
            msg.Write(StatList.Length);
            foreach (var stat in StatList)
                stat.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            guid = msg.ReadUInt64();
            // Each stat gets a new NetStat that reads its own fields from the stream.
            int statNum = msg.ReadInt32();
            StatList = new NetStat[statNum];
            for (int i = 0; i < statNum; ++i)
            { StatList[i] = new NetStat(); StatList[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// The wire order differs from the declaration order. The three floats come first, then
    /// StatType, then Enable.
    /// </summary>
    public class NetStat
    {
        public Byte StatType;
        public Single BaseValue;
        public Single AddValue;
        public Single MulValue;
            
        public bool Enable;

        /// <summary>
        /// Changing this order requires the same change in Unserialize, or every later field is
        /// misread.
        /// </summary>
        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(BaseValue);
            msg.Write(AddValue);
            msg.Write(MulValue);
            msg.Write(StatType);
            msg.Write(Enable);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            BaseValue = msg.ReadSingle();
            AddValue = msg.ReadSingle();
            MulValue = msg.ReadSingle();
            StatType = msg.ReadByte();
            Enable = msg.ReadBoolean();
        }
    }

    /// <summary>
    /// A currency record written as one byte followed by two Int32 values.
    /// </summary>
    public class NetMoney
    {
        public Byte MoneyType { get; set; }
        public Int32 Value { get; set; }
        public Int32 MaxValue { get; set; }

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(MoneyType);
            msg.Write(Value);
            msg.Write(MaxValue);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            MoneyType = msg.ReadByte();
            Value = msg.ReadInt32();
            MaxValue = msg.ReadInt32();
        }
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_PLAYER_MONEYS)]
    public sealed class UpdateMoneysPkt : PacketSerializer
    {
        public UInt64 PlayerGuid { get; set; }
        public Single EarningPercent { get; set; }
        public NetMoney[] MoneyList { get; set; }

        /// <summary>
        /// Layout is the player GUID, the earning percent as a Single, then the count and NetMoney
        /// records. MoneyList must be set first.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(PlayerGuid);
            msg.Write(EarningPercent);
            msg.Write(MoneyList.Length);
            foreach (var money in MoneyList)
                money.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            PlayerGuid = msg.ReadUInt64();
            EarningPercent = msg.ReadSingle();
            int length = msg.ReadInt32();
            MoneyList = new NetMoney[length];
            for (int i = 0; i < length; ++i)
            { MoneyList[i] = new NetMoney(); MoneyList[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// Uses the same NetMoney records and list encoding as UpdateMoneysPkt but without the Single.
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_UPDATE_PLAYER_POINTS)]
    public sealed class UpdatePointsPkt : PacketSerializer
    {
        public UInt64 PlayerGuid { get; set; }
        public NetMoney[] MoneyList { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(PlayerGuid);
            msg.Write(MoneyList.Length);
            foreach (var money in MoneyList)
                money.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            PlayerGuid = msg.ReadUInt64();
            int length = msg.ReadInt32();
            MoneyList = new NetMoney[length];
            for (int i = 0; i < length; ++i)
            { MoneyList[i] = new NetMoney(); MoneyList[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// A pair of Int32 values forming a single key/value entry within a GetAwardMsg.
    /// </summary>
    public class GetAwardKeyValue
    {
        public Int32 AwardKey { get; set; }
        public Int32 AwardValue { get; set; }

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(AwardKey);
            msg.Write(AwardValue);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            AwardKey = msg.ReadInt32();
            AwardValue = msg.ReadInt32();
        }
    }

    /// <summary>
    /// Nested inside AddGetAwardsPkt, so its list adds a second level of counts. For example, one
    /// message with two awards takes a 4-byte outer count, a 1-byte type, a 4-byte inner count and
    /// 2×8 bytes of pairs, 25 bytes in all.
    /// </summary>
    public class GetAwardMsg
    {
        public Byte GetAwardType { get; set; }
        public GetAwardKeyValue[] AwardList { get; set; }

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(GetAwardType);
            msg.Write(AwardList.Length);
            foreach (var award in AwardList)
                award.Serialize(msg);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            GetAwardType = msg.ReadByte();
            int length = msg.ReadInt32();
            AwardList = new GetAwardKeyValue[length];
            for (int i = 0; i < length; ++i)
            { AwardList[i] = new GetAwardKeyValue(); AwardList[i].Unserialize(msg); }
        }
    }

    [PacketOpcode(Opcodes.SMSG_ADD_AWARDS)]
    public sealed class AddGetAwardsPkt : PacketSerializer
    {
        /// <summary>
        /// MsgList has no default and must be assigned before serializing, as must each message's
        /// AwardList.
        /// </summary>
        public GetAwardMsg[] MsgList { get; set; }

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(MsgList.Length);
            foreach (var msgitem in MsgList)
                msgitem.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            int length = msg.ReadInt32();
            MsgList = new GetAwardMsg[length];
            for (int i = 0; i < length; ++i)
            { MsgList[i] = new GetAwardMsg(); MsgList[i].Unserialize(msg); }
        }
    }

    /// <summary>
    /// Written as three UInt64 values, 24 bytes, in the order the fields are declared.
    /// </summary>
    public class LookGameObjectInfo
    {
        public UInt64 PlayerGuid;
        public UInt64 OwnerGuid;
        public UInt64 LookGuid;

        public void Serialize(NetOutgoingMessage msg)
        {
            msg.Write(PlayerGuid);
            msg.Write(OwnerGuid);
            msg.Write(LookGuid);
        }

        public void Unserialize(NetIncomingMessage msg)
        {
            PlayerGuid = msg.ReadUInt64();
            OwnerGuid = msg.ReadUInt64();
            LookGuid = msg.ReadUInt64();
        }
    }

    [PacketOpcode(Opcodes.CMSG_SHOW_GAMEOBJECT_INFO)]
    public sealed class ShowGameObjectInfoPkt : PacketSerializer
    {
        public UInt64 LookGuid;
        //CLIENT
        public UInt64 OwnerGuid;
        public Byte ContainerGenre;
        public Byte channelType;
    }

    /// <summary>
    /// The entire body is one LookGameObjectInfo, so look must be non-null when sending.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_REQUEST_GAMEOBJECT_INFO)]
    public sealed class RequestGameObjectInfoPkt : PacketSerializer
    {
        public LookGameObjectInfo look;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            look.Serialize(msg);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // A new instance is created on every read before its fields are filled.
            look = new LookGameObjectInfo();
            look.Unserialize(msg);
        }
    }

    [PacketOpcode(Opcodes.SMSG_RESULT_GAMEOBJECT_INFO)]
    public sealed class ResultGameObjectInfoPkt : PacketSerializer
    {
        public UInt64 LookGuid;
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_PLAYER_INFO)]
    public sealed class RequestPlayerInfoPkt : PacketSerializer
    {
        public UInt64 Guid;
        public Int32 RequestFlag;
    }

    [PacketOpcode(Opcodes.SMSG_REQUEST_PLAYER_INFO)]
    public sealed class ResultPlayerInfoPkt : PacketSerializer
    {
        public UInt64 Guid;
    }

    /// <summary>
    /// Has no fields, and the same holds for PlayerUnMountPkt and BuyVitalityPkt below. The opcode
    /// alone is the request.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_PLAYER_MOUNT)]
    public sealed class PlayerMountPkt : PacketSerializer
    { 
    }

    [PacketOpcode(Opcodes.CMSG_PLAYER_UNMOUNT)]
    public sealed class PlayerUnMountPkt : PacketSerializer
    { 
    }

    [PacketOpcode(Opcodes.CMSG_REQUEST_MESSAGE_LOG)]
    public sealed class RequestMessageLogPkt : PacketSerializer
    {
        public Byte MessageType;
    }

    [PacketOpcode(Opcodes.CMSG_BUY_VITALITY)]
    public sealed class BuyVitalityPkt : PacketSerializer
    {
    }

    /// <summary>
    /// Declares only a byte field, so the base class handles its encoding.
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_REQUEST_PLAYER_VIP_AWARD)]
    public sealed class RequestVipAwardPkt : PacketSerializer
    {
        public Byte vipLevel;
    }
}
