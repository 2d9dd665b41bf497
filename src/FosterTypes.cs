/*
 * Byte-sized foster modes numbered one to four, Normal through Extreme; zero is unnamed.
 */
namespace Shared

{

	public enum FosterTypes : byte

	{

		Normal = 1,

		Strengthen = 2,

		Super = 3,

		Extreme = 4,

	}

}
