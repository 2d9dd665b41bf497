/*
 * Combat stat template. Subclasses fill the protected fields, then Normalize copies each positive
 * field into a dictionary keyed by ModStatTypes. GetStat, SetStat and GetStatList work only on
 * that dictionary, so field values are invisible to them until Normalize has run. MergeStats adds
 * up the dictionaries of several templates, stat by stat.
 */
using System.Collections.Generic;
using System.Security.Cryptography;


namespace Shared
{
    public class ModStatTemplate
    {
        /// <summary>
        /// The only store read by GetStat, GetStatList and MergeStats; fields reach it only through
        /// Normalize.
        /// </summary>
        private Dictionary<ModStatTypes, float> baseStatSet = new Dictionary<ModStatTypes, float>();

        protected int maxHp;		//最大气血
        protected int maxMp;		//最大神识
        protected int physicsDamage;	//物攻
        protected int physicsDefense;	//物防
        protected int magicDamage;	//法攻
        protected int magicDefense;	//法防
        protected int ultimateDamage;	//绝技攻
        protected int ultimateDefense;	//绝技防
        protected int dodge;      	    //闪避
        protected int accuracy;         //命中
        protected int crit;             //暴击
        protected int tenacity;         //韧性
        protected int resist;           //反击
        protected int blast;            //破甲
        protected float attackSpeed;    //攻速


        public static List<KeyValuePair<ModStatTypes, float>> MergeStats(params ModStatTemplate[] args)
        {
            List<KeyValuePair<ModStatTypes, float>> res = new List<KeyValuePair<ModStatTypes, float>>();
            Dictionary<ModStatTypes, float> mergedStats = new Dictionary<ModStatTypes, float>();
            // Null arguments are skipped, and no arguments give an empty list. A template with
            // MaxHp 100 merged with one holding MaxHp 50 and Crit 5 gives MaxHp 150 and Crit 5.
            for (int k = 0; k < args.Length; ++k)
            {
                if (null == args[k])
                    continue;

                List<KeyValuePair<ModStatTypes, float>> list = args[k].GetStats();
                foreach (KeyValuePair<ModStatTypes, float> pair in list)
                {
                    if (mergedStats.ContainsKey(pair.Key))
                    {
                        mergedStats[pair.Key] += pair.Value;
                    }
                    else
                    {
                        mergedStats[pair.Key] = pair.Value;
                    }
                }
            }

            // Output order follows the dictionary's enumeration, not the order of the enum.
            foreach (var m in mergedStats)
            {
                res.Add(m);
            }
            return res;
        }

        public ModStatTemplate()
        {
            this.maxHp = 0;
            this.maxMp = 0;
            this.physicsDamage = 0;
            this.physicsDefense = 0;
            this.magicDamage = 0;
            this.magicDefense = 0;
            this.ultimateDamage = 0;
            this.ultimateDefense = 0;
            this.dodge = 0;
            this.accuracy = 0;
            this.crit = 0;
            this.resist = 0;
            this.tenacity = 0;
            this.blast = 0;
            this.attackSpeed = 0;
        }


        // unify template fields to base stat set
        public virtual void Normalize()
        {
            // Only positive fields are written. A zero or negative field leaves any earlier value
            // for that key in place, and no key is ever removed.
            if (maxHp > 0) baseStatSet[ModStatTypes.MaxHp] = (float)maxHp;
            if (maxMp > 0) baseStatSet[ModStatTypes.MaxMp] = (float)maxMp;
            if (physicsDamage > 0) baseStatSet[ModStatTypes.PhysicsDamage] = (float)physicsDamage;
            if (physicsDefense > 0) baseStatSet[ModStatTypes.PhysicsDefense] = (float)physicsDefense;
            if (magicDamage > 0) baseStatSet[ModStatTypes.MagicDamage] = (float)magicDamage;
            if (magicDefense > 0) baseStatSet[ModStatTypes.MagicDefense] = (float)magicDefense;
            if (ultimateDamage > 0) baseStatSet[ModStatTypes.UltimateDamage] = (float)ultimateDamage;
            if (ultimateDefense > 0) baseStatSet[ModStatTypes.UltimateDefense] = (float)ultimateDefense;
            if (dodge > 0) baseStatSet[ModStatTypes.Dodge] = (float)dodge;
            if (accuracy > 0) baseStatSet[ModStatTypes.Accuracy] = (float)accuracy;
            if (crit > 0) baseStatSet[ModStatTypes.Crit] = (float)crit;
            if (tenacity > 0) baseStatSet[ModStatTypes.Tenacity] = (float)tenacity;
            if (resist > 0) baseStatSet[ModStatTypes.Resist] = (float)resist;
            if (blast > 0) baseStatSet[ModStatTypes.Blast] = (float)blast;
            if (attackSpeed > 0) baseStatSet[ModStatTypes.AttackSpeed] = attackSpeed;
        }

        /// <summary>
        /// Lists every key in the dictionary, including keys added by SetStat, even with a value of
        /// 0.
        /// </summary>
        public List<ModStatTypes> GetStatList()
        {
            List<ModStatTypes> res = new List<ModStatTypes>();
            foreach (var k in baseStatSet.Keys)
            {
                res.Add(k);
            }
            return res;
        }

        private List<KeyValuePair<ModStatTypes, float>> GetStats()
        {
            List<KeyValuePair<ModStatTypes, float>> res = new List<KeyValuePair<ModStatTypes, float>>();
            // Copies the pairs, so MergeStats can read them without touching this template's
            // dictionary.
            foreach (var k in baseStatSet)
            {
                res.Add(new KeyValuePair<ModStatTypes, float>(k.Key, k.Value));
            }
            return res;
        }


        public float GetStat(ModStatTypes statType)
        {
            float val = 0;
            // TryGetValue sets val to 0 on a miss, so a missing stat reads as 0.
            baseStatSet.TryGetValue(statType, out val);
            return val;
        }

        public void SetStat(ModStatTypes statType, float value)
        {
            // Adds or overwrites the key. A later Normalize replaces it with the matching field's
            // value if that field is positive.
            baseStatSet[statType] = value;
        }
    }
}
