/*
 * Declares shared enumerations that give fixed numeric codes to game object kinds, item, objective
 * and notice categories, currencies, stat modifiers, network object kinds, and assorted state and
 * log codes. There are no methods or shared state; each enum only maps names to numbers. Most
 * members carry explicit values with gaps between them, so a member is identified by its number,
 * not by its position in the list. All enums are byte-backed, holding 0 to 255, except MailTypes,
 * MessageLogChallengeTypes and MessageLogCaveTypes, which use Int32.
 */
using System;
using Lidgren.Network;

namespace Shared
{
    /// <summary>
    /// Codes are explicit and not consecutive: 3, 8, 12, 13, 14, 17, 24 and 26 have no member. A
    /// new member needs a value no other member uses, because C# accepts duplicate enum values
    /// without error and the two names would then be indistinguishable.
    /// </summary>
    public enum GameObjectTypes : byte
    {      
        /// <summary>
        /// Being 0, Unknown is what default(GameObjectTypes) and an uninitialised field of this
        /// type hold.
        /// </summary>
        Unknown = (0),       
        Scene = (1),
        Container = (2),
        Player = (4),
        Creatrue = (5),
        CommonDoodad = (6),
        /// <summary>
        /// Written out of numeric order: 18 falls between Dungeon-side codes 16 and 19, and its
        /// place in the list has no effect on its value.
        /// </summary>
        CaveDoodad = (18),
        Pet = (7),
        Item = (9),
        Spell = (10),
        Loot = (11),
        Mail = (15),
        Buff = (16),
        Npc = (19),
        Dungeon = (20),
        LocalMob = (21),
        LocalMobSpawner = (22),
        Warrior = (23),
        Technique = (25),
        Formation = (27),
        Mod = (28),
        WarriorSeat = (29),
        StagePower = (30),
        Furnace = (31),
        Polished = (32),
        TrainScheme = (33),
        Godhood = (34),
        SpellMod = (35),
        Bonus = (36),
        DurationMod = (37),
        BattleEntryNpc = (38),
        Enchant = (39),
        Union = (40),
        Wing = (41),
        GemSlot = (42),
        PlayerSubstitute = (43),
        ItemMeront = (44),
        Title = (45),
        Lorry = (46),
        MarketSlot = (47),
        Market = (48),
        UnionMember = (49),
        Faction = (50),
        Exclusive = (51),
        ModGroup = (52),
        FactionWildTeam = (53),
        Factory = (54),
        MailCache = (55),
        LivenessTask = (56),
        ResourceMine = (57),
        DungeonTeam = (58),
        Suit = (59),
        Goddess = (60),
        Vip = (61),
        LivenessAward = (62),
    }

    /// <summary>
    /// Codes 10, 17, 18 and 19 have no member. The mix of parenthesised and bare values makes no
    /// difference to the numbers.
    /// </summary>
    public enum ItemGenres : byte
    {
        None = (0),
        Equipment = (1),
        Essence = (2),
        Loot = (3),
        Crop = (4),
        // (5) 宠物魂晶
        PetSoul = (5),
        Book = (6),
        RapidGrowth = (7),
        Medicine = (8),
        Gem = (9),
        Strengthen = (11),
        /// <summary>
        /// From here to Package the values are written without parentheses but still continue the
        /// explicit sequence 12, 13, 14, 15.
        /// </summary>
        Material = 12,
        Memory = 13,
        SinglePackage = 14,
        Package = 15,
        LocalLoot = (16),
        MedicineMaterial = (20),
        Yell = (21),
        EnchantMaterial = (22),
        SoulSigil = (23),
        FactionStone = (24),
        ExclusiveBlueprint = (25),
        ExclusiveChip = (26),
        CasualGameCheat = (27),
        MazeKey = (28),
        UnlockWing = (29),
        RecruitWarrior = (30),
        TowerDefenseRespawn = (31),
        Sundries = 32,
    }


