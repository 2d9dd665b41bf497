/*
 * Byte-sized equipment slots numbered zero to four, with Hat first and Weapon last.
 */
namespace Shared

{

	public enum EquipGenres : byte

	{

		Hat,

		Cloth,

		Pants,

		Shoes,

		Weapon,

	}

}
