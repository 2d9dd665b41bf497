/*
 * Byte-sized damage classes: None is zero, then Physical, Magic and Ultimate at one to three.
 */
namespace Shared
{
	public enum DamageClass : byte
	{
		None = 0x00,
		Physical ,
		Magic ,
		Ultimate ,
	}
}
