/*
 * Int-backed difficulty in which Any is minus one and Normal through NightMare run from zero to
 * three.
 */
namespace Shared

{



	public enum DungeonDifficultyTypes : int

	{

		Any = -1,

		Normal,

		Elite,

		Hero,

		NightMare,

	}



}
