/*
 * Declares the shared enumerations for player features, quests, scenes, spells, shops, spending
 * and tournaments, with no methods or state of their own. Most are byte-backed so a value fits in
 * one byte; others keep the default int, which ShopTypes and SpellEffects need for values above
 * 255. Several enums leave gaps in their numbering, so casting a raw number can yield an unnamed
 * value, and Enum.IsDefined tells named from unnamed values.
 */
using System;

using Lidgren.Network;

namespace Shared {
	/// <summary>
	/// Numbered 0 to 90 with gaps (7, 50, 59 and 61 to 71 have no name), so MaxNum at 91 is one
	/// above the highest feature and an array of MaxNum entries has a slot for every named value,
	/// with unused slots at the gaps.
	/// </summary>
	public enum PlayerFunctionTypes : byte {
		NoneData = 0,
		CreatePlayer = 1,
		NormalAttack = 2,
		FirstARSpell = 3,
		Sprint = 4,
		FirstSpell = 5,
		Cave = 6,
		CaveZiggurat = 8,
		Dungeon = 9,
		SoulSign = 10,
		WarriorPanel = 11,
		Bag = 12,
		Spell = 13,
		Formation = 14,
		CaveWarriorHouse = 15,
		CaveAcademy = 16,
		CaveForginPavilion = 17,
		TowerDefense = 18,
		Arena = 19,
		Pet = 20,
		PetSoulCollect = 21,
		PetUpgrade = 22,
		Legend = 23,
		Mount = 24,
		Inlay = 25,
		Enchant = 26,
		City = 27,
		SecretShop = 28,
		Suit = 29,
		WarriorTrain = 30,
		Exclusive = 31,
		Wing = 32,
		Factory1 = 33,
		Factory2 = 34,
		StagePower = 35,
		WarriorPassiveSpell = 36,
		PetSpell = 37,
		Factory3 = 38,
		Garden = 39,
		RewardQuest = 40,
		LoopQuest = 41,
		Maze = 42,
		Friend = 43,
		Mail = 44,
		WorldBoss = 45,
		Faction = 46,
		TeamDungeon = 47,
		NormalSpell = 48,
		PlayerPassiveSpell = 49,
		Furnace = 51,
		CalendayCheckIn = 52,
		Liveness = 53,
		StageBubble = 54,
		SurmountStage = 55,
		CaveRecurrentTower = 56,
		PickUpItem = 57,
		WarriorTrainAptrtude = 58,
		PetRecruit = 60,
		FactionWild = 72,
		Raid = 73,
		CaveWarehouse = 74,
		ResourceMine = 75,
		Union = 76,
		Tournament = 77,
		Compose = 78,
		Decompose = 79,
		Transform = 80,
		RecruitWarrior = 81,
		Strengthen = 82,
		FormationWarrior = 83,
		TargetQuest = 84,
		DismissWarrior = 85,
		Alchemy = 86,
		PetSoulShop = 87,
		Goddess = 88,
		FirstChargeWarrior = 89,
		FastTrainWarrior = 90,

		MaxNum = 91,
	}

	public enum PackageTypes : byte {
		Fixed = 1,
		Random = 2,
		Upgrade = 3,
	}

	public enum PetSoulCollectChooseMatchTypes : byte {
		Match = 1,
		MissMatch = 2,
		NeedMoreChoose = 3,
	}

	/// <summary>
	/// Signed so the two failure states can be negative: a value below zero is InvalidMatch or
	/// NotEnoughCount, zero is None, and New and Doing are positive.
	/// </summary>
	public enum PetSoulCollectMatchStates : sbyte {
		InvalidMatch = -2,
		NotEnoughCount = -1,
		None = 0,
		New = 1,
		Doing = 2,
	}

	public enum PetSoulCollectMatchTypes : byte {
		Easy = 1,
		Hard = 2,
	}

	public enum PetSoulTypes : byte {
		Whole = 1,
		Chip = 2,
	}

	public enum PlayTypes : byte {
		None = 0,
		Normal = 1,
		Raid = 2,
	}

	/// <summary>
	/// OffLine sits at 10, apart from the states 0 to 3, so 4 to 9 are unnamed and a test such as
	/// status &lt; OffLine covers every other listed state.
	/// </summary>
	public enum PlayerOnlineStatus : byte {
		Normal = 0,
		Leave = 1,
        Busy = 2,
        DontDisturb = 3,
        OffLine = 10,
	}

