/*
 * Byte-sized dungeon run states numbered zero to four, and dungeon kinds numbered 0 to 2, 4, 6 and
 * 7.
 */
namespace Shared

{

	public enum DungeonStates : byte

	{

		Open,

		Running,

		Failed,

		Success,

		Closed,

	}





	public enum DungeonTypes : byte

	{

		None,

		Main,

		TowerDefense,

		Maze = 4,

		Team = 6,

		SamsaraTower,

	}

}
