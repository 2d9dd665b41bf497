/*
 * Declares the network message types for characters, notices, warrior training, combat, check-ins
 * and other features, each bound to a message id by its PacketOpcode attribute. Most types only
 * declare public fields. The types whose content has arrays, enums, bit masks or conditional parts
 * override SerializeInternal and UnserializeInternal. Those overrides write and read with
 * Lidgren's NetOutgoingMessage and NetIncomingMessage in a fixed order that both sides must share
 * exactly. Every reader except the vitality scene one checks each element count against the bytes
 * still unread and throws NetException before allocating.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_CREATE_CHARACTER_RESPONSE)]
    public sealed class CreateCharacterResponsePkt : PacketSerializer
    {
        /// <summary>
        /// Members take implicit values: Success is 0, InvalidCareerOrGender is 1 and
        /// CharacterNameExist is 2. The result field below is a plain byte, so inserting or
        /// reordering members changes which value a given byte stands for.
        /// </summary>
        public enum Result : byte
        {
            Success,
            InvalidCareerOrGender,
            CharacterNameExist,
        }

        public byte result;
        public ulong guid;
        public string name;
        public byte gender;
        public byte career;
    }

    [PacketOpcode(Opcodes.CMSG_REQUSET_CHAR_LIST)]
    public sealed class RequestCharacterListPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_CHAR_LIST)]
    public sealed class CharacterListPkt : PacketSerializer
    {
        /// <summary>
        /// Unknown is 0, so a newly constructed packet reports Unknown until Result is set. Only OK
        /// makes either side write or read CharList.
        /// </summary>
        public enum CharListResult : byte
        {
            Unknown,
            OK,
            Deny,
        }

        /// <summary>
        /// Crosses the wire as one byte through a cast, which loses nothing because the enum's base
        /// type is byte.
        /// </summary>
        public CharListResult Result { get; set; }

        public MinimalCharInfo[] CharList { get; set; }

        /// <summary>
        /// Writes the result byte first. Only for OK does it then write an Int32 count and, per
        /// character, guid, name, gender, career, level and the appearance block. For Unknown or
        /// Deny this method writes that single byte and ignores CharList.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write((byte) Result);
            if (Result == CharListResult.OK)
            {
                // CharList must be non-null here whenever Result is OK, because its Length is read
                // unconditionally. An empty array is sent as a count of 0 with no entries.
                msg.Write(CharList.Length);
                foreach (var info in CharList)
                {
                    msg.Write(info.guid);
                    msg.Write(info.name);
                    msg.Write(info.gender);
                    msg.Write(info.career);
                    msg.Write(info.level);
                    // The appearance data is written inline right after level, so its size must
                    // match exactly what Appearances.Unserialize consumes on the reading side.
                    info.appearances.Serialize(msg);
                }
            }
        }

        /// <summary>
        /// Mirrors SerializeInternal field by field. Any change to the write order must be made
        /// here identically, or every later field is read from the wrong position. For a result
        /// other than OK, CharList keeps whatever it held before.
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Result = (CharListResult) msg.ReadByte();
            if (Result == CharListResult.OK)
            {
                int size = msg.ReadInt32();
                // Every entry takes at least one byte, so a count above the unread byte total
                // cannot be genuine. For example, with 12 bytes left, a count of 40 throws
                // NetException before the array is allocated; a negative count is rejected the
                // same way.
                if (size < 0 || size > msg.LengthBytes - msg.PositionInBytes)
                    throw new NetException("Element count out of range");
                CharList = new MinimalCharInfo[size];
                for (int i = 0; i < size; ++i)
                {
                    CharList[i] = new MinimalCharInfo();
                    CharList[i].guid = msg.ReadUInt64();
                    CharList[i].name = msg.ReadString();
                    CharList[i].gender = msg.ReadByte();
                    CharList[i].career = msg.ReadByte();
                    CharList[i].level = msg.ReadByte();
                    // A fresh Appearances object reads itself from the current stream position, so
                    // the next character's guid starts wherever it stops.
                    CharList[i].appearances = new Appearances();
                    CharList[i].appearances.Unserialize(msg);
                }
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_SELECT_CHAR)]
    public sealed class SelectCharacterPkt : PacketSerializer
    {
        public ulong Guid;
    }

    [PacketOpcode(Opcodes.CMSG_CREATE_CHAR)]
    public sealed class CreateCharacterPkt : PacketSerializer
    {
        public string name;
        public byte gender;
        public byte career;
    }

    [PacketOpcode(Opcodes.CMSG_REMOVE_CHAR)]
    public sealed class RemoveCharacterPkt : PacketSerializer
    {
        public ulong Guid;
    }

    [PacketOpcode(Opcodes.CMSG_TELEPORT_CITY)]
    public sealed class TeleportCityPkt : PacketSerializer // GM cmd
    {
    }

    [PacketOpcode(Opcodes.CMSG_CUSTOM_TELEPOTY)]
    public sealed class CustomTeleportPkt : PacketSerializer // GM cmd
    {
        public int Entry;
    }

    [PacketOpcode(Opcodes.CMSG_TELEPORT_SAVED)]
    public sealed class TeleportSavedPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_PLAY_EFFECT)]
    public sealed class PlayEffectPkt : PacketSerializer
    {
        public int UiEffectEntry; // 0: stop play, > 0: play ui effect with entry id, -1: play logo animation, -2: play name animation, -3: play helper animation. 
        public float XScreen; // [0~1] means x/screenwidth.
        public float YScreen; // [0~1] means y/screenheight.
        public bool IsQueue; // if the effect type is not queue, just play this effect.
    }
    
    [PacketOpcode(Opcodes.SMSG_SEND_CUSTOM_NOTICE)]
    public sealed class SendCustomNoticeInfoPkt : PacketSerializer
    {
        public string content;
        public byte playType;
    }
    
    #region 公告\系统提示消息

    public class PlayerConciseInfo
    {
        public string playerName;
        public ulong playerGuid;
        public byte level;
        public byte VipLevel;
    }

    [PacketOpcode(Opcodes.SMSG_SEND_NOTICE_INFO)]
    public sealed class SendNoticeInfoPkt : PacketSerializer
    {
        //公告表Entry
        public int noticeID;
        //arg数组,用于替换公告表中的ex文字
        public string[] ArgList { get; set; }

        /// <summary>
        /// Writes noticeID as an Int32, then the argument count, then each string in order. ArgList
        /// must be non-null, and an empty array produces a count of 0 and nothing more.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(noticeID);
            msg.Write(ArgList.Length);
            foreach (var ex in ArgList)
            {
                msg.Write(ex);
            }
        }

        /// <summary>
        /// Reads in the same order as the writer. For example, a count of 300 with 20 bytes left
        /// throws NetException, while a count of 0 yields an empty, non-null ArgList.
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            noticeID = msg.ReadInt32();
            var count = msg.ReadInt32();
            if (count < 0 || count > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            ArgList = new string[count];
            for (int i = 0; i < count; i++)
            {
                ArgList[i] = msg.ReadString();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_SEND_SYSTEM_INFO)]
    public sealed class SendSystemInfoPkt : PacketSerializer
    {
        //系统消息表Entry
        public string msgID;
        //arg数组,用于替换公告表中的ex文字
        public string[] ArgList { get; set; }

        /// <summary>
        /// Same layout as SendNoticeInfoPkt except that the identifier is a Lidgren string rather
        /// than an Int32. The two packets therefore cannot read each other's bytes.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(msgID);
            msg.Write(ArgList.Length);
            foreach (var ex in ArgList)
            {
                msg.Write(ex);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            msgID = msg.ReadString();
            // The count is checked against the remaining bytes for the same reason as in
            // SendNoticeInfoPkt: each string takes at least one byte.
            var count = msg.ReadInt32();
            if (count < 0 || count > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            ArgList = new string[count];
            for (int i = 0; i < count; i++)
            {
                ArgList[i] = msg.ReadString();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_SYSTEM_CHAT_CHANNEL_MESSAGE)]
    public sealed class SendSystemChatChannelMessagePkt : PacketSerializer
    {
        //系统消息表Entry
        public string msgID;
        //arg数组,用于替换公告表中的ex文字
        public string[] ArgList { get; set; }

        /// <summary>
        /// Byte for byte the same layout as SendSystemInfoPkt; only the opcode attribute tells the
        /// two apart.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(msgID);
            msg.Write(ArgList.Length);
            foreach (var ex in ArgList)
            {
                msg.Write(ex);
            }
        }

        /// <summary>
        /// Keep this reader in step with its writer above. Changing one without the other breaks
        /// every message of this opcode.
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            msgID = msg.ReadString();
            var count = msg.ReadInt32();
            if (count < 0 || count > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            ArgList = new string[count];
            for (int i = 0; i < count; i++)
            {
                ArgList[i] = msg.ReadString();
            }
        }
    }
    #endregion

    #region 防沉迷系统

    [PacketOpcode(Opcodes.SMSG_ADDICTION_CUSTOM_STRING)]
    public sealed class AddictionCustomStringPkt : PacketSerializer
    {
        public string msgID;
        //arg数组,用于替换公告表中的ex文字
        public string[] ArgList { get; set; }

        /// <summary>
        /// Uses the same string-id-plus-arguments layout as SendSystemInfoPkt, under its own
        /// opcode.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(msgID);
            msg.Write(ArgList.Length);
            foreach (var ex in ArgList)
            {
                msg.Write(ex);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            msgID = msg.ReadString();
            // The same count bound as the other argument lists: a negative count, or one above the
            // unread byte total, throws before ArgList is replaced.
            var count = msg.ReadInt32();
            if (count < 0 || count > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            ArgList = new string[count];
            for (int i = 0; i < count; i++)
            {
                ArgList[i] = msg.ReadString();
            }
        }
    }

    [PacketOpcode(Opcodes.SMSG_ADDICTION_STATE)]
    public sealed class AddictionStatePkt : PacketSerializer
    {
        //下发给客户端是否成年
        public bool isAdult;
    }
    #endregion

    #region 出征系统
    [PacketOpcode(Opcodes.CMSG_DISMISS_WARRIOR)]
    public sealed class DismissWarriorRequestPkt : PacketSerializer
    {
        //出征战士的entry
        public int warriorEntry;
    }

    [PacketOpcode(Opcodes.CMSG_RECRUIT_WARRIOR)]
    public sealed class RecruitWarriorRequestPkt : PacketSerializer
    {
        //出征战士的entry
        public int warriorEntry;

        /// <summary>
        /// 出征战士的方式： 
        /// 1：精英出征（免费）
        /// 2：金币出征（消耗金币）
        /// 3：元宝出征（消耗元宝）
        /// </summary>
        public byte recruitWarriorType;
    }

    [PacketOpcode(Opcodes.CMSG_TRAIN_WARRIOR_APTITUDE)]
    public sealed class TrainWarriorAptitudeRequestPkt : PacketSerializer
    {
        //目标战士的Guid
        public ulong Guid;

        /// <summary>
        /// 特训类型
        /// 1：普通特训（消耗少）
        /// 2：高级特训（消耗大）
        /// </summary>
        public byte TrainType;
    }

    [PacketOpcode(Opcodes.CMSG_OPERATE_TRAIN_WARRIOR_APTITUDE)]
    public sealed class TrainOperateWarriorAptitudeRequestPkt : PacketSerializer
    {
        //目标战士的Guid
        public ulong Guid;

        /// <summary>
        /// requestType
        /// 1:保存特训
        /// 2:取消特训
        /// </summary>
        public byte RequestType;
    }
    #endregion

    #region 战士培养系统

    [PacketOpcode(Opcodes.CMSG_SELECT_WARRIOR_SEAT)]
    public sealed class SelectWarriorSeatPkt : PacketSerializer
    {
        //选择需要修行的席位：即现在前端所展示的当前修行的战士身上
        public int Slot;

        //选择需要修行的战士
        public int SeatEntry;
    }

    [PacketOpcode(Opcodes.SMSG_UPGRADE_WARRIOR_SEAT_SUCCESS)]
    public sealed class UpgradeWarriorSeatSuccessPkt : PacketSerializer
    {
        //当前升级的席位
        public int Slot;
    }

    [PacketOpcode(Opcodes.SMSG_LOAD_WARRIOR_IN_SEAT)]
    public sealed class LoadWarriorInSeatResultPkt : PacketSerializer
    {
        //上阵的战士Entry
        public int warriorEntry;
        //玩家升级前的等级
        public byte oldLevel;
        //玩家升级后的等级
        public byte newLevel;
        //此次修行获得的经验值
        public int trainExp;
        //当前值
        public int curExp;
        //最大值
        public int maxExp;
    }

    [PacketOpcode(Opcodes.CMSG_LOAD_WARRIOR_ON_SEAT)]
    public sealed class LoadWarriorOnSeatPkt : PacketSerializer
    {
        //装备的席位
        public int Slot;
        //修行的战士Entry
        public int WarriorEntry;
        /// <summary>
        /// 修行方式：1：挂机修行；2：连续修行
        /// </summary>
        public int TrainType;
    }

    [PacketOpcode(Opcodes.CMSG_OPERATE_WARRIOR_SEAT)]
    public sealed class OperateWarriorSeatRequestPkt : PacketSerializer
    {
        //全部:-1,3号位:0,1号位:2,5号位:4
        public int Slot;

        /// <summary>
        /// 1:继续挂机修行(在战力未解锁的时候，双击会进行'继续挂机修行'的操作，只修行原战士，不结算)
        /// 2:中止修行
        /// </summary>
        public byte RequestType;
    }

    [PacketOpcode(Opcodes.SMSG_OPERATE_WARRIOR_TRAIN_SEAT_RESULT)]
    public sealed class OperateWarriorTrainSeatResultPkt : PacketSerializer
    {
        /// <summary>
        /// operateType
        /// 1:修行中断
        /// 2:修行成功
        /// </summary>
        public byte operateType;

        //执行操作的席位
        public byte seatSolt;
    }

    [PacketOpcode(Opcodes.CMSG_USE_PRACTICE_MEDICINE)]
    public sealed class UsePracticeMedicinePkt : PacketSerializer
    {
        //UserGuid
        public ulong UserGuid;

        //使用物品表中物品的Guid
        public ulong ItemGuid;

        //使用之后缓存放在的Slot
        public int Slot;
    }
    #endregion

    #region 化神系统

    [PacketOpcode(Opcodes.CMSG_OPERATE_UNIT_STAGE)]
    public sealed class OperateUnitStagePkt : PacketSerializer
    {
        //UserGuid
        public ulong UserGuid;

        /// <summary>
        /// operateType
        /// 0: 升级到下一层
        /// 1: 请求化神神力升级需要的消耗
        /// </summary>
        public byte OperateType;
    }

    [PacketOpcode(Opcodes.SMSG_OPERATE_STAGE_UPGRADE_RESULT)]
    public sealed class OperateUnitStageUpgradeResultPkt : PacketSerializer
    {
        public byte OperateType;
        public bool IsSuccess;
    }

    [PacketOpcode(Opcodes.CMSG_OPERATE_STAGE_POWER_IN_BAG)]
    public sealed class OperateStagePowerInBagPkt : PacketSerializer
    {
        public ulong UserGuid;
        public ulong PowerGuid;
        /// <summary>
        /// 0： 放入永久财富仓库
        /// 1： 使用
        /// 2： 丢弃
        /// </summary>
        public byte OperateStagePowerType;
    }

    [PacketOpcode(Opcodes.CMSG_USE_STAGE_POWER)]
    public sealed class UseStagePowerPkt : PacketSerializer
    {
        public ulong UserGuid;
        public ulong PowerGuid;

        //目标archiveSlot
        public int Slot;
    }

    [PacketOpcode(Opcodes.CMSG_STOCK_STAGE_POWER)]
    public sealed class StockStagePowerPkt : PacketSerializer
    {
        /// <summary>
        /// StockStagePowerType
        /// 0: 屯入
        /// 1： 获取信息
        /// </summary>
        public byte StockStagePowerType;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_STOCK_STAGE_POWER_LEVEL)]
    public sealed class UpdateStockStagePowerPkt : PacketSerializer
    {
        public ulong PlayerGuid;
        //归属玩家的库存等级
        public byte StockLevel;
        //归属玩家的当前投入金钱
        public float StockRate;
        //归属玩家为达到下一层投入所有资金需要的灵石数量
        public int NeedSpiritStone;
    }

    [PacketOpcode(Opcodes.CMSG_OPERATE_STAGE_POWER_IN_STORE)]
    public sealed class OperateStagePowerInStorePkt : PacketSerializer
    {
        public ulong PowerGuid;
        /// <summary>
        /// 0： 放入永久财富仓库
        /// 1： 使用
        /// 2： 丢弃
        /// </summary>
        public byte OperateStagePowerType;
    }

    [PacketOpcode(Opcodes.CMSG_EXPEND_DURATION_MODS_SIZE)]
    public sealed class ExpendDurationModsSizePkt : PacketSerializer
    {
        //UserGuid
        public ulong UserGuid;

        //扩展Archive的Slot，此处可以保证不会出现空Slot的情况
        public int Slot;
    }
    #endregion

    #region 功能系统

    [PacketOpcode(Opcodes.SMSG_PLAYER_FUNCTION)]
    public sealed class PlayerFunctionPkt : PacketSerializer
    {
        public ulong PlayerGuid;

        //当前开启的功能: 低64位
        public ulong FunctionOpenLow;
        //当前开启的功能: 高64位
        public ulong FunctionOpenHigh;
        //下一个即将开启的功能
        public byte NextFunctionOpen;
    }

    [PacketOpcode(Opcodes.SMSG_SYNC_AR_WARRIOR)]
    public sealed class PlayerSyncARWarriorPkt : PacketSerializer
    {
        //AR镜像的Guid
        public ulong warriorGuid;
    }

    [PacketOpcode(Opcodes.SMSG_PLAYER_UPGRADE)]
    public sealed class PlayerUpgradePkt : PacketSerializer
    {
        //当前玩家的等级
        public byte Level;
    }

    [PacketOpcode(Opcodes.SMSG_OPEN_PLAYER_FUNCTION)]
    public sealed class PlayerOpenFunctionPkt : PacketSerializer
    {
        /// <summary>
        /// 1:通用功能
        /// 2:化神功能
        /// 3:赤火功能
        /// 4:红包功能
        /// 5:白日梦功能
        /// 6:霸王功能
        /// </summary>
        public byte functionType;
    }

    [PacketOpcode(Opcodes.SMSG_UPDATE_GUIDE)]
    public sealed class UpdatePlayerGuidePkt : PacketSerializer
    {
        //主任务的Entry
        public int PlayerGuideMainId;

        //子任务的Entry
        public int PlayerGuideSubId;
    }

    [PacketOpcode(Opcodes.CMSG_UPDATE_GUIDE)]
    public sealed class SetPlayerGuidePkt : PacketSerializer
    {
        //主任务的Entry
        public int PlayerGuideMainId;

        //子任务的Entry
        public int PlayerGuideSubId;
    }

    [PacketOpcode(Opcodes.SMSG_SUBSTITUTE_GUID)]
    public sealed class SetSubstituteGuid : PacketSerializer
    {
        //下发客户端的替身战士的Guid
        public ulong SubstituteGuid;

        //所属玩家的Guid
        public ulong PlayerGuid;
    }
    #endregion
        
    #region PVP系统

    [PacketOpcode(Opcodes.CMSG_PVP_FACTION)]
    public sealed class PVPFactionPkt : PacketSerializer
    {
        public ulong Target;
    }

    #endregion

    #region VIP系统

    [PacketOpcode(Opcodes.SMSG_UPDATE_PLAYER_VIP)]
    public sealed class UpdatePlayerVipPkt : PacketSerializer
    {
        public ulong PlayerGuid;
        //1.当前贵宾寻宝的次数
        public int CurVipTreasure;
        //2.当前贵宾寻宝的上限
        public int MaxVipTreasure;
        //3.当前VIP等级：VipLevel
        public byte VipLevel;
        //4.是否充值：有充值记录的，显示重置首冲按钮；没有充值记录的，显示充值按钮
        public bool IsRechargeRMB;
        //5.是否领取首冲：领取首冲奖励了，显示充值按钮；没有领取的，显示领取首冲按钮
        public bool IsAwardFirstCharge;
        //6.首冲战士的领取状态   0:不为首冲战士/没有功能开启/没有解锁角色  1:首冲战士  2：已领取首冲战士
        public byte AwardFirstChargeWarriorState;
    }
    #endregion

    #region 专属系统

    [PacketOpcode(Opcodes.SMSG_OPERATE_EXCLUSIVE_RESULT)]
    public sealed class OperateExclusiveResultPkt : PacketSerializer
    {
        /// <summary>
        /// exclusiveType
        /// 1：生命专属
        /// 2：怒气专属
        /// 3：共享专属
        /// </summary>
        public byte exclusiveType;

        /// <summary>
        /// operateType
        /// 1：升级专属成功
        /// 2：激活专属成功
        /// 3：升级专属失败
        /// 4：激活专属失败
        /// 1：升级专属经验不够
        /// 2：激活专属道具不足
        /// 3：共享专属扣除钱不足
        /// 4：无法激活专属，满足不了条件
        /// 5：无法升级专属，满足不了条件
        /// </summary>
        public byte operateType;
    }

    [PacketOpcode(Opcodes.SMSG_ACTIVE_EXCLUSIVE)]
    public sealed class ActiveExclusivePkt : PacketSerializer
    {
        public ulong OwnerGuid;
        //激活的专属
        public int exclusiveEntry;
    }

    [PacketOpcode(Opcodes.SMSG_UPGRADE_EXCLUSIVE)]
    public sealed class UpgradeExclusivePkt : PacketSerializer
    {
        public ulong OwnerGuid;
        //升级的专属
        public int exclusiveEntry;
    }
    #endregion

    #region 聚魂系统
    public sealed class MiniPlayerInfo
    {
        public float ctimestamp;
        public byte vip;
        public string name;
    }

    [PacketOpcode(Opcodes.SMSG_OPERATE_ALCHEMY_RESULT)]
    public sealed class OperateAlchemyResultPkt : PacketSerializer
    {
        /// <summary>
        /// 聚魂系统sendCMD
        /// 1：普通炼魂成功
        /// 2：高级炼魂成功
        /// 3：普通炼魂失败
        /// 4：高级炼魂失败
        /// 1：普通炼魂法宝不足
        /// 2：高级炼魂银两不足
        /// 3：高级炼魂金引不足
        /// 4：普通吸魔成功
        /// 5：高级吸魔成功
        /// 6：普通吸魔失败
        /// 7：高级吸魔失败
        /// 8：吸魔材料不存在
        /// 9：没有吸魔对象
        /// 10：吸魔等级不足，无法吸魔
        /// </summary>
        public byte OperateAlchemyTypes;
    }
    
    [PacketOpcode(Opcodes.CMSG_ALCHEMY_MONEY)]
    public sealed class AlchemyMoneyPkt : PacketSerializer
    {
        public MoneyTypes DestMoneyType;

        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            // DestMoneyType is narrowed to a single byte, so only MoneyTypes values from 0 to 255
            // come back unchanged.
            msg.Write((byte) DestMoneyType);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // The byte is cast straight back, so any byte value becomes a MoneyTypes value whether
            // or not it names a declared member.
            DestMoneyType = (MoneyTypes) msg.ReadByte();
        }
    }
    #endregion

    #region 签到系统

    [PacketOpcode(Opcodes.CMSG_CALENDAR_CHECKIN_UIOPEN)]
    public sealed class CalendarCheckInUiOpenPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.CMSG_CALENDAR_CHECKIN)]
    public sealed class CalendarCheckInPkt : PacketSerializer
    {
    }

    [PacketOpcode(Opcodes.SMSG_CALENDAR_CHECKIN_UPDATE)]
    public sealed class UpdateCalendarCheckInPkt : PacketSerializer
    {
        public long GreenwishTime;
        /// <summary>
        /// Holds day numbers from 0 to 31. They travel as the bits of one Int32, not as a list with
        /// a count.
        /// </summary>
        public System.Collections.Generic.List<int> CalendarCheckInList;

        /// <summary>
        /// Packs the list into a mask where day n sets bit n. Day 0 adds 1 and day n adds 2
        /// &lt;&lt; (n - 1), which equals 1 &lt;&lt; n. For example, [0, 3, 5] gives 1 + 8 + 32 =
        /// 41. Because bits are added rather than combined, a repeated day carries into the next
        /// bit: [3, 3] gives 16, which reads back as day 4.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(GreenwishTime);
            int calendarValue = 0;
            foreach (var checkIn in CalendarCheckInList)
            {
                if (checkIn == 0)
                    calendarValue += 1;
                else
                {
                    // Day 31 gives 2 << 30, the sign bit, so the mask goes negative. Day 32 gives
                    // 2 << 31, which shifts the bit out and adds 0.
                    calendarValue += 2 << (checkIn - 1);
                }
            }
            msg.Write(calendarValue);
        }

        /// <summary>
        /// Unpacks by testing bit 0 and shifting right once per day, so bit i is examined on
        /// iteration i. The list comes back ascending with each day at most once; decoding 41
        /// yields [0, 3, 5].
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            GreenwishTime = msg.ReadInt64();
            int calendarValue = msg.ReadInt32();
            CalendarCheckInList = new System.Collections.Generic.List<int>();
            // Runs exactly 32 times, covering bits 0 through 31 of the Int32.
            for (int i = 0; i <= 31; i++)
            {
                if ((calendarValue&1) > 0)
                {
                    CalendarCheckInList.Add(i);
                }
                // The shift is arithmetic, so a set sign bit is copied downward. It only reaches
                // bit 0 on the last iteration, where it stands for day 31, so no extra days
                // appear.
                calendarValue = calendarValue >> 1;
            }
        }
    }

    #endregion

    #region 掌游宝

    [PacketOpcode(Opcodes.CMSG_GIFTCODE_USE)]
    public sealed class GiftCodeUsePkt : PacketSerializer
    {
        public string code;
    }
    #endregion

    #region 活力场景系统

    [PacketOpcode(Opcodes.CMSG_OPEN_VITALITY_SCENE)]
    public sealed class OpenVitalityScenePkt : PacketSerializer
    {
    }
    
    public sealed class VitalitySceneInfo
    {
        public int entry;
        public int count;
        public ulong guid;
    }

    [PacketOpcode(Opcodes.SMSG_OPEN_VITALITY_SCENE_FORM)]
    public sealed class OpenVitalitySceneFormPkt : PacketSerializer
    {
        //活动场景-剩余进入次数
        public System.Collections.Generic.Dictionary<int, VitalitySceneInfo> vitalitySceneInfoSet
            = new System.Collections.Generic.Dictionary<int, VitalitySceneInfo>();

        /// <summary>
        /// Writes the pair count, then for each pair the key followed by entry, count and guid. The
        /// Dictionary's enumeration order decides the order on the wire.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(vitalitySceneInfoSet.Count);
            foreach (var sceneInfo in vitalitySceneInfoSet)
            {
                msg.Write(sceneInfo.Key);
                msg.Write(sceneInfo.Value.entry);
                msg.Write(sceneInfo.Value.count);
                msg.Write(sceneInfo.Value.guid);
            }
        }

        /// <summary>
        /// Adds to the dictionary already held by the field instead of replacing it, so earlier
        /// entries stay. A key that repeats, in the stream or against an existing entry, makes
        /// Dictionary.Add throw ArgumentException. A count of zero or below adds nothing.
        /// </summary>
        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            var setCount = msg.ReadInt32();
            for (int i = 0; i < setCount; i++)
            {
                var vitalitySceneInfo = new VitalitySceneInfo();
                var id = msg.ReadInt32();
                vitalitySceneInfo.entry = msg.ReadInt32();
                vitalitySceneInfo.count = msg.ReadInt32();
                vitalitySceneInfo.guid = msg.ReadUInt64();
                
                vitalitySceneInfoSet.Add(id, vitalitySceneInfo);
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_ENTRY_VITALITY_SCENE)]
    public sealed class EntryVitalityScenePkt : PacketSerializer
    {
        public int sceneEntry;
        public ulong sceneGuid;
    }

    [PacketOpcode(Opcodes.SMSG_OPEN_VITALITY_SCENE_COMMIT_PANEL)]
    public sealed class OpenVitalitySceneCommitPanelPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.CMSGG_BEGIN_RECOVER_VITALITY)]
    public sealed class BeginRecoverVitalityPkt : PacketSerializer
    {

    }

    [PacketOpcode(Opcodes.SMSG_REMAIN_RECOVER_VITALITY)]
    public sealed class RemainRecoverVitalityPkt : PacketSerializer
    {
        public int remainCount;
    }
    
    [PacketOpcode(Opcodes.SMSG_REAL_BEGIN_RECOVER_VITALITY)]
    public sealed class RealBeginRecoverVitalityPkt : PacketSerializer
    {
        public string beginTime;
        public int remainCount;
    }

    [PacketOpcode(Opcodes.CMSG_SPEED_RECOVER_VITALITY)]
    public sealed class SpeedRecoverVitalityPkt : PacketSerializer
    {
        public int count;
    }

    [PacketOpcode(Opcodes.SMSG_RECOVER_VITALITY_FINISH)]
    public sealed class FinishRecoverVitalityPkt : PacketSerializer
    {

    }
    #endregion

    #region 战斗

    /// <summary>
    /// A per-unit record with last, delta and current values and a hitResult byte. It is written in
    /// this field order by CombatAttackPkt; HPChangePkt writes it without hitResult.
    /// </summary>
    public class CombatHpChangeEntry
    {
        public ulong guid;
        public float last;
        public float delta;
        public float current;
        public byte hitResult;

        // 1: 暴击
        // 2: 未命中
        // 4: 致命一击
    }

    [PacketOpcode(Opcodes.SMSG_COMBAT_ATTACK)]
    public sealed class CombatAttackPkt : PacketSerializer
    {
        public int Entry;
        public ulong Attacker;
        public float AttackerLastHp;
        public ulong RelatedPet; // zero if no related pet
        public bool debug;
        public ulong debugGuid;
        public ulong[] TargetGuids;
        public CombatHpChangeEntry[] HpChangeEntries;

        /// <summary>
        /// Writes a fixed header of entry, attacker, attacker HP and related pet. Then come the
        /// target guid array and the HP change array, each preceded by its count, and finally the
        /// debug flag. Both arrays must be non-null; an empty array goes out as a count of 0.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(Entry);
            msg.Write(Attacker);
            msg.Write(AttackerLastHp);
            msg.Write(RelatedPet);

            msg.Write(TargetGuids.Length);
            for (int i = 0; i < TargetGuids.Length; ++i)
            {
                msg.Write(TargetGuids[i]);
            }

            // Each HP entry takes 8 + 4 + 4 + 4 + 1 = 21 bytes, and the reader must consume the
            // same five fields in this order.
            msg.Write(HpChangeEntries.Length);
            for (int i = 0; i < HpChangeEntries.Length; i++)
            {
                CombatHpChangeEntry entry = HpChangeEntries[i];
                msg.Write(entry.guid);
                msg.Write(entry.last);
                msg.Write(entry.delta);
                msg.Write(entry.current);
                msg.Write(entry.hitResult);
            }

            msg.Write(debug);
            // Lidgren writes a bool as a single bit, so this moves to the next byte boundary
            // before the optional debugGuid. ReadPadBits sits at the same point in the reader, and
            // the two must stay paired or later reads are shifted.
            msg.WritePadBits();
            // debugGuid is written only when debug is true; otherwise nothing follows the padding.
            if (debug)
                msg.Write(debugGuid);
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            Entry = msg.ReadInt32();
            Attacker = msg.ReadUInt64();
            AttackerLastHp = msg.ReadFloat();
            RelatedPet = msg.ReadUInt64();

            // Both array counts are checked against the unread bytes before allocating. For
            // example, with 16 bytes left, a target count of 2 passes, while 17 throws
            // NetException.
            int size = msg.ReadInt32();
            if (size < 0 || size > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            TargetGuids = new ulong[size];
            for (int i = 0; i < size; ++i)
            {
                TargetGuids[i] = msg.ReadUInt64();
            }
            size = msg.ReadInt32();
            if (size < 0 || size > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            HpChangeEntries = new CombatHpChangeEntry[size];
            for (int i = 0; i < size; i++)
            {
                var entry = new CombatHpChangeEntry();
                entry.guid = msg.ReadUInt64();
                entry.last = msg.ReadFloat();
                entry.delta = msg.ReadFloat();
                entry.current = msg.ReadFloat();
                entry.hitResult = msg.ReadByte();
                HpChangeEntries[i] = entry;
            }
            // When debug is false, debugGuid is not read and keeps its previous value.
            debug = msg.ReadBoolean();
            msg.ReadPadBits();
            if (debug)
            {
                debugGuid = msg.ReadUInt64();
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_DEBUG_COMBAT_ATTACK_RESULT)]
    public sealed class DebugCombatAttackResultPkt : PacketSerializer
    {
        public int spellEntry;
        public float percent;
        public ulong spellGuid;
    }

    [PacketOpcode(Opcodes.SMSG_COMBAT_SUPPORT)]
    public sealed class CombatSupportPkt : PacketSerializer
    {
        public ulong Supporter;
        public ulong Target;
    }

    [PacketOpcode(Opcodes.SMSG_HP_CHANGE)]
    public sealed class HPChangePkt : PacketSerializer
    {
        public CombatHpChangeEntry[] HpChangeEntries;

        /// <summary>
        /// Uses CombatAttackPkt's entry layout minus hitResult: 20 bytes per entry instead of 21.
        /// Entries written by the two packets therefore cannot be read with each other's code.
        /// </summary>
        protected override void SerializeInternal(NetOutgoingMessage msg)
        {
            msg.Write(HpChangeEntries.Length);
            for (int i = 0; i < HpChangeEntries.Length; i++)
            {
                CombatHpChangeEntry entry = HpChangeEntries[i];
                msg.Write(entry.guid);
                msg.Write(entry.last);
                msg.Write(entry.delta);
                msg.Write(entry.current);
            }
        }

        protected override void UnserializeInternal(NetIncomingMessage msg)
        {
            // The count is bounded by the unread bytes as in CombatAttackPkt. Entries built here
            // leave hitResult at its default of 0.
            int size = msg.ReadInt32();
            if (size < 0 || size > msg.LengthBytes - msg.PositionInBytes)
                throw new NetException("Element count out of range");
            HpChangeEntries = new CombatHpChangeEntry[size];
            for (int i = 0; i < size; i++)
            {
                var entry = new CombatHpChangeEntry();
                entry.guid = msg.ReadUInt64();
                entry.last = msg.ReadFloat();
                entry.delta = msg.ReadFloat();
                entry.current = msg.ReadFloat();
                HpChangeEntries[i] = entry;
            }
        }
    }

    [PacketOpcode(Opcodes.CMSG_PVP_CHALLENGE)]
    public sealed class PVPChallengePkt : PacketSerializer
    {
        public ulong Target;
    }

    #endregion
}
