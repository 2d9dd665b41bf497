/*
 * Byte-sized door state; Opened is zero, so a default value reads as opened.
 */
namespace Shared

{

	public enum DoorStateTypes : byte

	{

		Opened,

		Closed,

	}

}
