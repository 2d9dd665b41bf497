/*
 * Byte-sized crop kinds with explicit values one to six; zero has no name.
 */
namespace Shared
{
	public enum CropGenres : byte
	{
		SpiritStone = 1,
		FightingSoul = 2,
		Wakan = 3,
		Practice = 4,
		Treasure = 5,
		Train = 6,
	}
}
