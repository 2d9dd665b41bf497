/*
 * Byte-sized team side: Neutral at zero, then Alpha at one and Bravo at two.
 */
namespace Shared

{

	public enum CombatTeams : byte

	{

		Neutral = 0,

		Alpha,

		Bravo,

	}

}
