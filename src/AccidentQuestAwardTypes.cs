/*
 * Byte-sized award kinds for a quest, with None at zero and the rest numbered upward.
 */
namespace Shared

{

	public enum AccidentQuestAwardTypes : byte

	{

		None,

		FightingSoul,

		SpiritStone,

		BindTreasure,

		LingChiPoint,

		Practice,

	}

}
