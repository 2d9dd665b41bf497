/*
 * Tournament player record, plus a challenge target that wraps one record and is enabled by
 * default.
 */
using System;

namespace Shared
{
    public class TournamentPlayerData
    {
        public UInt64 guid;
        public string name;
        public Int32 credits;
        public Int32 combatPower;
        public Int32 entry;
        public DateTime lastGift;
        public DateTime protectTime;

        public void AddCredits(int amount)
        {
            credits += amount;
            // Credits are clamped at zero: 10 credits plus -25 leaves 0, not -15.
            credits = Math.Max(0, credits);
        }
    }

    public class TournamentChallengeTarget
    {
        public bool enable = true;
        public TournamentPlayerData playerData = new TournamentPlayerData();
    }
}
