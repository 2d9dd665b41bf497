/*
 * Holds game-wide constants and static helpers for random draws, guid bit fields, time arithmetic
 * and item quality slot counts, plus MoneyUtil, which decides which currencies are logged. Every
 * random helper except GetRandomSeed draws from the one static Random, so their results depend on
 * how many draws came before them. GetRandom(min, max) treats max as exclusive, and GetRandoms
 * adds one to get an inclusive range. The guid helpers split the low 32 bits into a game object
 * type byte, a net object type byte and a 16-bit realm id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Shared
{
    /// <summary>
    /// 全局定义
    /// </summary>
    public class GlobalDefine
    {
        /// <summary>
        /// Created once, when the class is first used, and shared by GetRandom, CheckRandom,
        /// GetRandoms, GetRandomDouble, CalculateRandomObject, CalculateWeightObject and Shuffle.
        /// </summary>
        private static Random rnd = new Random();
        // 视野范围为30米
        public const int VISIBILITY_DISTANCE = 30;
        // 地图视野范围为70米
        public const int MAP_VISIBILITY_DISTANCE = VISIBILITY_DISTANCE + 40;
        // 修补距离误差
        public const int VISIBILITY_DISTANCE_OFFSET = 5;
        //玩家等级，和怪物等级
        public const byte UNIT_MAX_LEVEL = 100;
        //精灵礁等级
        public const byte PET_CAGE_MAX_LEVEL = 100;
        public const byte VIP_MAX_LEVEL = 10;
        /// <summary>
        /// The readonly keyword fixes only the array reference; any caller can still change its
        /// elements.
        /// </summary>
        public static readonly int[] LOCALSPELL_LEARN_LEVEL = new int[] { 0, 8, 9 };
        //荣誉学习本命绝技需要的等级
        public static readonly int[] LOCALSPELL_LEARN_CONSUME = new int[] { 0, 10, 400 };
        //荣誉学习本命绝技需要的银锭数量
        public const int VIP_RMB_TO_TREASURE = 10;
        //rmb转换为银锭的比例
        public const byte PLAYER_MAX_AWARENESS = 10;
        //玩家初始悟性
        public const float NETOBJECT_SYNC_TIME = 0.05f;
        //网络对象状态更新间隔
        public const int PLAYER_WARRIOR_BATTLE_NUMS = 4;
        //玩家武将出战位置数量
        public const int WARRIOR_SEAT_GIFT_EXP_TIME = 30000;
        //武将战位奖励QEX_TIME
        public const int WARRIOR_FAST_TRAIN_COOLDOWN = 3600000;
        //武将速效修炼CD
        public const int WARRIOR_RAPID_GROWTH_WASTE_TIME = 600000;
        //武将速效修炼时间
        public const int ZIGGURAT_RESOURCRE_COUNT = 5;
        //武将无主仙池资源数量
        public const int ZIGGURAT_RESOURCRE_COOLDOWN = 300000;
        //武将无主仙池资源CD
        public const float ADD_PRACTICE_TIME = 60000.0f;
        //每次奇遇加0.5个小时的修炼供武将技能学习
        public const byte STOCK_STAGE_POWER_MAX_LEVEL = 10;
        //玩家可以修改的最大境界等级
        public const byte STAGE_POWER_MAX_LEVEL = 16;
        //玩家最高境界等级
        public const byte STRENGTHEN_MAX_LEVEL = 20;
        //臻化不能超过境界等级
        public const byte STRENGTHEN_INTERVAL_LEVEL = 5;
        //臻化超过境界等级档次间隔等级
        public const int PRACTICE_SPEED_TIME = 60000;
        //一分钟
        public const int MAX_RESTORE_VITALITY = 200;
        // 角色每小时最多回复活力值
        public const int MAX_DRUG_VITALITY = 300;
        // 角色最大活力上限
        public const int MAX_LINGCHI_POINT = 100;
        //角色最大的灵尺上限
        public const int LINGCHI_POINT_TIMER = 3000;
        //角色灵尺计算间距（毫秒）
        public const int CONTINUOUS_KILLED_INTERVAL = 900000;
        //角色计算连续时间（毫秒）
        public const int ARENA_LOAD_PLAYERS = 30;
        //竞技场中加载玩家数量
        public const int EQUIP_PUNCH_MAX_COUNT = 4;
        //装备最大打孔数
        public const int EQUIP_POLISHED_MAX_STAR_LEVEL = 10;
        //装备最大星级
        public const int EQUIP_ENCHANT_FIXED_MAX_COUNT = 5;
        //装备最大固定附灵数量
        public const int EQUIP_ENCHANT_RANDOM_MAX_COUNT = 5;
        //装备最大随机附灵数量
        public const int WILDFIELD_PLAYER_COUNT = 15;
        //野战中玩家数量(定值)
        public const int ARENA_INVINCIBLE = 0;
        //无敌榜编号
        public const int ARENA_EXTREME = 1;
        //至尊榜编号
        public const int ARENA_PLATINUM = 11;
        //铂金榜编号
        public const int ARENA_GOLD = 61;
        //黄金榜编号
        public const int ARENA_SLIVER = 161;
        //白银榜编号
        public const int ARENA_BRONZE = 361;
        //青铜榜编号
        public const int REWARD_QUEST_WHITE_W = 5;
        //御奇司任务白色的权重
        public const int REWARD_QUEST_GREEN_W = 6;
        //御奇司任务绿色的权重
        public const int REWARD_QUEST_BLUE_W = 6;
        //御奇司任务蓝色的权重
        public const int REWARD_QUEST_PURPLE_W = 2;
        //御奇司任务紫色的权重
        public const int REWARD_QUEST_ORANGE_W = 1;
        //御奇司任务橙色的权重
        public const int REWARD_QUEST_REQUEST_COUNT = 5;
        //御奇司任务需要的道具数量
        public const int FACTION_QUEST_WHITE_W = 5;
        //门派任务白色的权重
        public const int FACTION_QUEST_GREEN_W = 6;
        //门派任务绿色的权重
        public const int FACTION_QUEST_BLUE_W = 6;
        //门派任务蓝色的权重
        public const int FACTION_QUEST_PURPLE_W = 2;
        //门派任务紫色的权重
        public const int FACTION_QUEST_ORANGE_W = 1;
        //门派任务橙色的权重
        public const int FACTION_QUEST_REQUEST_COUNT = 5;
        //门派任务需要的道具数量
        public const int LOOP_QUEST_MAX_COUNT = 200;
        //日常重置间隔
        public const int MILLISECOND = 1;
        //1毫秒
        public const int SECOND = 1000;
        //1秒
        public const int MINUTE = 1000 * 60;
        //1分钟
        public const int HOUR = 1000 * 60 * 60;
        //1小时
        public const int DAY = 1000 * 60 * 60 * 24;
        //1天
        public const int RESET_SECRET_SHOP_TIME = 1000 * 60 * 30;
        //半小时
        public const int ACCIDENT_QUEST_COUNT = 20;
        //奇遇任务
        public const int ACCIDENT_QUEST_TIMER_L = 1000 * 60 * 3;
        //奇遇下限
        public const int ACCIDENT_QUEST_TIMER_U = 1000 * 60 * 10;
        //奇遇上限
        public const int PVP_OFFLINE_SCENE = 59;
        //PVPMAP编号
        public const int PVP_ONLINE_SCENE = 82;
        //PVPMAP编号
        public const int WILDFIELD_SCENE = 32;
        //野战场景
        public const int HONOR_GIVE = 10;
        //给的荣誉点
        public const int HONOR_RATE = 10;
        //给的荣誉点
        public const int FACTION_CONTRIB_ORDER_COUNT = 10;
        //门派贡献度排行数量
        public const int FACTION_HONOR_ORDER_COUNT = 10;
        //门派军团排行数量
        public const int FACTION_WILD_TEAM_COUNT = 5;
        //添加军团
        public const int FACTION_INSPIRE_BUFF = 5;
        //门派鼓舞buffentry
        public const int FORBID_SPEECH_BUFF = 170;
        //门派禁言buffentry
        public const int FORBID_WILD_BUFF = 171;
        //门派禁野战buffentry
        public const float MARKET_INCOME_TAX = 0.95f;
        //拍卖行扣税
        public const byte EXCLUSIVE_SURMOUNT_LEVEL_INTERVAL = 10;
        //专属坐骑基座默认层级间隔
        public const int BUBBLE_BALL_COL_ODD_COUNT = 7;
        //泡泡球游戏奇数行散球数量
        public const int BUBBLE_BALL_COL_EVEN_COUNT = 8;
        //泡泡球游戏偶数行散球数量
        public const int BUBBLE_BALL_DESTROY_MIN_COUNT = 3;
        //泡泡球游戏消除球的最小数量;
        public const int LOG_MESSAGE_MAX_COUNT = 30;
        //日志消息数量
        public const int POJUN_SCENE_ENTRY = 30;
        public const int ZIWEI_SCENE_ENTRY = 31;
        public const int POJUN_PVPSCENE_ENTRY = 1159;
        public const int ZIWEI_PVPSCENE_ENTRY = 1160;
        public const int VITALITYSCENE_MAXPLAYER = 30;
        public const int CAVESCENE_ENTRY = 27;
        public const int MAINCITYSCENE_ENTRY = 28;
        public const int GARDENSCENE_ENTRY = 35;
        public const int GODDESS_USE_DAYS = 31;
        /// <summary>
        /// 3650 is 10 × 365 days.
        /// </summary>
        public const int GODDESS_USE_DAYS_FOREVER = 3650;
        public const int FIRST_CHARGE_WARRIOR_RMB = 188;
        public const int FIRST_CHARGE_WARRIOR_ENTRY = 645;

        /// <summary>
        /// Exclusive upper bound for GetRandom() and CheckRandom, so their draws run from 0 to
        /// 99999.
        /// </summary>
        public const int MAX_RANDOM = 100000;
        //随机范围


        /**
         * @brief 返回随机数种种子
         * 
         * @return 
         */
        public static int GetRandomSeed()
        {
            // Four bytes from the cryptographic generator are read as one Int32, so the seed can
            // be any int, negative ones included; the using declaration disposes the generator
            // when the method returns.
            byte[] buffer = new byte[4];
            using RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(buffer);
            return BitConverter.ToInt32(buffer, 0);
        }

        /**
         * @brief  随机数 【0~99999)
         * 
         * @return 
         */
        public static int GetRandom()
        {
            // Next excludes its upper bound, so 99999 is the largest value returned.
            return rnd.Next(0, MAX_RANDOM);
        }

        public static bool CheckRandom(int num)
        {
            // Because the test is <=, num + 1 of the 100000 outcomes pass: num 0 passes 1 time in
            // 100000, num 50000 passes 50001 times, any num of 99999 or more always passes, and a
            // negative num never does.
            return rnd.Next(0, MAX_RANDOM) <= num;
        }

        /**
         * @brief  给出范围的随机数
         * 
         * @param min 
         * @param max 
         * @return 
         */
        public static int GetRandom(int min, int max)
        {
            // max is exclusive. min == max returns min, and min > max makes Random.Next throw
            // ArgumentOutOfRangeException.
            return rnd.Next(min, max);
        }

        /**
         * @brief 随机获取count个数
         * 
         * @param min 
         * @param max 
         * @param count 
         * 
         * @return 
         */
        public static List<int> GetRandoms(int min, int max, int count)
        {
            // Both min and max are inclusive here. When the range holds no more values than count,
            // every value is returned in ascending order, so min 1, max 3, count 5 gives [1, 2, 3]
            // and the list can be shorter than count. Otherwise count distinct values come back in
            // draw order. When min > max, or when count is 0, the list is empty.
            List<int> randomList = new List<int>();
            if (max - min + 1 <= count)
            {
                for (int i = min; i <= max; ++i)
                {
                    randomList.Add(i);
                }
            }
            else if (max - min + 1 > count)
            {
                while (randomList.Count < count)
                {
                    // GetRandom excludes its upper bound, so max + 1 lets max itself be drawn.
                    int randomNum = GetRandom(min, max + 1);
                    // Repeats are rejected and redrawn. The loop still ends, because this branch
                    // runs only when the range holds more values than count.
                    if (!randomList.Contains(randomNum))
                    {
                        randomList.Add(randomNum);
                    }
                }
            }

            return randomList;
        }

        /**
         * @brief 获取随机的百分比 【0.0f~1.0f)
         * 
         * @return 
         */
        public static double GetRandomDouble()
        {
            // Returns a value from 0.0 up to, but not including, 1.0.
            return rnd.NextDouble();
        }

        /**
         * @brief 毫秒数.获取距离该天结束的时间
         * 
         * @param destTime 
         * 
         * @return 
         */
        public static int GetRemainTime(DateTime destTime)
        {
            DateTime nextDay = destTime.AddDays(1);
            // This is midnight at the start of the next day. The result is the milliseconds until
            // then: 23:00 gives 3,600,000, and exactly 00:00 gives a full day, 86,400,000.
            DateTime endDayTime = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 0, 0, 0);
            return (int)((endDayTime - destTime).TotalMilliseconds);//毫秒
        }

        /**
         * @brief 计算分段间隔等级
         * 
         * @param level 
         * @param interval 
         * 
         * @return 
         */
        public static int CalculateLevelInterval(int level, int interval)
        {
            // Rounds level up to the next multiple of interval, never below interval itself. With
            // interval 5, levels 0 to 5 give 5, level 6 gives 10 and level 10 gives 10. An
            // interval of 0 throws DivideByZeroException.
            int constantValue = level / interval;
            int modValue = level % interval;
            int intervalLevel = 0;
            if (constantValue == 0)
            {
                intervalLevel = interval;
            }
            else
            {
                if (modValue > 0)
                {
                    intervalLevel = (constantValue + 1) * interval;
                }
                else 
                {
                    intervalLevel = constantValue * interval;
                }
            }
            return intervalLevel;
        }

        /**
         * @brief 从List中随机取出一个对象
         * 
         * @param list 
         * 
         * @return 
         */
        public static object CalculateRandomObject(List<object> list)
        {
            // Returns null for a null or empty list; otherwise every element has the same chance
            // of being picked.
            if (list == null)
                return null;

            if (list.Count > 0)
            {
                int randomNum = rnd.Next(0, list.Count);
                return list[randomNum];
            }
            return null;
        }

        /**
         * @brief  计算权重，返回一个object
         * 
         * @param list 
         * 
         * @return 
         */
        public static object CalculateWeightObject(List<KeyValuePair<int, object>> list)
        {
            // A null or empty list returns the boxed int -1, not null, so callers must check the
            // returned type as well as the value.
            if (list == null)
                return -1;
            if (list.Count > 0)
            {
                int totalNum = 0;
                foreach (KeyValuePair<int, object> item in list)
                {
                    // totalNum is the sum of all weights and becomes the exclusive upper bound of
                    // the draw.
                    totalNum += item.Key; 
                }

                // Turns weights into consecutive inclusive ranges. For example, weights 3 and 2
                // give [0,2] and [3,4]. An item with weight 0 gets an empty range and is never
                // chosen.
                List<KeyValuePair<int, int>> weightList = new List<KeyValuePair<int, int>>(list.Count);
                int count = 0;
                foreach (KeyValuePair<int, object> item in list)
                {
                    if (count == 0)
                    {
                        weightList.Add(new KeyValuePair<int, int>(0, item.Key - 1));
                    }
                    else if (count > 0)
                    {
                        weightList.Add(new KeyValuePair<int, int>(weightList[count - 1].Value + 1, weightList[count - 1].Value + item.Key));
                    }

                    ++count;
                }
                // The draw runs from 0 to totalNum - 1, the end of the last range. With weights 3
                // and 2 it runs from 0 to 4. When every weight is 0, the first item is returned.
                int randomNum = rnd.Next(0, totalNum);
                // count is reused as the index of the range that holds the draw.
                count = 0;
                foreach (KeyValuePair<int, int> item in weightList)
                {
                    if (randomNum >= item.Key && randomNum <= item.Value)
                    {
                        break;
                    }
                    ++count;
                }
                // With weights 3 and 2, a draw of 3 falls in [3,4], so count stops at 1 and the
                // second object is returned. The result is the item's object, not its weight.
                return list[count < list.Count ? count : 0].Value;
                
            }

            return -1;
        }

        /// <summary>
        /// 列表乱序重排
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        public static void Shuffle<T>(ref List<T> list)
        {
            // Fisher–Yates shuffle from the end of the list. Lists with zero or one element are
            // left unchanged.
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // Next(n + 1) gives 0..n, so an element may stay in its own place. With a uniform
                // generator this makes every order equally likely.
                int k = GlobalDefine.rnd.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        public static bool IsTypeOf(ulong guid, GameObjectTypes type)
        {
            uint lowGuid = GetLowPart(guid);
            // Byte 3 of the low 32 bits holds the game object type. A low part of 0x03050007 gives
            // game type 3, net type 5 and realm id 7.
            return (byte)(lowGuid >> 24) == (byte)type;
        }

        /**
         * @brief 获取gameobject类型
         * 
         * @param guid 
         * 
         * @return 
         */
        public static GameObjectTypes GetGameObjectType(ulong guid)
        {
            uint low = GetLowPart(guid);
            return (GameObjectTypes)((byte)(low >> 24));
        }

        /**
         * @brief 获取netobject的类型
         * 
         * @param guid 
         * 
         * @return 
         */
        public static NetObjectTypes GetNetObjectType(ulong guid)
        {
            uint low = GetLowPart(guid);
            return (NetObjectTypes)((byte)((low >> 16) & 0xFF));
        }

        /**
         * @brief 获取低地址
         * 
         * @param guid 
         * 
         * @return 
         */
        public static uint GetLowPart(ulong guid)
        {
            // The mask keeps the value within uint range, so Convert.ToUInt32 never throws here.
            // The same holds for the shift in GetHighPart and the mask in GetRealmId.
            uint lowPart = Convert.ToUInt32(guid & 0xFFFFFFFF);
            return lowPart;
        }

        /**
         * @brief 获取高地址
         * 
         * @param guid 
         * 
         * @return 
         */
        public static uint GetHighPart(ulong guid)
        {
            uint highPart = Convert.ToUInt32(guid >> 32);
            return highPart;
        }

        /**
         * @brief 获取真实的服务器分配的编号
         * 
         * @param guid
         * 
         * @return 
         */
        public static UInt16 GetRealmId(ulong guid)
        {
            uint lowPart = GetLowPart(guid);
            return Convert.ToUInt16(lowPart & 0xFFFF);
        }


        // 时间转换

        public static DateTime GetGreenwishTime(DateTime localTime)
        {
            TimeZone tz = TimeZone.CurrentTimeZone;
            // The offset is looked up for that instant, so daylight-saving time changes it.
            // Subtracting a TimeSpan keeps the Kind of the input DateTime.
            TimeSpan utcOffset = tz.GetUtcOffset(localTime);
            DateTime greenwishTime = localTime - utcOffset;
            return greenwishTime;
        }

        public static DateTime GetLocalTime(DateTime greenwishTime)
        {
            TimeZone tz = TimeZone.CurrentTimeZone;
            // The result keeps the Kind of greenwishTime, because adding a TimeSpan does not
            // change Kind.
            TimeSpan utcOffset = tz.GetUtcOffset(greenwishTime);
            DateTime localTime = greenwishTime + utcOffset;
            return localTime;
        }

        public static int CalculateGemSlots(QualityTypes quality)
        {
            // Green and lower give 0. Higher qualities give their own numeric value, capped at
            // Purple's.
            if (quality <= QualityTypes.Green)
                return 0;
            else
            {
                int count = (byte)(quality > QualityTypes.Purple ? QualityTypes.Purple : quality);
                return count;
            }
        }

        public static int CalculateFixedEnchantSlots(QualityTypes quality)
        {
            // Numeric quality value minus one, capped at EQUIP_ENCHANT_FIXED_MAX_COUNT (5). For
            // example, value 3 gives 2 and value 7 gives 5.
            int count = (byte)quality - 1 > EQUIP_ENCHANT_FIXED_MAX_COUNT ? EQUIP_ENCHANT_FIXED_MAX_COUNT : (byte)quality - 1;
            // A quality whose numeric value is 0 gives -1.
            return count;
        }

        public static int CalculateRandomEnchantSlots(QualityTypes quality)
        {
            // Same pattern as CalculateGemSlots, but the cap is Orange's numeric value.
            if (quality <= QualityTypes.Green)
                return 0;
            else
            {
                int count = (byte)(quality > QualityTypes.Orange ? QualityTypes.Orange : quality);
                return count;
            }
        }
    }

    public sealed class MoneyUtil
    {
        public static bool IsLogEnabled(MoneyTypes type)
        {
            // Only BindTreasure, SpiritStone and FightingSoul return true; every other money type
            // falls through to false.
            switch (type)
            {
                case MoneyTypes.BindTreasure:
                case MoneyTypes.SpiritStone:
                case MoneyTypes.FightingSoul:
                    return true;
            }
            return false;
        }
    }
    
}
