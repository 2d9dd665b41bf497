namespace Shared

{

	/// <summary>
	/// Byte-sized arithmetic modes: Add is one, Mul is two and Invalid is three; zero is unnamed.
	/// </summary>
	public enum CalculateTypes : byte

	{

		Add = 1,

		Mul,

		Invalid,

	}

}
