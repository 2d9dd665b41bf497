namespace Shared
{
	public enum FactionTitleTypes : byte
	{
		Faction_None	= 0,

		Faction_TianBing,
		Faction_TianJiang,
		Faction_XiaoWei,		// 校尉
		Faction_DuWei,			// 都尉
		Faction_WeiWei,			// 卫尉
		Faction_HuJun,			// 护军
		Faction_LingJun,		// 领军
		Faction_TongLing,		// 统领
		Faction_DuJun,			// 都军
		Faction_PoLuJiangJun,			// 破虏将军
		Faction_BiaoQiJiangJun,			// 骠骑将军
		Faction_CheQiJiangJun,			// 车骑将军
		Faction_TaiWei,         // 太尉
		Faction_DaSiMa,         // 大司马

		/// <summary>
		/// Max is fifteen, one past Faction_DaSiMa, and any title added before it shifts Max.
		/// </summary>
		Max,
	}

}
