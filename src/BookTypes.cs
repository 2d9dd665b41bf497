/*
 * Byte-sized book kinds: None is zero, Spell is one and PetSpell is two.
 */
namespace Shared

{

	public enum BookTypes : byte

	{

		None = 0,

		Spell,

		PetSpell,

	}

}
