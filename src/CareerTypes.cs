/*
 * Byte-sized careers: None at zero, then five careers numbered one to five.
 */
namespace Shared

{

	public enum CareerTypes : byte

	{

		None = 0,

		ShenWu,

		XianZun,

		YiTian,

		LingFa,

		MingXin,

	}

}