    /// <summary>
    /// Values run without gaps from 0 to 94, so a member appended at the end would take 95. The
    /// byte backing caps the range at 255.
    /// </summary>
    public enum ObjectiveGenres : byte
    {
       None = (0),
       KillBattleNpc = (1),
       CollectItem = (2),
       UseItem = (3),
       UpgradeDoodad = (4),
       PassDungeon = (5),
       AddEquipment = (6),
       KillLocalMob = (7),
       KillLocalMobSpawner = (8),
       AddSpell = (9),
       Sprint = (10),
       UseSpell = (11),
       UseLocalSpell = (12),
       CollectSpiritStone = (13),
       RecruitWarrior = 14,
       UpgradeTechnique = 15,
       RecruitPet = 16,
       StrengthenEquipment = 17,
       UpgradeWarrior = (18),
       UpgradePlayer = 19,
       UpgradeFormation = 20,
       UpgradePetCage = 21,
       PlantSeed = 22,
       FurnaceCook = 23,
       NpcTalk = 24,
       TrainPet = 25,
       TrainWarrior = 26,
       ComboHit = 27,
       GardenReap = 28,
       UpgradeAnyDoodad = 29,
       CollectResource = 30,
       FactionDonate = 31,
       KillFactionEnemy = 32,
       AccidentDonate = 33,
       ArenaFight = 34,
       CompleteQuestByType = 35,
       SurmountStage = 36,
       ResourceMineGrab = 37,
       VisitGarden = 38,
       Decompose = 39,
       KillWildMonster = 40,
       EnchantEquipment = 41,
       ExclusiveEquipment = 42,
       GetFactionHonor = 43,
       ActiveExclusive = 44,
       PlayBubble = 45,
       OccupyResourceMine = 46,
       FactoryProduct = 47,
       UpgradeTotem = 48,
       Shopping = 49,
       TotemRecharge = 50,
       JoinUnion = 51,
       JoinFaction = 52,
       UnionDonate = 53,
       UpgradeGardenFarm = 54,
       AddFriend = 55,
       FriendShopping = 56,
       MarketSell = 57,
       CollectPetSoul = 58,
       CollectWakan = 59,
       JoinWorldBoss = 60,
       AddWing = 61,
       SurmountStageLevel = 62,
       AttendArenaRankType = 63,
       GetMazePoints = 64,
       ActivePetSpell = 65,
       AttendWorldBossRank = 66,
       AllEquipmentStrengthenPetfet = 67,
       AllInlaylevel5 = 68,
       AttendTournamentInFinals = 69,
       //激活4个专属
       ActiveExclusive60 = 70,
       //参与战盟排名
       AttendFactionRank = 71,
       UpgradeWarriorLevel = 72,
       UpgradePetCageLevel = 73,
       UpgradeFormationLevel = 74,
       StrengthenEquipmentPerfect = 75,
       AllEquipmentStrengthenPetfet20 = 76,
       AllInlaylevel7 = 77,
       UpgradePetLevel = 78,
       StrengthenEquipmentPerfectLevel = 79,
       UpgradeAnyWarriorLevel = 80,
       AttackWorldBoss = 81,
       TournamentChallenge = 82,
       EnterMaze = 83,
       PlayTurnplate = 84,
       PassAnyDungeon = 85,
       ActiveNvShen = 86,
       UpgradeVipLevel = 87,
       LearnARSpellCount = 88,
       LearnSpellCount = 89,
       Compose = 90,
       Inlay = 91,
       /// <summary>
       /// 首充
       /// </summary>
       FirstRecharge = 92,
       WarriorAddToFormation = 93,
       PassDungeonGroup = 94,
    }


    /// <summary>
    /// The only member is 1, so default(ObjectiveParents), which is 0, has no name.
    /// </summary>
    public enum ObjectiveParents : byte
    {
        Quest = (1),
    }

    /// <summary>
    /// Codes 0 to 4, with None as the zero default. The listed order puts Complete (1) before Doing
    /// (2), so comparing these values numerically does not follow a natural progress order.
    /// </summary>
    public enum ObjectiveStatus : byte
    {
        None = (0),
        Complete = (1),
        Doing = (2),
        Failed = (3),
        Pending = (4),
    }

    /// <summary>
    /// Male is 0, so an unset GenderTypes value reads as Male rather than as an unknown state.
    /// </summary>
    public enum GenderTypes : byte
    {
        Male = (0),
        Female = (1),
    }

    /// <summary>
    /// Codes 2, 8 and 9 have no member. These numbers do not match MarketSellTypes: SpiritStone is
    /// 1 and Treasure is 10 here, but 2 and 4 there.
    /// </summary>
    public enum MoneyTypes : byte
    {
        None = 0,
        SpiritStone = (1),
        Liveness = (3),
        Vitality = (4),
        Exp = (5),
        Nimbus = (6),
        SpiritCrystal = (7),
        Treasure = (10),
        BindTreasure = 11,
        StagePowerPoint = (12),
        Wakan = (13),
        LoopQuestPoint = (14),
        BloodPack = (15),
        Practice = (16),
        Repute = (17),
        FactionContrib = (18),
        FactionHonor = (19),
        FightingSoul = (20),
        LingChiPoint = (21),
        Energy = (22),
        PetSoulPoint = (23),
        UnionContribute = (24),
        MazePoint = (25),
        GardenPoint = (26),
        InspirePoint = (27),
        ForbidSpeechPoint = (28),
        ForbidWildPoint = (29),
        AwardStonePoint = 30,
        GhostSoulPoint = 31,
    }

