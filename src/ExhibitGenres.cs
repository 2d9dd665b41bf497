/*
 * Byte-sized exhibit kinds: None at zero and GameObjectInfo at one.
 */
namespace Shared

{

	public enum ExhibitGenres : byte

	{

		None = 0,

		GameObjectInfo,

	}

}
