/*
 * Byte-sized arena tiers: None is zero, then Invincible at one down to Bronze at six.
 */
namespace Shared

{



    public enum ArenaOrderTypes : byte

    {

        None = 0,

        Invincible,

        Extreme,

        Platinum,

        Gold,

        Silver,

        Bronze,

    }



}
