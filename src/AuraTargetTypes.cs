/*
 * Flag bits for aura targets that combine by OR, so Hostile | ShenWu gives 0x0041.
 */
namespace Shared

{

	using System;



	[Flags]

	public enum AuraTargetTypes : int

	{

		None		 = 0,



		Hostile		 = 0x0001,

		Friendly	 = 0x0002,



		ShenWu		 = 0x0040,

		XianZun		 = 0x0080,

		YiTian		 = 0x0100,

		LingFa		 = 0x0200,

		MingXin		 = 0x0400,

	}

}
