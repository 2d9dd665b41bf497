/*
 * Byte-sized battle outcomes numbered zero to three, running from None through Draw and Lose to
 * Win.
 */
namespace Shared

{

	public enum BattleResults : byte

	{

		None,

		Draw,

		Lose,

		Win,

	}

}
