/*
 * Declares five byte-backed enumerations for activity timing, activity kinds, goddesses and
 * liveness sources, so every value fits in one byte. The types hold only named constants, with no
 * methods or shared state.
 */
namespace Shared.Define
{
    /// <summary>
    /// Uses the same numbers 1 to 3 as ActivityOpenTypes, but 0 is ActivityNotify here and None
    /// there, so a cast between the two keeps the period but changes what 0 means.
    /// </summary>
    public enum ActivityCloseTypes : byte
    {
        ActivityNotify = 0,
        Daily = 1,
        Weekly = 2,
        Mothly = 3,
    }

    public enum ActivityOpenTypes : byte
    {
        None = 0,
        Daily = 1,
        Weekly = 2,
        Mothly = 3,
    }

    public enum ActivityTypes : byte
    {
        None = 0,
        WorldBossMorning = 1,
        WorldBossAfternoon = 2,
        WorldBossEvening = 3,
        WildFieldAfternoon = 4,
        WildFieldEvening = 5,
    }

    public enum GoddessTypes : byte
    {
        JianZao = 1,
        GongYi = 2,
        SiYang = 3,
        XunJie = 4,
        ZhiXu = 5,
        FengShou = 6,
        TianYi = 7,
        ZhanZheng = 8,
    }

    public enum LivenessTypes : byte
    {
        LoginGame = 1,
        RewardQuest = 2,
        BranchQuest = 3,
        DailyQuest = 4,
        ArenaFight = 5,
        PassDungeon = 6,
        WorldBoss = 7,
        WorldChannel = 8,
        SpiritStoneAlchemy = 9,
        FightingSoulAlchemy = 10,
        TowerDefense = 11,
        GardenReap = 12,
        TotemRecharge = 13,
        AttendTournament = 14,
        UnionDonate = 15,
        PlayTurnplate = 16,
        CollectPetSoul = 17,
        FactionDonate = 18,
        FactionQuest = 19,
        BuyVitality = 20,
        SpendTreasure = 21,
        VitalityScene = 22,
        AccidentQuest = 23,
        ResourcesMineGrab = 24,
        TeamDungeon = 25,
    }
}
