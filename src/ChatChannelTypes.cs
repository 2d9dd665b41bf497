/*
 * Byte-sized chat channels numbered zero to eight, with Scene first and System last.
 */
namespace Shared

{

	public enum ChatChannelTypes : byte

	{

		Scene,

		Trade,

		World,

		PM,

		Team,

		Union,

		GM,

		Speaker,

		System,

	}

}
