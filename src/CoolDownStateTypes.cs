/*
 * Byte-sized cooldown states numbered zero to four, with Closed as the default zero.
 */
namespace Shared

{

	public enum CoolDownStateTypes : byte

	{

		Closed,

		UsedOut,

		RequirePaid,

		Idle,

		CoolDown,

	}

}
