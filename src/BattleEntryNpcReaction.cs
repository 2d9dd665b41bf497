/*
 * Byte-sized NPC reaction, with Defensive at zero and Aggresive at one.
 */
namespace Shared

{

	public enum BattleEntryNpcReaction : byte

	{

		Defensive,

		Aggresive,

	}

}
