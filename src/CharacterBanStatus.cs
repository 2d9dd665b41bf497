/*
 * Byte-sized character status: Normal is zero, Kick is one and Ban is two.
 */
namespace Shared

{

	public enum CharacterBanStatus : byte

	{

		Normal,

		Kick,

		Ban,

	}

}
