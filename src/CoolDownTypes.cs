/*
 * Byte-sized cooldown kinds with explicit, sparse numbers; 2, 3, 17 and 21 have no name. MaxNum
 * follows the last named kind and so sits one past the highest value.
 */
namespace Shared

{

	public enum CoolDownTypes : byte

	{

		Unknown = 0,

		CaveDoodadUpgrade = 1,

		TechniqueUpgrade = 4,

		Arena = 5,

		ArenaAward = 6,

		PetCageUpgrade = 7,

		RewardQuestRefresh = 8,

		RewardQuestCount = 9,

		GardenTotemRecharge = 10,

		FurnaceJob = 11,

		MazeBuyCount = 12,

		TrainWarrior = 13,

		FactionQuestRefresh = 14,

		FactionQuestCount = 15,

		FactionRegister = 16,



		ZigguratResource = 18,

		PetSoulCollect = 19,

		ResourceMineGrab = 20,

		UnionTurnplate = 22,

		TeamDungeon = 23,



		MazeOrderAward = 24,

		OnlineGiftPackage = 25,

		TournamentChallengeTime = 26,

		TournamentNormalChallengeCount = 27,

		TournamentSuperChallengeCount = 28,

		WorldBossResurrection = 29,

		SecretShop = 30,

		VitalityBuyCount = 31,

		AlchemySpiritStone = 32,

		AlchemyFightingSoul = 33,

		TournamentChallengeRefreshTime = 34,



		/// <summary>
		/// Implicitly 35, one past TournamentChallengeRefreshTime; its value moves if a member is
		/// added above it.
		/// </summary>
		MaxNum,

	}

}
