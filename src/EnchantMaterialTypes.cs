/*
 * Byte-sized enchant materials: grades Low to High at one to three, and five named materials at
 * ten to fourteen.
 */
namespace Shared

{

    public enum EnchantMaterialTypes : byte

    {

        Low = 1,

        Mid = 2,

        High = 3,



        XueMang = 10,

        PoLi = 11,

        JingYuan = 12,

        LiuWen = 13,

        YaoRi = 14,

    }

}
