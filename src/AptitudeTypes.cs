/*
 * Three byte-sized aptitude kinds numbered one to three; zero has no named value.
 */
namespace Shared

{



	public enum AptitudeTypes : byte

	{

		Soul = 1,

		Psychic,

		Spirit

	}

}
