/*
 * Byte-sized creature ranks numbered zero to three, with Normal first and WorldBoss last.
 */
namespace Shared

{

	public enum CreatureRankTypes : byte

	{

		Normal,

		Elite,

		Boss,

		WorldBoss,

	}

}
