/*
 * Byte-sized part numbers in which each name from Part1 to Part5 equals its value.
 */
namespace Shared

{

	public enum ExclusiveTypes : byte

	{

        Part1 = 1,

        Part2 = 2,

        Part3 = 3,

        Part4 = 4,

        Part5 = 5,

	}

}
