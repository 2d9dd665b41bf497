/*
 * These xUnit facts pin down the rules of shared game helpers by asserting exact results for
 * chosen inputs. They cover GUID bit fields, random draws, day and time-zone arithmetic, slot
 * tables, hyperlink text, stat templates, union sort orders and tournament credits. Random helpers
 * are called many times in loops, so that a range or rule fault shows up even if only some draws
 * hit it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Shared.PacketSerializer;
using Xunit;

namespace Shared.Tests
{
    public class RuleTests
    {
        [Fact]
        public void GuidPartsAreReadFromTheirOwnBits()
        {
            // The high word is 7 and the low word 0x02030001. The asserts expect the type, net
            // type and realm to come from separate bit ranges of this one value, so a wrong shift
            // or mask in any accessor fails here.
            ulong guid = 0x00000007_02030001UL;
            Assert.Equal(GameObjectTypes.Container, GlobalDefine.GetGameObjectType(guid));
            Assert.Equal((NetObjectTypes)3, GlobalDefine.GetNetObjectType(guid));
            Assert.Equal(1, GlobalDefine.GetRealmId(guid));
            Assert.Equal(0x02030001u, GlobalDefine.GetLowPart(guid));
            Assert.Equal(7u, GlobalDefine.GetHighPart(guid));
            Assert.True(GlobalDefine.IsTypeOf(guid, GameObjectTypes.Container));
            Assert.False(GlobalDefine.IsTypeOf(guid, GameObjectTypes.Player));
        }

        [Fact]
        public void RandomPicksStayInTheirRangesAndRules()
        {
            // The 200 repeats matter because a bound error only shows on some draws. GetRandom(5,
            // 8) must stay within 5..7, so its upper bound is exclusive.
            for (int i = 0; i < 200; ++i)
            {
                Assert.InRange(GlobalDefine.GetRandom(), 0, GlobalDefine.MAX_RANDOM - 1);
                Assert.InRange(GlobalDefine.GetRandom(5, 8), 5, 7);
                Assert.True(GlobalDefine.CheckRandom(GlobalDefine.MAX_RANDOM - 1));
                Assert.False(GlobalDefine.CheckRandom(-1));
            }

            // Six picks from 1..20 must all differ, so GetRandoms draws without repeats.
            List<int> picks = GlobalDefine.GetRandoms(1, 20, 6);
            Assert.Equal(6, picks.Distinct().Count());
            Assert.All(picks, n => Assert.InRange(n, 1, 20));
            // Asking for 4 values when only 3 exist (3..5) returns every value once, in ascending
            // order.
            Assert.Equal(new[] { 3, 4, 5 }, GlobalDefine.GetRandoms(3, 5, 4));
            // A draw covers min to max inclusive, as the all-values branch does.
            var drawn = new HashSet<int>();
            for (int i = 0; i < 300; ++i)
                drawn.UnionWith(GlobalDefine.GetRandoms(10, 12, 2));
            Assert.Equal(new[] { 10, 11, 12 }, drawn.OrderBy(n => n));

            var objects = new List<object> { "a", "b", "c" };
            Assert.Contains(GlobalDefine.CalculateRandomObject(objects), objects);
            Assert.Null(GlobalDefine.CalculateRandomObject(new List<object>()));

            // An item of weight 0, first or later, has an empty range and is never drawn.
            var weighted = new List<KeyValuePair<int, object>> { new KeyValuePair<int, object>(5, "a"), new KeyValuePair<int, object>(0, "b") };
            var zeroFirst = new List<KeyValuePair<int, object>> { new KeyValuePair<int, object>(0, "a"), new KeyValuePair<int, object>(5, "b") };
            for (int i = 0; i < 200; ++i)
            {
                Assert.Equal("a", GlobalDefine.CalculateWeightObject(weighted));
                Assert.Equal("b", GlobalDefine.CalculateWeightObject(zeroFirst));
            }
            // A null list yields the int -1 rather than null, unlike the empty-list case of
            // CalculateRandomObject.
            Assert.Equal(-1, GlobalDefine.CalculateWeightObject(null));

            // Shuffle takes the list by ref. Only the contents are checked, by sorting: all 30
            // values must remain, with none lost or duplicated.
            var list = Enumerable.Range(0, 30).ToList();
            GlobalDefine.Shuffle(ref list);
            Assert.Equal(Enumerable.Range(0, 30), list.OrderBy(n => n));
        }

        [Fact]
        public void DayAndTimeZoneArithmetic()
        {
            // 22:30 leaves 1.5 hours to midnight, which is 5,400,000 ms, so the result is
            // milliseconds until the next day.
            Assert.Equal(5400000, GlobalDefine.GetRemainTime(new DateTime(2026, 12, 13, 22, 30, 0)));
            // Exactly at midnight the result is a full DAY, not zero.
            Assert.Equal(GlobalDefine.DAY, GlobalDefine.GetRemainTime(new DateTime(2026, 12, 31)));

            var local = new DateTime(2026, 1, 15, 12, 0, 0);
            DateTime greenwich = GlobalDefine.GetGreenwishTime(local);
            Assert.Equal(local, GlobalDefine.GetLocalTime(greenwich));
            // GetLocalTime must add the same offset that GetGreenwishTime subtracts.
            Assert.Equal(local - greenwich, GlobalDefine.GetLocalTime(local) - local);
        }

        [Fact]
        public void LevelSlotAndMoneyLogRules()
        {
            // Levels round up to the next multiple of 5, and level 0 maps to 5: 0→5, 5→5, 6→10,
            // 10→10.
            Assert.Equal(new[] { 5, 5, 10, 10 }, new[] { 0, 5, 6, 10 }.Select(level => GlobalDefine.CalculateLevelInterval(level, 5)));

            Assert.Equal(new[] { 0, 3, 4, 4 }, new[] { QualityTypes.Green, QualityTypes.Blue, QualityTypes.Purple, QualityTypes.Golden }.Select(GlobalDefine.CalculateGemSlots));
            Assert.Equal(new[] { 0, 2, 5 }, new[] { QualityTypes.White, QualityTypes.Blue, QualityTypes.Golden }.Select(GlobalDefine.CalculateFixedEnchantSlots));
            Assert.Equal(new[] { 0, 4, 5 }, new[] { QualityTypes.Green, QualityTypes.Purple, QualityTypes.Red }.Select(GlobalDefine.CalculateRandomEnchantSlots));

            Assert.True(MoneyUtil.IsLogEnabled(MoneyTypes.BindTreasure));
            Assert.False(MoneyUtil.IsLogEnabled(MoneyTypes.Exp));
        }

        [Fact]
        public void HyperlinksGoToDataTextAndBack()
        {
            var link = new HyperlinkObject();
            link.SetHyperlinkText("Sword", "ff0000", "ShowItem", new[] { "12", "34" });
            // The data form starts with a marker, then the flag 1, then text, colour, handler and
            // each argument, all joined by '&'.
            Assert.Equal("[HYPERLINK]1&Sword&ff0000&ShowItem&12&34", link.ToDataString());

            HyperlinkObject parsed = HyperlinkObject.ParseDataString(link.ToDataString());
            Assert.Equal("[ff0000][url=ShowItem&12&34]Sword[/url][-]", parsed.ToChatString());

            Assert.True(HyperlinkObject.ParseHyperlinkData("ShowItem&12&34", out string handler, out string[] args));
            Assert.Equal("ShowItem", handler);
            Assert.Equal(new[] { "12", "34" }, args);

            link.SetPlainText("hello");
            Assert.Equal("hello", HyperlinkObject.ParseDataString(link.ToDataString()).ToChatString());
            link.SetPlainText("fish & chips");
            // Plain text containing '&' must survive the round trip, so plain text is not split on
            // that separator.
            Assert.Equal("fish & chips", HyperlinkObject.ParseDataString(link.ToDataString()).ToChatString());
            // A string without the marker is not parsed and yields null.
            Assert.Null(HyperlinkObject.ParseDataString("0&hello"));
        }

        /// <summary>
        /// This subclass sets the base's stat fields directly. GetStat does not see them until
        /// Normalize runs.
        /// </summary>
        class Template : ModStatTemplate
        {
            public Template(int hp, float speed)
            {
                maxHp = hp;
                attackSpeed = speed;
            }
        }

        [Fact]
        public void StatTemplatesNormalizeSetAndMerge()
        {
            var a = new Template(100, 1.5f);
            Assert.Equal(0, a.GetStat(ModStatTypes.MaxHp));
            a.Normalize();
            Assert.Equal(100, a.GetStat(ModStatTypes.MaxHp));
            // The bool key puts MaxHp first, so the order in which GetStatList returns its two
            // stats does not matter.
            Assert.Equal(new[] { ModStatTypes.MaxHp, ModStatTypes.AttackSpeed }, a.GetStatList().OrderBy(s => s != ModStatTypes.MaxHp));

            var b = new Template(50, 0);
            b.Normalize();
            b.SetStat(ModStatTypes.Crit, 7);

            // MergeStats skips the null template and sums each stat: MaxHp is 100 + 50 = 150.
            // AttackSpeed stays 1.5 because b contributes 0, and Crit appears even though only b
            // has it.
            var merged = ModStatTemplate.MergeStats(a, null, b).ToDictionary(p => p.Key, p => p.Value);
            Assert.Equal(150, merged[ModStatTypes.MaxHp]);
            Assert.Equal(1.5f, merged[ModStatTypes.AttackSpeed]);
            Assert.Equal(7, merged[ModStatTypes.Crit]);
        }

        [Fact]
        public void UnionListsSortByEachKey()
        {
            var low = new NetUnion { Rank = 2, Level = 1, Name = "B", ChariManName = "Y", Fund = 10, UnionMemberCount = 3 };
            var high = new NetUnion { Rank = 1, Level = 4, Name = "A", ChariManName = "Z", Fund = 90, UnionMemberCount = 8 };
            var orders = new IComparer<NetUnion>[]
            {
                new NetUnionCompareByRank(), new NetUnionCompareByLevel(), new NetUnionCompareByName(),
                new NetUnionCompareByFund(), new NetUnionCompareByMemberCount(),
            };
            // Every comparer must put `high` first. That means lower rank, higher level, name "A"
            // before "B", larger fund and more members.
            foreach (var order in orders)
            {
                var list = new List<NetUnion> { low, high };
                list.Sort(order);
                Assert.Same(high, list[0]);
            }
            // The list starts with `high` so the sort has to move `low` ("Y" before "Z") to the
            // front.
            var byChairman = new List<NetUnion> { high, low };
            byChairman.Sort(new NetUnionCompareByChairman());
            Assert.Same(low, byChairman[0]);
        }

        [Fact]
        public void TournamentCreditsNeverDropBelowZero()
        {
            var player = new TournamentChallengeTarget().playerData;
            player.AddCredits(10);
            player.AddCredits(5);
            Assert.Equal(15, player.credits);
            // 15 − 25 would be −10, but credits clamp at 0.
            player.AddCredits(-25);
            Assert.Equal(0, player.credits);
        }
    }
}