    /// <summary>
    /// Money is 0 and is therefore the default award type.
    /// </summary>
    public enum GetAwardTypes : byte
    {
        Money = 0,
        Item = 1,
        StagePower = 2,
        Pet=3,
    }

    /// <summary>
    /// Owner stands apart at 100, well above the consecutive 0 to 7 block, which leaves room for
    /// more targets below it.
    /// </summary>
    public enum ModifyTargets : byte
    {
        None = (0),
        Player = (1),
        EveryWarrior = (2),
        EveryPet = (3),
        Palace = (4),
        Farm = (5),
        Furnace = (6),
        PlayerAndEveryWarrior = (7),
        Owner = (100),
    }

    /// <summary>
    /// Values are explicit up to PointManager (30). The members after it take implicit consecutive
    /// values, so GM is 31, VipAward 32, LivenessGift 33, FirstCharge 34 and GiftCode 35.
    /// </summary>
    public enum ItemSourceTypes : byte
    {
        None = (0),
        Loot = (1),
        Quest = (2),
        Shop = (3),
        Farm = (4),
        Factory = (5),
        Bubbles = (6),
        ArenaAward = (7),
        PetSoulCollect = (8),
        FirstInGame = (9),
        ResourceMine = (10),
        Furance = (11),
        CalendarCheckIn = (12),
        FunctionOpen = (13),
        DungeonAward = (14),
        Union = (15),
        UseItem = (16),
        Decompose = (17),
        UnKnown = (18),
        LoginGift = 19,
        Market = 20,
        Tournament = 21,
        OnLineGift = 22,
        Faction = 23,
        Mail = 24,
        WorldBoss = 25,
        CollectPalaceResource = 26,
        Alchemy = 27,
        GaidAccident = 28,
        Sell = 29,
        PointManager = 30,
        /// <summary>
        /// GM is the first implicitly numbered member, at 31. Inserting a member anywhere from here
        /// down renumbers every later member, which changes what any stored or sent number means.
        /// </summary>
        GM,
        VipAward,
        LivenessGift,
        FirstCharge,
        GiftCode,
    }

    /// <summary>
    /// Values are grouped into bands with gaps between them: 1 to 16, 22 to 31, 39 to 49, 100, 110
    /// to 122, 151 to 155, 160, 170 and 171, 200 to 205, and 210 to 214.
    /// </summary>
    public enum ModStatTypes : byte
    {
        None = (0),
        MaxHp = (1),
        MaxMp = (2),
        MagicDamage = (3),
        MagicDefense = (4),
        UltimateDamage = (5),
        UltimateDefense = (6),
        Dodge = (7),
        Accuracy = (8),
        Crit = (9),
        Tenacity = (10),
        Resist = (11),
        Blast = (12),
        AttackSpeed = (13),
        PhysicsDamage = (14),
        PhysicsDefense = (15),
        SpiritStoneProduction = (16),
        PracticeSpeed = (22),
        CombatExpCalcRate = (23),
        NimbusProduction = (24),
        StageConsume = (25),
        CaveDoodadCooldown = (26),
        GardenTotemExpAddRate = (27),
        TournamentSuperFight = (28),
        ArenaFightTimes = (29),
        BattleFieldHonorAddRate = (30),
        TeamDungeonTimes = (31),
        /// <summary>
        /// AptitudeTransStart (39) and AptitudeTransEnd (100) lie numerically on either side of the
        /// conversion stats 40 to 49 (Psychic2PhysicsDamage through Soul2PhysicsDefense). Any new
        /// conversion stat numbered between them falls inside that bracket too.
        /// </summary>
        AptitudeTransStart = (39),
        Psychic2PhysicsDamage = (40),
        Psychic2PhysicsDefense = (41),
        Soul2MaxHp = (42),
        Soul2MaxMp = (43),
        Spirit2MagicDamage = (44),
        Spirit2MagicDefense = (45),
        Psychic2Crit = (46),
        Spirit2Dodge = (47),
        Spirit2EffectiveHealingRate = (48),
        Soul2PhysicsDefense = (49),
        /// <summary>
        /// At 100, AptitudeTransEnd sits just below VampiricRate (110), and codes 50 to 99 have no
        /// member.
        /// </summary>
        AptitudeTransEnd = (100),
        VampiricRate = (110),
        EffectiveDamageRate = (111),
        CritDamagePower = (112),
        PierceDamagePower = (113),
        HealingPower = (114),
        EffectiveHealingRate = (115),
        ResistDebuffRate = (116),
        DamagePower = (117),
        DamageFloatingRate = (118),
        BacklashDamageRate = (119),
        CounterattackRate = (120),
        BaseMorale = (121),
        MoraleGrowth = (122),
        GreedyRate = (151),
        RecoveryRate = (152),
        LuckRate = (153),
        EssenceRate = (154),
        HuntRate = (155),
        EnergySpeed = (160),
        ForbidSpeech = (170),
        ForbidFactionWild = (171),
        FurnaceDuring = (200),
        FurnaceGameSpeed = (201),
        FurnaceFlawlessRate = (202),
        FurnaceExtraRate = (203),
        FurnaceConsume = (204),
        FurnaceGameTime = (205),