	public enum PlayerRaidStateTypes : byte {
		Free = 0,
		Raid = 1,
	}

	public enum PlayerStateTypes : byte {
		None = 0,
		Init = 1,
		Waiting = 2,
		Teleporting = 3,
		Gaming = 4,
	}

	public enum QualityTypes : byte {
		None = 0,
		White = 1,
		Green = 2,
		Blue = 3,
		Purple = 4,
        Orange = 5,
        Red = 6,
        Golden = 7,
	}

	/// <summary>
	/// OK is 0 and each failure reason is nonzero, as in QuestSubmitResult, but the failure numbers
	/// differ: FailedInventoryNotEnough is 4 here and 2 there, so casting one result type into the
	/// other mislabels failures.
	/// </summary>
	public enum QuestAcceptResult : byte {
		OK = 0,
		FailedLowLevel = 1,
		FailedRewarded = 2,
		FailedHaven = 3,
		FailedInventoryNotEnough = 4,
	}

	public enum QuestCanGiveupTypes : byte {
		No = 0,
		Yes = 1,
	}

	/// <summary>
	/// Each named flag is a single bit and 0x0001 has no name, so combinations are sums of distinct
	/// bits: AutoAccept | AutoSubmit gives 0x000C, and (flags &amp; AutoAccept) != 0 tests for one.
	/// </summary>
	[FlagsAttribute]
	public enum QuestFlags {
		None = 0,
		Sharable = 0x0002,
		AutoAccept = 0x0004,
		AutoSubmit = 0x0008,
	}

	public enum QuestGenres : byte {
		None = 0,
		Trunk = 1,
		Branch = 2,
		Reward = 3,
		Daily = 4,
		Vip = 5,
		Activity = 6,
		Union = 7,
		Target = 8,
		Loop = 9,
		Faction = 10,
		Accident = 11,
	}

	public enum QuestPageType : byte {
		None = 0,
		Accept = 1,
		UnComplete = 2,
		Submit = 3,
	}

	public enum QuestRequestType : byte {
		None = 0,
		Accept = 1,
		Submit = 2,
		GiveUp = 3,
		Share = 4,
		Explore = 5,
		CancelExplore = 6,
	}

	public enum QuestStatus : byte {
		None = 0,
		Complete = 1,
		Doing = 2,
		Failed = 3,
		Rewarded = 4,
		Pending = 5,
	}

	public enum QuestSubmitResult : byte {
		OK = 0,
		FailedUnComplete = 1,
		FailedInventoryNotEnough = 2,
		FailedNoQuestExist = 3,
	}

	public enum RaceTypes : byte {
		None = 0,
		Human = 1,
		Devil = 2,
		Elfin = 3,
	}

	public enum ReactStates {
		Passive = 0,
		Defensive = 1,
		Aggresive = 2,
	}

	public enum RechargeResult : byte {
		Success = 0,
		Unknown = 1,
		OrderExists = 2,
		PlayerNotFound = 3,
		DBError = 4,
		WrongAmount = 5,
	}

	public enum RegionTypes : byte {
		None = 0,
		Dungeon = 1,
		Maze = 2,
		Recurrent = 3,
	}

	public enum RelationshipResponseTypes : byte {
		Accept = 0,
		Refuse = 1,
        Block = 2,
	}

	/// <summary>
	/// FriendPending at 10 is kept apart from Friend, Stranger and Blocked at 1 to 3; 0 has no
	/// name, so default(RelationshipTypes) matches no relation.
	/// </summary>
	public enum RelationshipTypes : byte {
        Friend = 1,
		Stranger = 2,
        Blocked = 3,

		FriendPending = 10,
	}

	public enum ResourceMineTypes : byte {
		None = 0,
		Personal = 1,
        Faction = 2,
        Union = 3,
	}

	public enum ResourceProductTypes : byte {
		None = 0,
		PoorMine = 1,
		RichMine = 2,
	}

	public enum ResourceTypes : byte {
		None = 0,
		Solid = 1,
		Liquid = 2,
		Gas = 3,
	}

