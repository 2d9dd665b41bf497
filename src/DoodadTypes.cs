/*
 * Byte-sized doodad kinds with explicit, sparse values: cave buildings from 3 to 18, garden ones
 * at 31 and 33, and 115 to 129 for the rest, with 124 unnamed.
 */
namespace Shared
{
	public enum DoodadTypes : byte
	{
		Unknown = 0,

		CavePalace = 3,
		CaveZiggurat = 6,
		CaveForginPavilion = 7,
		CaveAcademy = 10,
		CaveFurnace = 12,
		CaveWarehouse = 18,

		GardenTotem = 31,
		GardenFarm = 33,

		Door = 115,
		Trigger = 116,
		EffectDoor = 117,
		EffectDoorAR = 118,
		TeleportDoor = 119,
		TreasureBox = 120,
		DownStairs = 121,
		PickItem = 122,
		Switch = 123,

		DungeonLeaveDoor = 125,
		DefenseTower = 126,
		TrueDoodad = 127,
		FactionTeleportDoor = 128,

		FactionWildGourd = 129,
	}
}
