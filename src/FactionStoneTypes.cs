/*
 * Byte-sized stone kinds: None at zero and four stones at one to four.
 */
namespace Shared

{

	public enum FactionStoneTypes : byte

	{

		None = 0,

		InspireStone = 1,

		ForbidSpeechStone = 2,

		ForbidWildStone = 3,

		AwardStone = 4,

	}

}
