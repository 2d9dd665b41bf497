/*
 * Declares enumerations and two public-field structs for room creation and joining, character
 * summaries, upgrade and training operations, cooldown state and player data requests. The types
 * hold no methods. Assigning one of the structs copies all its fields, though the name string
 * inside MinimalCharInfo is copied as a reference.
 */
using System;



using Lidgren.Network;



namespace Shared.PacketSerializer

{
    public enum CreateRoomResults : byte

    {

        Success = 0,

        UnkownError = 1,

        NoDungeonSelected = 2,

        AlreadyInRoom = 3,

        WrongLevel = 4,

        CoolDownMax = 5,

    }



    /// <summary>
    /// Shares names with CreateRoomResults but not all numbers: WrongLevel is 5 here and 4 there,
    /// and CoolDownMax is 6 here and 5 there, so casting one result type into the other mislabels
    /// them.
    /// </summary>
    public enum JoinRoomResults : byte

    {

        Success = 0,

        UnkownError = 1,

        RoomFull = 2,

        AlreadyInRoom = 3,

        NotFound = 4,

        WrongLevel = 5,

        CoolDownMax = 6,

    }



    public struct MinimalCharInfo

    {

        public ulong guid;

        public string name;

        public byte gender;

        public byte career;

        public byte level;

        public Appearances appearances;

    }



    public enum OperateAlchemyTypes : int

    {

        AlchemySpiritStone = 0,

        AlchemyFightingSoul = 1,

    }



    /// <summary>
    /// Starts at 1, so default(OperateExclusiveTypes), which is 0, has no name, while
    /// OperateSpellTypes and OperateStagePowerTypes start at 0 and default to Awake and Upgrade.
    /// </summary>
    public enum OperateExclusiveTypes : byte

    {

        Active = 1,

        Upgrade = 2,

    }



    public enum OperateItemPolishedTypes : int

    {

        Save = 1,

        Cancel = 2,

    }



    public enum OperateSpellTypes : int

    {

        Awake = 0,

        Upgrade = 1,

    }



    public enum OperateStagePowerTypes : int

    {

        Upgrade = 0,

        Eat = 1,

        UnLoad = 2,

    }



    public enum OperateStrengthenTypes : byte

    {

        NormalStrengthen = 1,

        PerfectStrengthen = 2,

        Backoff = 3,

    }



    public enum OperateUnitStageTypes : byte

    {

        MemoryPractice = 1,

        SurmountStage = 2,



    }



    public enum OperateWarriorSeatRequests : int

    {

        ClearCooldown = 1,

        FastWarrior = 2,

        UnlockSeat = 3,

    }

    public struct PlayerCoolDownInfo

    {

        public byte CoolDownType;

        public byte Entry;

        public int MaxUseCount;

        public int FreeUseCount;

        public int FreeCDCount;

        public int PaidUseCount;

        public int CurUseCount;

        public byte Opened;

        public int CurCoolDownTime;

        public int TotalCoolDownTime;

    }

    /// <summary>
    /// One bit per data block from 0x02 to 0x2000, so a single request can ask for several blocks
    /// at once: BaseInfo | Exp is 0x1002.
    /// </summary>
    [FlagsAttribute]

    public enum PlayerRequestFlags

    {

        BaseInfo = 0x00000002,



        Appearance = 0x00000004,



        WarriorRoom = 0x00000008,



        Stage = 0x00000010,



        Aptitude = 0x00000020,



        ModStats = 0x00000040,



        EquipBag = 0x00000080,



        EquipBonusBox = 0x00000100,



        StagePowerBag = 0x00000200,



        ExclusiveBag = 0x00000400,



        WingBag = 0x00000800,



        Exp = 0x00001000,



        PetCage = 0x00002000,

    }



    public enum RecruitWarriorTypes : int

    {

        Recruit = 1,

        Callback = 2,

        Buy = 3,

    }



    public enum ResourceMineNearbyTypes : int

    {

        None = 0,

        Grab = 1,

        Occupy = 2,

    }



    public enum StockStagePowerTypes : int

    {

        StockLevel = 0,

        GetPower = 1,

    }

    /// <summary>
    /// No explicit values, so Create is 0, Destroy 1 and Data 2, and inserting a member above
    /// others renumbers every member after it.
    /// </summary>
    public enum TeamDungeonRoomUpdateOps : byte

    {

        Create,

        Destroy,

        Data

    }



    public enum TrainAptitudeRequests : int

    {

        Save = 1,

        Cancel = 2,

    }

}
