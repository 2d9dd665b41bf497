namespace Shared.PacketSerializer
{
    /// <summary>
    /// 工坊停止
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FACTORY_STOP)]
    public sealed class FactoryStopPkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }

    /// <summary>
    /// 工坊直接完工
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FACTORY_COMPLETE)]
    public sealed class FactoryCompletePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }

    /// <summary>
    /// 工坊生产完成
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FACTORY_FINISH)]
    public sealed class FactoryFinishPkt : PacketSerializer
    {
    }

    /// <summary>
    /// 打开炼丹炉界面
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_OPEN)]
    public sealed class FurnaceOpenPkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }

    /// <summary>
    /// 升级炉子属性
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_UPGRADE)]
    public sealed class FurnaceUpgradePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }

    /// <summary>
    /// 重新铸造炉子
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_RECAST)]
    public sealed class FurnaceRecastPkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }

    /// <summary>
    /// 炼丹
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_COOK)]
    public sealed class FurnaceCookPkt : PacketSerializer
    {
        /// <summary>
        /// 处理类型
        /// </summary>
        public enum CookTypes
        {
            /// <summary>
            /// The byte CookType carries these values: Skip is 0, Perfect is 1 and Later is 2, by
            /// implicit enum numbering. Reordering the members changes what existing senders mean.
            /// </summary>
            Skip,

            Perfect,

            Later,
        }

        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 丹方条目
        /// </summary>
        public int FormulaEntry;

        /// <summary>
        /// 炼丹处理类型
        /// </summary>
        public byte CookType;
    }

    /// <summary>
    /// 炼丹奖励获取
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_COOK_AWARD)]
    public sealed class FurnaceCookAwardPkt : PacketSerializer
    {
        /// <summary>
        /// 处理类型
        /// </summary>
        public enum CookAwardTypes
        {
            /// <summary>
            /// CookAwardType carries these values as a byte: Already is 0, A is 1, B is 2 and C is
            /// 3. The order of the members is part of the wire format.
            /// </summary>
            Already,

            A,

            B,
            
            C,
        }

        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 炼丹奖励类型
        /// </summary>
        public byte CookAwardType;
    }

    /// <summary>
    /// 炼丹回收
    /// </summary>
    [PacketOpcode(Opcodes.CMSG_FURNACE_RECYCLE)]
    public sealed class FurnaceRecyclePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 待回收丹药GUID
        /// </summary>
        public ulong MedicineGuid;

        /// <summary>
        /// 待回收丹药数量
        /// </summary>
        public int MedicineCount;
    }

    /// <summary>
    /// 炼丹决议
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FURNACE_COOK_RESPONSE)]
    public sealed class FurnaceCookResponsePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 丹药条目
        /// </summary>
        public int MedicineEntry;

        /// <summary>
        /// 丹药数量
        /// </summary>
        public int MedicineCount;
    }

    /// <summary>
    /// 回收决议
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FURNACE_RECYCLE_RESPONSE)]
    public sealed class FurnaceRecycleResponsePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 丹药条目
        /// </summary>
        public int MedicineEntry;

        /// <summary>
        /// 丹药数量
        /// </summary>
        public int MedicineCount;
    }

    /// <summary>
    /// 升级决议
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FURNACE_UPGRADE_RESPONSE)]
    public sealed class FurnaceUpgradeResponsePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;

        /// <summary>
        /// 解锁星位
        /// </summary>
        public int ObtainTechPos;

        /// <summary>
        /// 新的星级
        /// </summary>
        public int ObtainTechLevel;
    }

    /// <summary>
    /// 重铸决议
    /// </summary>
    [PacketOpcode(Opcodes.SMSG_FURNACE_RECAST_RESPONSE)]
    public sealed class FurnaceRecastResponsePkt : PacketSerializer
    {
        /// <summary>
        /// 目标炉子GUID
        /// </summary>
        public ulong TargetGuid;
    }
}
