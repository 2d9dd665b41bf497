/*
 * Int-backed list of action kinds, starting at None with value zero.
 */
namespace Shared

{

	public enum AIActionTypes : int

	{

		None,

		Say ,

		ActionChain ,

		Cast ,

		Die ,

		CallForHelp ,

		Despawn ,

		SummonCreature ,

		SummonDoodad ,

		EnterBattlefield ,

	}

}