        FarmGrowTime = (210),
        FarmProduction = (211),
        FarmSpeedUp = (212),
        FarmProductionDoubleRate = (213),
        FarmUnnormalRate = (214),

        /// <summary>
        /// Max is 215, one above the highest stat code, FarmUnnormalRate (214). An array of length
        /// (int)Max can therefore be indexed by every code from 0 to 214. A new stat above 214
        /// would need Max raised, and 255 is the byte ceiling.
        /// </summary>
        Max = 215,
    }

    public enum LocalLootTypes : byte
    {
        None = (0),
        BloodPack = (1),
        FunctionEssence = (2),
    }

    public enum NpcFuncTypes : byte
    {
        None = (0),
        Arena = (4),
        RewardQuest = (5),
        TargetQuest = (6),
        LoopQuest = (7),
        AddQuest = (8),
        SubmitQuest = (9),
        FactionQuest = (10),
        VitalityNpc = (11),
        SelectVitalityNpc = (12),
    }

    /// <summary>
    /// Backed by Int32 rather than byte, so a cast from an int keeps values above 255 instead of
    /// truncating them.
    /// </summary>
    public enum MailTypes : Int32
    {
        None = (0),
        SystemMail = (1),
        PersonMail = (2),
    }

    /// <summary>
    /// Starts at 1, so default(GemSlotColorTypes), which is 0, has no name.
    /// </summary>
    public enum GemSlotColorTypes : byte
    {
        Red = (1),
        Blue = (2),
        Green = (3),
        Purple = (4),
        Yellow = (5),
        Delux = 6,
    }

    public enum MessageLogTypes : byte
    {
        None = (0),
        Arena = (1),
        Tournament = (2),
        ResourceMine = (3),
        Cave = (4),
    }

    /// <summary>
    /// Int32-backed like MessageLogCaveTypes, while the MessageLogTypes category above is
    /// byte-backed.
    /// </summary>
    public enum MessageLogChallengeTypes : Int32
    {
        None = (0),
        Assault = (1),
        Defense = (2),
    }

    public enum MessageLogCaveTypes : Int32
    {
        None = (0),
        Recharge = (1),
        Reep = (2),
        Debug = (3),
        Weed = (4),
        Revive = (5),
        Sell = (6),
    }


    /// <summary>
    /// SpiritStone is 2 and Treasure is 4, which differ from the MoneyTypes codes for the same
    /// names. A cast between the two enums by number therefore lands on different names.
    /// </summary>
    public enum MarketSellTypes : byte
    {
        None = 0,
        SpiritStone = (2),
        Treasure = (4),
    }

