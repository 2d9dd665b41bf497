/*
 * Byte-sized permission levels from Player at zero up to Admin at three.
 */
namespace Shared

{

	public enum GMLevels : byte

	{

		Player = 0,

		Assistant = 1,

		Designer = 2,

		Admin = 3,

	}

}
