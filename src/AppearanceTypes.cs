/*
 * Byte-sized appearance slots, from None at zero through Title at seven.
 */
namespace Shared

{

	public enum AppearanceTypes : byte

	{

		None = 0,

		Hair,

		Face,

		Upperbody,

		Lowerbody,

		Wing,

		Weapon,

		Title,

	}

}
