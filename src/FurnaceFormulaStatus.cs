/*
 * Int-backed formula slots on distinct bits 1, 2, 4 and 8, so values can be ORed; for example,
 * Primary | Aux2 is 5.
 */
namespace Shared

{

	public enum FurnaceFormulaStatus : int

	{

		None = 0,

		Primary = 1,

		Aux1 = 2,

		Aux2 = 4,

		Aux3 = 8,

	}

}
