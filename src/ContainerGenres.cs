/*
 * Byte-sized container kinds with explicit numbers from 1 to 45; None is zero, and 5 and 14 carry
 * no name. Because each value is written out, inserting a member shifts no other value. A new kind
 * needs an unused number, since reusing one would make two names equal on the wire.
 */
namespace Shared

{

	public enum ContainerGenres : byte

	{

		None = 0,

		Inventory = 1,

		EquipBag = 2,

		SpellBook = 3,

		PetCage = 4,

		InlayBag = 6,

		BuffPool = 7,

		WarriorRoom = 8,

		GemBox = 9,

		GemSlotBox = 10,

		TechniqueTree = 11,

		Formations = 12,

		StageGemBox = 13,

		LootInventory = 15,

		WarriorSeats = 16,

		SpellBookCase = 17,

		StagePowerBag = 18,

		StagePowerStore = 19,

		ItemPolished = 20,

		FurnaceRoom = 21,

		TrainSchemeFolder = 22,

		GodhoodBox = 23,

		SuitBox = 24,

		ItemPolishedCache = 25,

		WarriorAsylum = 26,

		BonusBox = 27,

		PracticeDurationModBox = 28,

		EnchantRandomBox = 29,

		EnchantFixedBox = 30,

		MailBox = 31,

		MailAttach = 32,

		WingBag = 33,

		Warehouse = 34,

		Titles = 35,

		MarketManifest = 36,

		MarketStorage = 37,

		UnionMember = 38,

		ExclusiveBag = 39,

		CommonDurationModBox = 40,

		FactoryRoom = 41,

		LivenessTaskBox = 42,

		VipDatas = 43,

		GoddessRoom = 44,

		LivenessAwardBox = 45,

	}

}
