/*
 * Data holder pairing a pet's creature template entry with its grade and quality. All three are
 * set by the constructor and stay public fields.
 */
namespace Shared
{
    /// <summary>
    /// 宠物进阶信息
    /// </summary>
    public class PetUpgradeInfo
    {
        public int petEntry;      //宠物生物模版Entry
        public int petGrade;	  //宠物阶数
        public QualityTypes quality;  //宠物品质

        public PetUpgradeInfo(int petEntry, int petGrade, QualityTypes quality)
        {
            this.petEntry = petEntry;
            this.petGrade = petGrade;
            this.quality = quality;
        }
    }
}
