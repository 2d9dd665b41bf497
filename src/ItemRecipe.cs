/*
 * Plain data classes for one stat line of an item, an item entry with a count, and the materials
 * and spirit stone cost of combining items.
 */
using System;
using System.Collections.Generic;

namespace Shared
{
    public class ItemStat
    {
        public UInt32 entry;        //道具ENTRY
        public byte statType;       //属性类型
        public int statValue;       //属性数值
    }

    public class ItemCount
    {
        public int entry;
        public int count;
        public ItemCount(int entry, int count)
        {
            this.entry = entry;
            this.count = count;
        }

        public ItemCount()
        {
        }
    }

    /// <summary>
    /// 道具合成消耗
    /// </summary>
    public class ItemComposeConsume
    {
        /// <summary>
        /// No value is set here, so the list is null until a caller assigns it.
        /// </summary>
        public List<ItemCount> NeedItemList { get; set; }        //合成需材料
        public int NeedSpiritStone { get; set; }                 //合成需精魄
    }
}
