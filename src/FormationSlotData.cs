/*
 * Mutable value-type record for one formation slot: its index, effect, holder id, level and the
 * effect's stat details and base and delta values.
 */
using System;

namespace Shared

{

	public struct FormationSlotData

	{

		public int slot ;

		public int effect ;

		public UInt64 holder ;

		public int level ;



		public string effectName ;

		public byte effectType;

		public byte statType;

		public byte calculateType;

		public float baseValue;

		public float deltaValue;

	}

}