	public enum SceneActionTypes {
		None = 0,
		CreateCustomTimeTicker = 1,
		EndDungeon = 2,
		RemoveCommonDoodad = 3,
		SpawnCommonDoodad = 4,
		RemoveBattleNpc = 5,
		SpawnBatttleNpc = 6,
		CloseDoor = 7,
		OpenDoor = 8,
		PlayScenario = 9,
		TriggerDisable = 10,
		TriggerEnable = 11,
		AddQuest = 12,
		SendCustomMessage = 13,
		RemoveLocalMob = 14,
		SpawnLocalMob = 15,
		RemoveNpc = 16,
		SpawnNpc = 17,
		AddWarrior = 18,
		RemoveWarrior = 19,
		AddSpell = 20,
		RemoveSpell = 21,
		PlayerMoveTo = 22,
		PlayerTpNextScene = 23,
		SpawnLocalMobSpawner = 24,
		PlayerTP = 25,
		PlayerTPCave = 26,
		DestoryLocalMobSpawner = 27,
		DeleteAllTreasureBox = 28,
		EnterFightGroup = 29,
		ClearLocalMobDestroiedCount = 30,
	}

	public enum SceneConditionTypes {
		None = 0,
		BattleNpcDead = 1,
		DoorClosed = 3,
		DoorOpened = 4,
		LocalMobDestroied = 5,
		LocalMobSpawnerDestroied = 6,
		PlayerGender = 7,
		HasQuest = 8,
		LocalMobDestroiedCount = 9,
		HasPassDungeon = 10,
		OpenTreasureBoxCount = 11,
		HasBattleNpc = 12,
	}

	public enum SceneEventTypes {
		None = 0,
		SceneOpen = 1,
		SceneClose = 2,
		PlayerEnter = 3,
		PlayerExit = 4,
		SceneRunTime = 5,
		BattleNpcBeKilled = 6,
		PlayerDead = 7,
		CustomTimeTicker = 8,
		TriggerEnter = 9,
		TriggerExit = 10,
		PlayerScenarioEnd = 12,
		CustomClickCommonDoodad = 13,
		LocalMobDestroy = 14,
		LocalMobSpawnerDestroy = 15,
		CustomClickNpc = 16,
		PlayerQuestCompleted = 18,
		LocalMobBoxDestroy = 19,
		OpenTreasureBox = 20,
		FightGroupEnd = 21,
		TowerDefenseSpawn = 22,
	}

	public enum SceneTypes : byte {
		None = 0,
		City = 1,
		Dungeon = 2,
		Battlefield = 3,
		Cave = 4,
		TutorialScene = 7,
		FactionScene = 8,
        WildField = 9,
		WorldBossScene = 10,
		VitalityScene = 11,
		Login = 20,
		Character = 21,
	}

	/// <summary>
	/// Several names share a number: Disabled and System are 0; Movement_US, Mail_RU, Movement_RS
	/// and Combat_RO are all 1; WalkThroughObjective_US, Instantiate_RO and SetAttributes_RO are
	/// all 2. Converting a value back to a name picks one of the equal names, not necessarily the
	/// one written.
	/// </summary>
	public enum SequenceChannels {
		Disabled = 0,
		System = 0,

		Movement_US = 1,
		WalkThroughObjective_US = 2,
		Mail_RU = 1,
		Movement_RS = 1,
		Combat_RO = 1,
		Instantiate_RO = 2,
		SetAttributes_RO = 2,
		ClientRequest_RO = 3,
		SnsSync_RO = 5,
		TeamDungeonHallOP_RO = 6,
		Tournament_RO = 7,
	}

	public enum ServerTaskTypes : byte {
		None = 0,
		ClearCoolDown = 1,
		ClearLoopQuest = 2,
		AddVitality = 3,
		ClearMarketSellCount = 4,
		GenerateFactionSupervisor = 6,
		CalculateFactionContribution = 7,
		UnionMaintenancenCost = 8,
		RemoveExpiredMail = 9,
		ResetLivenessTasks = 10,
		UnionRank = 12,
		MazeOrder = 13,
		ClearMazePoint = 14,
		ClearRelationshipCount = 15,
        CalendarCheckInPrompt = 16,
		ArenaOrder = 17,
		ClearLiveness = 19,
	}

