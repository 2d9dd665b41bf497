/*
 * Byte-sized bonus sources numbered one to five; no value is named for zero.
 */
namespace Shared

{

	public enum BonusTypes : byte

	{

		EquipEnchant = 1,

		EquipStrengthen,

		EquipInlay,

		EquipQuality,

		ExclusiveLevel,

	}

}
