/*
 * Byte-sized ball kinds: colors one to five, Item at nine and 11 to 13 for the rest, leaving 6 to
 * 8 and 10 unnamed.
 */
namespace Shared

{

	public enum BubbleBallTypes : byte

	{

		None = 0,

		Green,

		Blue,

		Purple,

		Orange,

		Red,



		Item = 9,

		FireAround = 11,

		FireRow,

		Universal,

	}



}
