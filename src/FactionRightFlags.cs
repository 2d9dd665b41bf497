/*
 * Combinable right bits starting at 1 << 1, so no member has the value 1; for example, Award |
 * Announcement is 68.
 */
namespace Shared

{

	using System;



	[Flags]

	public enum FactionRightFlags : int

	{

		None = 0,



		UpgradeTech = 1 << 1,

		Award = 1 << 2,

		Insprie = 1 << 3,

		ForbidWild = 1 << 4,

		ForbidSpeech = 1 << 5,

		Announcement = 1 << 6,

	}

}