	/// <summary>
	/// Values go past 255, so this stays on int; they fall into a low band from 10 to 21 and a high
	/// band from 1001 to 1027, with gaps in both.
	/// </summary>
	public enum ShopTypes {
		None = 0,
		SecretGem = 10,
		SecretStrengthenStone = 11,
		SecretEquip = 12,
		Treasure = 20,
		WarriorSpellBook = 21,

		SeedShop = 1001,
		InlayShop = 1002,
		GemShop = 1003,
		NoUse = 1004,
		LoopQuestShop = 1010,
        SoulSigil = 1011,
        PetSoulShop = 1012,
        PetSoulCollectShop = 1013,

		UnionShop = 1020,

        BubbleShop = 1024,

        FactionShop = 1026,

        UnShown = 1027,
	}

	public enum SinglePackageTypes : byte {
		CreateMoney = 1,
		CreateItem = 2,
		CreateStagePower = 3,
		CreatePet = 4,
		CreateAptitude = 5,
	}

	public enum SpecialEffectDefine {
		Silent = 21,
	}

	public enum SpellCastMode {
		Normal = 0,
		Passive = 1,
		Permanent = 2,
		Dummy = 3,
		Formation = 4,
	}

	/// <summary>
	/// Int-backed with values up to 2000, in bands split by the marker values: 0 to 30 lie below
	/// PASSIVE_USAGE, 501 to 503 lie between it and BUFF_USAGE, and 1000 to 2000 lie above
	/// BUFF_USAGE, so effect &gt; BUFF_USAGE picks out the top band.
	/// </summary>
	public enum SpellEffects {
		NoEffect = 0,
		ImmediateDamage = 1,
		MagicDamage = 2,
		UltimateDamage = 3,
		PhysicalDamage = 4,
		TriggerSpellEffect = 5,
		CustomDamage = 6,
		CastSpell = 7,
		LastDamage = 8,
		Interrupt = 9,
		Heal = 10,
		CustomHeal = 11,
		ChangeMorale = 12,
		ChangeAttackCountDown = 13,
		CastSpellNoCrit = 14,
		ApplyTurnBasedBuff = 20,
		ApplyEventBasedBuff = 22,
		ScriptedImmediateEffect = 30,
		PASSIVE_USAGE = 499,
		AddSpellCD = 501,
		RelpaceSpellCD = 502,
		ReplaceSpellEffect = 503,
		BUFF_USAGE = 999,
		Silent = 1000,
		ApplyStatMod = 1001,
		ForceHit = 1002,
		ForceCrit = 1003,
		MoraleShield = 1004,
		Blind = 1005,
		Stun = 1006,
		ForbidPhyscialSpell = 1007,
		ForbidMagicSpell = 1008,
		ForbidUltimateSpell = 1009,
		DefendFor = 1010,
		Taunt = 1011,
		ForbidHostileSpell = 1012,
		LesserInvisiblity = 1013,
		Aura = 1014,
		PediodicTriggerSpellEffect = 1015,
		ConvertDamageToPower = 1016,
		ApplyEffectToAttacker = 1017,
		AdditionalUltimateDamage = 1018,
		DeathStruggle = 1019,
		AdditionalEffectToTarget = 1020,
		ImmuneToDamage = 1021,
		ImmuneToCrit = 1022,
		ModFormationSlotEffectLevel = 1023,
		ScriptedBuffEffect = 2000,
	}

	/// <summary>
	/// One bit per flag from 0x02 to 0x20, with 0x01 unnamed; for example, PetUsage |
	/// PetPassiveUsage is 0x28.
	/// </summary>
	[FlagsAttribute]
	public enum SpellFlag0 {
		None = 0,
		DisplayName = 0x00000002,
		DistantAttenuation = 0x00000004,
		PetUsage = 0x00000008,
		UnionUsage = 0x00000010,
		PetPassiveUsage = 0x00000020,
	}

	public enum SpellFlag1 : byte {
		Basic = 0,
		Physical = 1,
		Magic = 2,
		Ultimate = 3,
	}

