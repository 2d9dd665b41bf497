/*
 * Int-backed crop state: growth stages 1 to 3 in the low bits, and two abnormal conditions at 0x10
 * and 0x20.
 */
namespace Shared
{
	public enum CropStatus : int
	{
		None = 0x0000,
		Growing = 0x0001,
		Grown = 0x0002,
		Dead = 0x0003,

		UnnormalInsect = 0x0010,
		UnnormalWeed = 0x0020,
	}
}
