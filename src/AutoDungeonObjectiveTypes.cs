/*
 * Int-backed objective kinds numbered zero to three, with KillLocalMob first and MoveToPosition
 * last.
 */
namespace Shared

{



	public enum AutoDungeonObjectiveTypes : int

	{

		KillLocalMob,

		KillCreature,



		OpenDoor,

		MoveToPosition,

	}

}