	/// <summary>
	/// Written in hex but not marked [Flags]: the values count from 0 to 5, and MoraleUltimate
	/// (0x03) has the bits of MoraleUp and MoraleDown, so values are told apart by equality, not
	/// bit tests.
	/// </summary>
	public enum SpellFlag2 : byte {
		None = 0x00,
		MoraleUp = 0x01,
		MoraleDown = 0x02,
		MoraleUltimate = 0x03,
		Passive = 0x04,
        FormationPassive = 0x05,
	}

	public enum SpellHitResult : byte {
		Hit = 0,
		Miss = 1,
		Crit = 2,
		Parry = 3,
		Pierce = 4,
	}

	/// <summary>
	/// Each mask value is one bit, so several parts combine: Cooldown | SpellEffectA is 0x03, and
	/// 0x1E covers all four effects but not the cooldown.
	/// </summary>
	[FlagsAttribute]
	public enum SpellModMask {
		None = 0x00,
		Cooldown = 0x01,
		SpellEffectA = 0x02,
		SpellEffectB = 0x04,
		SpellEffectU = 0x08,
		SpellEffectV = 0x10,
	}

	public enum SpellModTypes {
		Replace = 0,
		Add = 1,
	}

	public enum SpellSlotTypes : byte {
		Normal = 0,
		Bonus = 1,
		Ultimate = 2,
	}

	/// <summary>
	/// Mixes marker bits with ready-made targets: every hostile target, from NearHostile 3 through
	/// RandomHostileLocked 49, has HOSTILE_FLAG (0x01) set, so (t &amp; HOSTILE_FLAG) != 0
	/// separates MinHpHostile 9 from MinHpFriendly 8 and RandomHostile 17 from RandomFriendly 16.
	/// </summary>
	[FlagsAttribute]
	public enum SpellTargetTypes {
		None = 0,
		HOSTILE_FLAG = 0x01,
		LOCK_FLAG = 0x20,
		NearHostile = 3,
		FarHostile = 5,
		MinHpFriendly = 8,
		MinHpHostile = 9,
		RandomFriendly = 16,
		RandomHostile = 17,
		/// <summary>
		/// 49 is RandomHostile 17 plus LOCK_FLAG 0x20 (32), so it carries both the hostile and the
		/// lock bits.
		/// </summary>
		RandomHostileLocked = 49,
		Self = 256,
	}

	public enum SpendResults {
		Fail = 1,
		UseItems = 2,
		TotalTreasure = 3,
		Treasure = 4,
		BindTreasure = 5,
	}

	/// <summary>
	/// Grouped by number: general spends from 1 to 26, ClearCD spends from 31 to 42, BuyCDCount
	/// spends from 61 to 64 and the remaining kinds from 100 to 112, so a range test tells the
	/// groups apart.
	/// </summary>
	public enum SpendTypes {
		None = 0,
		BuyBuildQueue = 1,
		BuyVitality = 2,
		LengthenMazePlayTime = 3,
		LengthenResourceMineProtectTime = 4,
		SpeedVitalityRecover = 5,
		CompleteDungeonRaid = 6,
		CompleteLoopQuest = 7,
		ExpendInventory = 8,
		FarmHerbalGardenLand = 9,
		ActiveFurnace = 10,
		FurnaceCook = 11,
		ActiveFactory = 12,
		FactoryComplete = 13,
		ToNextLayerMaze = 14,
		ReviveAtTowerDefense = 15,
		UpgradePetCage = 16,
		TournamentProtect = 17,
		EquipPunch = 18,
		CompleteRewardQuest = 19,
		CreateUnion = 20,
		AlchemySpiritStone = 21,
		AlchemyFightingSoul = 22,
		Speaker = 23,
		WarriorTrainFast = 24,
		EquipRePunch = 25,
		ActiveAllGoddess = 26,

		ClearCDWorldBossResurrect = 31,
		ClearCDWarriorTrain = 32,
		ClearCDCavedoodadUpgrade = 33,
		ClearCDTechniqueUpgrade = 34,
		ClearCDResourceMineCollect = 35,
		ClearCDTournamentChallenge = 36,
		ClearCDArena = 37,
		ClearCDZigguratResource = 38,
		ClearCDResourceMineGrab = 39,
		ClearCDFactionQuest = 40,
		ClearCDRewardQuest = 41,
		ClearCDTournamentChallengeRefresh = 42,

