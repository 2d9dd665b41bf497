/*
 * Byte-sized cheat options: None at zero and three PetSoul values at one to three.
 */
namespace Shared

{

	public enum CasualGameCheatTypes : byte

	{

		None = 0,



		PetSoulMoreChance = 1,

		PetSoulRandomShow = 2,

		PetSoulMatchShow = 3,

	}

}
