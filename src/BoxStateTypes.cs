/*
 * Byte-sized box state where zero is Opened, so a default value reads as opened.
 */
namespace Shared

{

	public enum BoxStateTypes : byte

	{

		Opened,

		Closed,

	}

}