		BuyCDCountCollectPetSoul = 61,
		BuyCDCountResourceMineGrab = 62,
		BuyCDCountTournamentNormalChallenge = 63,
		BuyCDCountTournamentSuperChallenge = 64,

		BuyInMarket = 100,
		BuyWarrior = 101,
		UnlockWarriorSeat = 102,
		WarriorTrain = 103,
		AptitudeTrain = 104,
		BuySeed = 105,
		ActiveGoddess = 106,
		UpgradeGoddess = 107,
		AgainBuyGoddess = 108,

		BuyYell = 110,
		BuyStrengthenStone = 111,
		BuyWarriorSpellBook = 112,

	}

	public enum StrengthenTypes : byte {
		None = 0,
		Normal = 1,
		Perfect = 2,
	}

	public enum TechniqueTypes : byte {
		None = 0,
		Palace = 1,
		Pet = 2,
		Academy = 3,
		Totem = 4,
		Ziggurat = 5,
		Furnace = 6,
		Faction = 7,
		FactionSupervisor = 8,
		Union = 9,
		Calendar = 10,
		Farm = 11,
	}

	/// <summary>
	/// Each award is numerically one below its matching TournamentPhases value: phase Preliminary 1
	/// pairs with award 0, FinalsFirstRound 2 with FirstRound 1, up to sixth round 7 with
	/// SixthRound 6.
	/// </summary>
	public enum TournamentAwardTypes {
		Preliminary = 0,
		FirstRound = 1,
		SecondRound = 2,
		ThirdRound = 3,
		ForthRound = 4,
		FifthRound = 5,
		SixthRound = 6,
	}

	public enum TournamentChallengeTypes : byte {
		Normal = 0,
		Super = 1,
	}

	/// <summary>
	/// One bit per finals round in a byte, so a record of wins is a sum of bits: winning the first
	/// three rounds gives 0x07, and bits 0x40 and 0x80 are unnamed.
	/// </summary>
	[FlagsAttribute]
	public enum TournamentFinalsFootprint : byte {
		FirstRoundWinner = 0x01,
		SecondRoundWinner = 0x02,
		ThirdRoundWinner = 0x04,
		ForthRoundWinner = 0x08,
		FifthRoundWinner = 0x10,
		SixthRoundWinner = 0x20,
	}

	public enum TournamentGroup {
		Undefined = 0,
		A = 1,
		B = 2,
		C = 3,
		D = 4,
		E = 5,
		F = 6,
		G = 7,
		H = 8,
	}

	public enum TournamentLogMessageSubTypes {
		Challenger = 0,
		Defender = 1,
	}

	public enum TournamentPhases {
		Closed = 0,
		Preliminary = 1,
		FinalsFirstRound = 2,
		FinalsSecondRound = 3,
		FinalsThirdRound = 4,
		FinalsForthRound = 5,
		FinalsFifthRound = 6,
		FinaslSixthRound = 7,
		/// <summary>
		/// The eight phases before it are numbered 0 to 7, so MAX equals the phase count and can
		/// size an array with one slot per phase.
		/// </summary>
		MAX = 8,
	}

	public enum TreasureBoxTypes : byte {
		None = 0,
		Arena = 1,
		LoopQuest = 2,
		FactionSalary = 3,
		MazeOrder = 4,
		LoginGift = 5,
		OnLineGift = 6,
		Tournament = 7,
		WorldBoss = 8,
		FirstRecharge = 9,
	}

	public enum TriggerStateTypes : byte {
		Disabled = 0,
		Enabled = 1,
	}

	public enum TriggerType : byte {
		Exit = 0,
		Enter = 1,
	}

	public enum UnionBuildingTypes : byte {
		None = 0,
		JuYiHall = 1,
		SpellRoom = 2,
		Store = 3,
        MammonGarret = 4,
	}

	public enum UnionTitleTypes : byte {
		None = 0,
		Chairman = 1,
		ViceChairman = 2,
		AssistantChairman = 3,
		Member = 4,
	}

	public enum UnitAction : byte {
		Idle = 0,
		CombatStandby = 1,
		CombatMoving = 2,
		Freezed = 3,
	}

	public enum WaypointMoveTypes {
		PingPong = 0,
		Loop = 1,
		Clamp = 2,
	}

	public enum WeaponShowTypes : byte {
		Back = 0,
		Hold = 1,
	}
}
