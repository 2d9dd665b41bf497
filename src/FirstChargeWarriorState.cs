/*
 * Byte-sized award progress: none at zero, Reachable at one and Awarded at two.
 */
namespace Shared

{

	public enum FirstChargeWarriorState : byte

	{

		none,



		Reachable,

		Awarded,

	}

}
