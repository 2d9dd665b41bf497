/*
 * Byte-sized faction choice: None is zero, ZiWei is one and PoJun is two.
 */
namespace Shared

{

	public enum FactionTypes : byte

	{

		None = 0,

		ZiWei,

		PoJun,

	}

}
