/*
 * Int-backed buff trigger events numbered zero to twelve in declaration order, with Turned first
 * and SupportTeammate last.
 */
namespace Shared

{

	public enum BuffEventTypes : int

	{

		Turned,

		BasicSpellCasted,

		HostileSpellHitTarget,

		CriticalHit,



		HositleUnitDie,

		FriendlyUnitDie,



		MortalStrike,



		Die,

		Parry,

		Dodge,



		GetCritHitFromHostileSpell,

		PierceHit,



		SupportTeammate,

	}

}