    /// <summary>
    /// Some low codes match GameObjectTypes by name, for example NetScene and Scene at 1,
    /// NetCaveDoodad and CaveDoodad at 18, and NetDurationMod and DurationMod at 37. Others do not:
    /// Item is 9 in GameObjectTypes, while 9 here is NetStore and NetItem is 38. Casting one enum
    /// to the other by number does not keep the name. There is no zero member.
    /// </summary>
    public enum NetObjectTypes : byte
    {      
        NetScene = (1),
        NetContainer = (2),
        NetPlayer = (4),
        NetCreatrue = (5),
        NetCommonDoodad = (6),
        NetPet = (7),
        NetRecord = (8),
        NetStore = (9),
        NetSpell = (10),
        NetLoot = (11),
        NetGemMeront = (12),
        NetBookMeront = (13),
        NetMail = (15),
        NetBuff = (16),
        NetCaveDoodad = (18),
        NetNpc = (19),
        NetDungeon = (20),
        NetLocalMob = (21),
        NetLocalMobSpawner = (22),
        NetWarrior = (23),
        NetTechnique = (25),
        NetFormation = (27),
        NetMod = (28),
        NetWarriorSeat = (29),
        NetStagePower = (30),
        NetFurnace = (31),
        NetPolished = (32),
        NetTrainScheme = (33),
        NetGodhood = (34),
        NetSpellMod = (35),
        NetBonus = (36),
        NetDurationMod = (37),
        /// <summary>
        /// From 38 on, the Net codes run consecutively to 69 and no longer line up with
        /// GameObjectTypes. For example, NetBattleEntryNpc is 47 while BattleEntryNpc is 38.
        /// </summary>
        NetItem = 38,
        NetEquipment = 39,
        NetMedicine = 40,
        NetGem = 41,
        NetMemory = 42,
        NetBook = 43,
        NetArtifact = 44,
        NetEssence = 45,
        NetPackage = 46,
        NetBattleEntryNpc = 47,
        NetEnchant = 48,
        NetUnion = 49,
        NetWing = 50,
        NetGemSlot = 51,
        NetPlayerSubstitute = 52,
        NetTitle = 53,
        NetMarketSlot = 54,
        NetMarket = 55,
        NetUnionMember = 56,
        NetExclusive = 57,
        NetFaction = 58,
        NetModGroup = 59,
        NetFactionWildTeam = 60,
        NetFactory = 61,
        NetMailCache = 62,
        NetLivenessTask = 63,
        NetResourceMine = 64,
        NetDungeonTeam = 65,
        NetSuit = 66,
        NetGoddess = 67,
        NetVip = 68,
        NetLivenessAward = 69,
    }

    public enum LocalSpellSet : byte
    {
        None = (0),
        Sword = (1),
        Bow = (2),
        Spear = (3),
        Staff = (4),
    }

    public enum MovementTypes : byte
    {
        None = (0),
        Random = (1),
        Waypoints = (2),
        Chasing = (3),
        UserControlled = (4),
        Mounted = (5),
        Transport = (6),
    }

    /// <summary>
    /// Destroy is 0, so an unset LocalMobStateTypes reads as Destroy. LocalMobSpawnerStateTypes
    /// below uses the same numbering.
    /// </summary>
    public enum LocalMobStateTypes : byte
    {
        Destroy = (0),
        Live = (1),
    }

    public enum LocalMobTypes : byte
    {
        None = (0),
        LocalMob = (1),
        LocalMobSpawner = (2),
    }

    /// <summary>
    /// Values 0, 1 and 2 are plain codes. The enum has no [Flags] attribute, so FixedBox and
    /// Invulnarable are declared as separate states.
    /// </summary>
    public enum LocalMobAttributes : byte
    {
        None = (0),
        FixedBox = (1),
        Invulnarable = (2),
    }

    public enum LocalMobSpawnerStateTypes : byte
    {
        Destroy = 0,
        Live = (1),
    }

    /// <summary>
    /// Starts at 1, and AllPlay is 3, the bitwise OR of GameCenter (1) and WorldChannel (2). The
    /// enum is not marked [Flags].
    /// </summary>
    public enum NoticePlayTypes : byte
    {
        GameCenter = 1,
        WorldChannel = 2,
        AllPlay = 3,
    }

    /// <summary>
    /// Codes 9 and 10 have no member: the values jump from ActiveWarriorExclusive (8) to AwardItem
    /// (11).
    /// </summary>
    public enum NoticeTypes : byte
    {
        None = (0),
        GiftEquip = (1),
        StrengthenEquip = (2),
        SurmountPlayerStage = (3),
        SurmountWarriorStage = (4),
        UnlockPet = (5),
        RecruitWarrior = 6,
        ActivePlayerExclusive = 7,
        ActiveWarriorExclusive = 8,
        AwardItem = 11,
        UpgradeVipLevel = 12,
        ActiveGoddess = 13,
        ArenaFight = 14,
        WorldBoss = 15,
        ActivityOpen = 16,
        ActivityAdvance = 17,
        ActivityClose = 18,
        ContinuousKilled = (19),
    }
    /// <summary>
    /// Max has no explicit value, so it takes 3, one past ShenXiao (2). This equals the number of
    /// medicine genres before it, and any genre inserted before Max raises Max by one.
    /// </summary>
    public enum MedicineGenres : byte
    {
        BuTian = 0,
        FaSui = 1,
        ShenXiao = 2,
        Max
    }
}
