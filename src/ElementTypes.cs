/*
 * Byte-sized five elements numbered one to five; zero has no name.
 */
namespace Shared

{

	public enum ElementTypes : byte

	{

		Metals = 1,

		Wood,

		Water,

		Fire,

		Soil,

	}

}
