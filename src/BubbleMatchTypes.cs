/*
 * Byte-sized match levels numbered zero to two, with None first.
 */
namespace Shared

{

	public enum BubbleMatchTypes : byte

	{

		None,

		First,

		Advanced,

	}

}
