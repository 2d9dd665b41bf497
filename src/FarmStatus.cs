/*
 * Int-backed farm operations numbered zero to seven, and byte-sized plot states Wild, Unfarmed and
 * Farmed at zero to two.
 */
namespace Shared
{
    public enum FarmOpTypes : int
    {
        Active,
        Seed,
        Debug,
        Weed,
        Reap,
        Speedup,
        Erase,
        Revive,
    }

    public enum FarmStatus : byte
    {
        Wild = 0,
        Unfarmed,
        Farmed,
    }
}
