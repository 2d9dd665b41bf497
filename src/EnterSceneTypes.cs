/*
 * Byte-sized scene-entry modes: None is zero, then Normal, Dungeon, Battle and OffLine at one to
 * four.
 */
namespace Shared
{
	public enum EnterSceneTypes : byte
	{
		None = 0,
		Normal,
		Dungeon,
		Battle,
		OffLine,
	}
}
