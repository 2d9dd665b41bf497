/*
 * Byte-sized binding state: zero is UnBind and one is Bind.
 */
namespace Shared

{

	public enum BindStatuses : byte

	{

		UnBind,

		Bind,

	}

}
