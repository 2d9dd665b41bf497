/*
 * Int-backed condition kinds with explicit values: UnitLevel is one and HaveWing is two.
 */
namespace Shared

{

	public enum ConditionTypes : int

	{

		UnitLevel = 1,

		HaveWing = 2,

	}

}
