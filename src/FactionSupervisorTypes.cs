/*
 * Byte-sized supervisor seats numbered one to six, with Max at seven as one past the last seat.
 */
namespace Shared
{
	public enum FactionSupervisorTypes : byte
	{
		None = 0,
		Head,
		Left,
		Right,
		BLeft,
		BCenter,
		BRight,
		Max,
	}
}
