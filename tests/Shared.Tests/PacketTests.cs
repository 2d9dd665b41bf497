/*
 * Tests the packet layer by sending packets through Wire.RoundTrip and comparing the fields that
 * come back. Where a field is written only in some cases, the tests pin exact bit lengths. Other
 * tests hand-write messages with forged counts or unknown tags and expect a NetException from
 * Wire.Receive. Some check that a game-object update builds the class named by its guid's net
 * type. One test sets the static factory hook on NetGameObject and clears it in a finally block,
 * since that hook outlives the test.
 */
using System;
using System.Collections.Generic;
using Lidgren.Network;
using Shared.PacketSerializer;
using Xunit;

namespace Shared.Tests
{
    public class PacketTests
    {
        [Fact]
        public void DeclarativePacketsCarryTheirOwnFieldsAndNotTheBaseClassState()
        {
            // PacketIndex is set on the sender but must come back 0, because only the packet's own
            // fields go on the wire. Opcode comes from the class that was built.
            var quest = Wire.RoundTrip(new QuestRequestPkt { QuestEntry = 7, RequestType = 2, PacketIndex = 99 });
            Assert.Equal(7, quest.QuestEntry);
            Assert.Equal(2, quest.RequestType);
            Assert.Equal(0UL, quest.PacketIndex);
            Assert.Equal(Opcodes.CMGS_QUEST_REQUEST, quest.Opcode);

            // The tuple compares all four values in one assertion. 320.5 is exact in binary, so
            // exact float equality is fair.
            var attribs = Wire.RoundTrip(SetCombatAttribsPkt.MakePacket(42, 500f, 320.5f, UnitAction.CombatMoving, CombatTeams.Neutral + 1, 12345L));
            Assert.Equal((42UL, 500f, 320.5f, 12345L), (attribs.Guid, attribs.MaxHp, attribs.Hp, attribs.ForbidAttack));
            Assert.Equal(UnitAction.CombatMoving, attribs.Action);
            Assert.Equal(CombatTeams.Neutral + 1, attribs.Team);
        }

        [Fact]
        public void AuthPacketsCarryByteArraysAsHexText()
        {
            // Only the bytes are compared, so the text form in between is not pinned. 0xFF checks
            // that a byte's top value survives.
            var challenge = Wire.RoundTrip(new AuthLogonChallengePkt { Identity = "USER:PASS", ClientEphemeral = new byte[] { 0x01, 0xAB, 0xFF } });
            Assert.Equal("USER:PASS", challenge.Identity);
            Assert.Equal(new byte[] { 0x01, 0xAB, 0xFF }, challenge.ClientEphemeral);

            var response = Wire.RoundTrip(new AuthLogonChallengeResponsePkt
            {
                Result = AuthLogonChallengeResponsePkt.ChallengeResults.Success,
                Salt = new byte[] { 0x10, 0x20 },
                ServerEphemral = new byte[] { 0xFE },
            });
            Assert.Equal(AuthLogonChallengeResponsePkt.ChallengeResults.Success, response.Result);
            Assert.Equal(new byte[] { 0x10, 0x20 }, response.Salt);
            Assert.Equal(new byte[] { 0xFE }, response.ServerEphemral);
        }

        [Fact]
        public void CharacterListAndSceneEntryPacketsRoundTrip()
        {
            // One Appearances object serves both the character list here and the scene packet
            // below.
            var appearances = new Appearances { Avatar = 3, AppearanceList = new[] { new AppearanceInfo { appearanceType = 1, prefab = 500, materialIndex = 2 } } };
            var list = Wire.RoundTrip(new CharacterListPkt
            {
                Result = CharacterListPkt.CharListResult.OK,
                CharList = new[] { new MinimalCharInfo { guid = 9, name = "Hero", gender = 1, career = 2, level = 30, appearances = appearances } },
            });
            MinimalCharInfo info = Assert.Single(list.CharList);
            Assert.Equal((9UL, "Hero", (byte)1, (byte)2, (byte)30), (info.guid, info.name, info.gender, info.career, info.level));
            Assert.Equal(500, Assert.Single(info.appearances.AppearanceList).prefab);

            // BaseInfoObject is used without being assigned, so PlayerBaseInfoPkt must create it
            // itself.
            var baseInfo = new PlayerBaseInfoPkt { Guid = 9 };
            baseInfo.BaseInfoObject.Name = "Hero";
            baseInfo.BaseInfoObject.FactionType = 2;
            baseInfo.BaseInfoObject.CombatPower = 1500;
            var received = Wire.RoundTrip(baseInfo);
            // UnionName was never set, yet it must come back as the empty string rather than null.
            Assert.Equal(("Hero", "", (byte)2, 1500), (received.BaseInfoObject.Name, received.BaseInfoObject.UnionName, received.BaseInfoObject.FactionType, received.BaseInfoObject.CombatPower));

            var scene = Wire.RoundTrip(new InitGameObjectAppearancePkt { Guid = 9, appearances = appearances });
            Assert.Equal(3, scene.appearances.Avatar);
        }

        [Fact]
        public void CharacterListWithoutOkCarriesNoList()
        {
            // This is Deny with a one-element array whose entry is null, so serializing must not
            // touch the list.
            var pkt = new CharacterListPkt { Result = CharacterListPkt.CharListResult.Deny, CharList = new MinimalCharInfo[1] };
            NetOutgoingMessage sent = pkt.Serialize(new NetOutgoingMessage());
            // 16 bits of opcode and 8 of Result, and nothing at all of CharList.
            Assert.Equal(16 + 8, sent.LengthBits);

            var received = Wire.RoundTrip(pkt);
            Assert.Equal(CharacterListPkt.CharListResult.Deny, received.Result);
            // The receiver leaves CharList null, not an empty array.
            Assert.Null(received.CharList);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CombatAttackCarriesTheDebugGuidOnlyWhenDebugIsSet(bool debug)
        {
            // debugGuid 77 is set in both cases, so only the debug flag decides whether it
            // travels.
            var attack = Wire.RoundTrip(new CombatAttackPkt
            {
                Entry = 101, Attacker = 42, AttackerLastHp = 350f, RelatedPet = 5, debug = debug, debugGuid = 77,
                TargetGuids = new ulong[] { 7, 8 },
                HpChangeEntries = new[] { new CombatHpChangeEntry { guid = 7, last = 100f, delta = -30f, current = 70f, hitResult = 5 } },
            });
            Assert.Equal(new ulong[] { 7, 8 }, attack.TargetGuids);
            Assert.Equal(5, Assert.Single(attack.HpChangeEntries).hitResult);
            Assert.Equal(debug, attack.debug);
            // With debug false the guid is not written, and the receiver keeps the default 0.
            Assert.Equal(debug ? 77UL : 0UL, attack.debugGuid);
        }

        [Fact]
        public void HpChangeAndSpellBarPacketsRoundTrip()
        {
            var hp = Wire.RoundTrip(new HPChangePkt { HpChangeEntries = new[] { new CombatHpChangeEntry { guid = 7, last = 100f, delta = -30f, current = 70f, hitResult = 1 } } });
            CombatHpChangeEntry entry = Assert.Single(hp.HpChangeEntries);
            Assert.Equal((7UL, 100f, -30f, 70f), (entry.guid, entry.last, entry.delta, entry.current));
            // hitResult 1 goes out but 0 comes back, because HPChangePkt does not carry it.
            // CombatAttackPkt does, as its hitResult 5 shows in the test above.
            Assert.Equal(0, entry.hitResult);

            var bar = Wire.RoundTrip(new UpdateSpellBarPkt { spellbar = new List<int> { 11, 12 }, reFresh = true });
            // A List<int> is compared with an int[], and xUnit compares them element by element.
            Assert.Equal(new[] { 11, 12 }, bar.spellbar);
            Assert.True(bar.reFresh);
        }

        [Fact]
        public void MovementCarriesACVarListOfMixedValues()
        {
            // One value of each of the eight CVarList types, so every tag is written and read
            // once.
            var values = new CVarList { true, (byte)3, -5, 7u, -9L, 11UL, 2.5f, "gate" };
            var movement = Wire.RoundTrip(new UpdateMovementPkt { Guid = 42, MovementType = MovementTypes.Waypoints, var = values });
            Assert.Equal(42UL, movement.Guid);
            Assert.Equal(MovementTypes.Waypoints, movement.MovementType);
            // Equal<object> compares boxed values with Equals, so each element must come back as
            // its own type, not just the same number.
            Assert.Equal<object>(values, movement.var);

            // var is left unset: a null list goes out as count 0 and comes back as an empty list,
            // not null.
            Assert.Empty(Wire.RoundTrip(new InitDoodadPropertyPkt()).var);
        }

        [Fact]
        public void CVarListRefusesTypesItCannotCarry()
        {
            // 1.5 is a double, which CVarList has no tag for, so Serialize throws.
            Assert.Throws<NetException>(() => new UpdateDoodadPropertyPkt { var = new CVarList { 1.5 } }.Serialize(new NetOutgoingMessage()));

            var forged = new NetOutgoingMessage();
            forged.Write((ushort)Opcodes.CMSG_CUSTOM_COMPLETE_OBJECTIVE);
            // Laid out as a CVarList: count 1, then tag 200, which names no type. The trailing
            // Int32 leaves 40 bits after the count, and 40 / 9 = 4 is at least 1. So the count
            // check passes and the unknown tag is what throws.
            forged.Write(1);
            forged.Write((byte)200);
            forged.Write(0);
            Assert.Throws<NetException>(() => Wire.Receive(Wire.Incoming(forged)));
        }

        /// <summary>
        /// A count larger than what is left, after the fields that come before it (as zero bytes).
        /// </summary>
        [Theory]
        [InlineData(Opcodes.SMSG_UPDATE_MOVEMENT, 9)]
        [InlineData(Opcodes.SMSG_COMBAT_ATTACK, 24)]
        [InlineData(Opcodes.SMSG_HP_CHANGE, 0)]
        [InlineData(Opcodes.SMSG_UPDATE_CONTAINER_CHILD_LIST, 8)]
        [InlineData(Opcodes.CMSG_DECOMPOSE_ITEMS, 0)]
        [InlineData(Opcodes.CMSG_PICK_ITEM_AVATAR, 0)]
        [InlineData(Opcodes.CMSG_ITEM_SET_TRAIN_SCHEME, 16)]
        [InlineData(Opcodes.SMSG_INIT_QUESTS, 8)]
        [InlineData(Opcodes.CMSG_SEND_CHAT_MESSAGE, 2)]
        [InlineData(Opcodes.SMSG_RECEIVE_CHAT_MESSAGE, 19)]
        [InlineData(Opcodes.CMSG_RELATIONSHIP_FRIEND_REQUEST, 1)]
        [InlineData(Opcodes.CMSG_TEAM_FORMATION_SET_HOLDERS, 8)]
        [InlineData(Opcodes.CMSG_REQUEST_WORLDBOSS_STATISTICS_DETAIL, 0)]
        public void ForgedElementCountEndsInNetException(Opcodes opcode, int bytesBeforeCount)
        {
            // The zero bytes fill the fields ahead of the count, which is then written as
            // int.MaxValue.
            var forged = new NetOutgoingMessage();
            forged.Write((ushort)opcode);
            for (int i = 0; i < bytesBeforeCount; ++i)
                forged.Write((byte)0);
            forged.Write(int.MaxValue);
            // The trailing 64 bits let the count itself be read, so the failure must come from the
            // count. For SMSG_UPDATE_MOVEMENT's CVarList, at most 64 / 9 = 7 elements would pass.
            forged.Write(0UL);
            Assert.Throws<NetException>(() => Wire.Receive(Wire.Incoming(forged)));
        }

        [Fact]
        public void ItemDropAndMarketPacketsRoundTrip()
        {
            var children = Wire.RoundTrip(new UpdateContainerChildListPkt { ContainerGuid = 3, ChildList = new[] { new NetContainerChild { Guid = 8, EntryOrSlot = 4 } } });
            Assert.Equal((8UL, 4), (children.ChildList[0].Guid, children.ChildList[0].EntryOrSlot));

            var scheme = Wire.RoundTrip(new ItemSetTrainSchemePkt { OwnerGuid = 1, EquipGuid = 2, SchemeData = new[] { new SchemePointData { SchemeEntry = 6, Point = 40 } } });
            Assert.Equal(40, Assert.Single(scheme.SchemeData).Point);

            // Both the ulong[] and the int[] must come back with their order kept.
            Assert.Equal(new ulong[] { 21, 22 }, Wire.RoundTrip(new PickItemAvatarPkt { itemGuids = new ulong[] { 21, 22 } }).itemGuids);
            Assert.Equal(new[] { 4, 9 }, Wire.RoundTrip(new DecomposeItemsRequestPkt { slots = new[] { 4, 9 } }).slots);

            var market = Wire.RoundTrip(new MarketListResponsePkt { MarketList = new[] { new MarketListEntry { MarketGuid = 5, OwnerGuid = 6, OwnerName = "Trader" } } });
            Assert.Equal("Trader", Assert.Single(market.MarketList).OwnerName);
        }

        [Fact]
        public void QuestCalendarAndCooldownPacketsRoundTrip()
        {
            var quests = Wire.RoundTrip(new InitQuestsPkt { LoopQuestCount = 3, QuestList = new[] { new NetQuest { Entry = 70, Status = 2 } } });
            Assert.Equal((3, 70, (byte)2), (quests.LoopQuestCount, quests.QuestList[0].Entry, quests.QuestList[0].Status));

            // Days travel as bits of one int: day 31 is its sign bit, and they come back in order.
            var calendar = Wire.RoundTrip(new UpdateCalendarCheckInPkt { GreenwishTime = 1234, CalendarCheckInList = new List<int> { 5, 0, 31 } });
            Assert.Equal(1234L, calendar.GreenwishTime);
            // 5, 0 and 31 set bits 5, 0 and 31; read from low bit to high they give 0, 5, 31. So
            // the list returns sorted, and a repeated day would return once.
            Assert.Equal(new[] { 0, 5, 31 }, calendar.CalendarCheckInList);

            var cooldowns = Wire.RoundTrip(new InitCoolDownInfoPkt { CoolDownList = new[] { new PlayerCoolDownInfo { CoolDownType = 2, Entry = 4, Opened = 1, TotalCoolDownTime = 600 } } });
            PlayerCoolDownInfo cooldown = Assert.Single(cooldowns.CoolDownList);
            Assert.Equal(((byte)2, (byte)4, (byte)1, 600), (cooldown.CoolDownType, cooldown.Entry, cooldown.Opened, cooldown.TotalCoolDownTime));
        }

        [Fact]
        public void ChatFriendAndMailPacketsRoundTrip()
        {
            var chat = Wire.RoundTrip(new SendChatMsgPkt { ChannelType = ChatChannelTypes.Scene + 1, Message = "hello", ExhibitArgs = new List<string> { "a", "b" } });
            Assert.Equal((ChatChannelTypes.Scene + 1, "hello"), (chat.ChannelType, chat.Message));
            Assert.Equal(new[] { "a", "b" }, chat.ExhibitArgs);

            // NetRelationshipInit must also create its own BaseInfoObject, since Name is set on it
            // directly.
            var friend = new NetRelationshipInit { TargetGuid = 12, TargetSignature = "hi", RelationshipType = 1 };
            friend.BaseInfoObject.Name = "Friend";
            var relationships = Wire.RoundTrip(new RelationshipInitPkt { Signature = "mine", RelationshipList = new[] { friend } });
            Assert.Equal(("Friend", 12UL), (relationships.RelationshipList[0].BaseInfoObject.Name, relationships.RelationshipList[0].TargetGuid));

            // DateTime equality compares ticks only, so the round trip must keep the exact time
            // but not its Kind.
            var sent = new DateTime(2026, 12, 13, 10, 30, 0);
            // The guid names NetMail in its type bits with zero below, so the receiver must build
            // a NetMail.
            var mail = new NetMail { Guid = (ulong)NetObjectTypes.NetMail << 16, SenderName = "Post", SendTime = sent, Title = "T", Content = "C", IsRead = 1 };
            // Assert.IsType demands the exact class, not a subclass.
            var received = Assert.IsType<NetMail>(Wire.RoundTrip(new UpdateGameObjectPkt { Go = mail }).Go);
            Assert.Equal(("Post", sent, "T", "C", (byte)1), (received.SenderName, received.SendTime, received.Title, received.Content, received.IsRead));
        }

        [Fact]
        public void UnionListRoundTrips()
        {
            var union = new NetUnion { Level = 3, Rank = 2, Fund = 900, UnionMemberCount = 12, Name = "Guild", ChariManName = "Chief", UnionTechniques = new Dictionary<int, byte> { { 5, 2 } } };
            NetUnion received = Assert.Single(Wire.RoundTrip(new UnionListResponsePacket { unionList = new[] { union } }).unionList);
            Assert.Equal(((byte)3, 2, 900, 12, "Guild", "Chief"), (received.Level, received.Rank, received.Fund, received.UnionMemberCount, received.Name, received.ChariManName));
            // Assert.Equal compares the dictionaries by their key-value pairs.
            Assert.Equal(union.UnionTechniques, received.UnionTechniques);
        }

        /// <summary>
        /// In Create, (8 + 32) is "Room": one length byte and four UTF-8 bytes. Destroy's 16 + 32 +
        /// 8 is opcode, id and op alone. Data adds one byte, the count checked below.
        /// </summary>
        [Theory]
        [InlineData(TeamDungeonRoomUpdateOps.Create, 16 + 32 + 8 + (8 + 32) + 32 + 8 * 3)]
        [InlineData(TeamDungeonRoomUpdateOps.Destroy, 16 + 32 + 8)]
        [InlineData(TeamDungeonRoomUpdateOps.Data, 16 + 32 + 8 + 8)]
        public void TeamDungeonRoomUpdateCarriesWhatItsOpNeeds(TeamDungeonRoomUpdateOps op, int bits)
        {
            var pkt = new UpdateTeamDungeonRoomPacket { id = 4, op = op, name = "Room", dungeonEntry = 60, count = 2, gender = 1, career = 3 };
            Assert.Equal(bits, pkt.Serialize(new NetOutgoingMessage()).LengthBits);

            var room = Wire.RoundTrip(pkt);
            Assert.Equal((4, op), (room.id, room.op));
            // Fields an op does not carry stay at their defaults on the receiver: name is null
            // unless the op is Create, and count is 0 for Destroy.
            Assert.Equal(op == TeamDungeonRoomUpdateOps.Create ? "Room" : null, room.name);
            Assert.Equal(op == TeamDungeonRoomUpdateOps.Destroy ? 0 : 2, room.count);
        }

        [Fact]
        public void DungeonTeamAndWorldBossPacketsRoundTrip()
        {
            var team = Wire.RoundTrip(new UpdateDungeonTeamInfoPacket { teamGuid = 1, leaderGuid = 2, warriorAppearances = new Dictionary<ulong, int> { { 30, 4 } } });
            // The dictionary keyed by ulong guid is compared pair by pair.
            Assert.Equal(new Dictionary<ulong, int> { { 30, 4 } }, team.warriorAppearances);

            var boss = Wire.RoundTrip(new UpdateWorldBossDataPkt
            {
                serverTime = 99,
                worldBossData = new[] { new WorldBossDataEntry { scene = 8, battleEntryNpc = 9, openHours = new byte[] { 12, 20 }, rewards = new[] { 100 }, looted = true } },
            });
            WorldBossDataEntry entry = Assert.Single(boss.worldBossData);
            Assert.Equal((8, 9, true), (entry.scene, entry.battleEntryNpc, entry.looted));
            Assert.Equal(new byte[] { 12, 20 }, entry.openHours);
            Assert.Equal(new[] { 100 }, entry.rewards);
        }

        [Fact]
        public void ArenaLogAndResourceMinePacketsRoundTrip()
        {
            var time = new DateTime(2026, 1, 2, 3, 4, 5);
            var data = new ArenaLogMessageData { ChallengeType = MessageLogChallengeTypes.Assault, ChallengeGuid = 6, ChallengeName = "Rival", Result = 1, Rank = 10 };
            var log = Wire.RoundTrip(new ArenaMessageLogPkt { Init = 1, Datas = new[] { new ArenaLogMessage { guid = 3, time = time, data = data } } });
            ArenaLogMessage entry = Assert.Single(log.Datas);
            Assert.Equal((time, MessageLogChallengeTypes.Assault, 6UL, "Rival", 10), (entry.time, entry.data.ChallengeType, entry.data.ChallengeGuid, entry.data.ChallengeName, entry.data.Rank));

            // 1L << 40 does not fit in 32 bits, so ProtectTimeTicks must travel as all 64.
            var mines = Wire.RoundTrip(new ResourceMineUpdatePkt { Datas = new[] { new ResourceMineNetObject { MineEntry = 2, BlueStone = 5, ProtectTimeTicks = 1L << 40 } } });
            Assert.Equal((2, 5, 1L << 40), (mines.Datas[0].MineEntry, mines.Datas[0].BlueStone, mines.Datas[0].ProtectTimeTicks));
        }

        [Fact]
        public void GameObjectUpdateBuildsTheClassNamedByTheGuidsNetType()
        {
            // StrengthenMask 0x80000001 has its top bit set, so the uint must keep its high bit.
            // The guid's low 1 must survive beside the type bits.
            var equipment = new NetEquipment { Guid = (ulong)NetObjectTypes.NetEquipment << 16 | 1, Entry = 3001, Quality = 4, CurCount = 2, MaxCount = 9, SuitEntry = 12, StrengthenMask = 0x80000001, StrengthenLevel = 5 };
            var update = Wire.RoundTrip(new UpdateGameObjectPkt { Go = equipment, EnableCache = 1 });
            var received = Assert.IsType<NetEquipment>(update.Go);
            Assert.Equal((equipment.Guid, 3001, (byte)4, 2, 9, 12, 0x80000001u, (byte)5),
                (received.Guid, received.Entry, received.Quality, received.CurCount, received.MaxCount, received.SuitEntry, received.StrengthenMask, received.StrengthenLevel));

            // Both pad after a bool, so the next object field starts on a byte.
            var formation = new NetFormation { Guid = (ulong)NetObjectTypes.NetFormation << 16, Name = "Wedge", active = true, level = 3, spells = new[] { 8 } };
            formation.slotData = new[] { new FormationSlotData { slot = 1, holder = 44, effectName = "fire", baseValue = 1.5f } };
            var receivedFormation = Assert.IsType<NetFormation>(Wire.RoundTrip(new UpdateGameObjectPkt { Go = formation }).Go);
            Assert.Equal(("Wedge", true, (byte)3, 44UL, "fire", 1.5f), (receivedFormation.Name, receivedFormation.active, receivedFormation.level,
                receivedFormation.slotData[0].holder, receivedFormation.slotData[0].effectName, receivedFormation.slotData[0].baseValue));
            Assert.Equal(new[] { 8 }, receivedFormation.spells);

            var spell = new NetSpell { Guid = (ulong)NetObjectTypes.NetSpell << 16, Level = 2, CastMode = 1, Flag1 = 6, IsActive = true };
            var receivedSpell = Assert.IsType<NetSpell>(Wire.RoundTrip(new UpdateGameObjectPkt { Go = spell }).Go);
            Assert.Equal((2, 1, (byte)6, true), (receivedSpell.Level, receivedSpell.CastMode, receivedSpell.Flag1, receivedSpell.IsActive));
        }

        [Fact]
        public void GameObjectTypeWithoutAClassNeedsTheCallersFactory()
        {
            // This is a NetItem with a NetPlayer guid. The receiver goes by the guid's net type,
            // and per the test name NetPlayer has no class to build.
            var player = new NetItem { Guid = (ulong)NetObjectTypes.NetPlayer << 16, Entry = 1 };
            var sent = new UpdateGameObjectPkt { Go = player }.Serialize(new NetOutgoingMessage());
            // Assert.Throws<Exception> matches only System.Exception itself, not NetException or
            // any other subclass.
            Assert.Throws<Exception>(() => Wire.Receive(Wire.Incoming(sent)));

            var asked = new List<NetObjectTypes>();
            // The factory records each net type it is asked for and returns a NetItem, which the
            // message then fills.
            NetGameObject.InitCreateInstanceAction(type => { asked.Add(type); return new NetItem(); });
            try
            {
                var update = (UpdateGameObjectPkt)Wire.Receive(Wire.Incoming(sent));
                Assert.Equal(player.Guid, update.Go.Guid);
                // The factory is asked exactly once, for NetPlayer.
                Assert.Equal(new[] { NetObjectTypes.NetPlayer }, asked);
            }
            finally
            {
                // The hook is static, so it is handed null in finally even when an assertion above
                // fails.
                NetGameObject.InitCreateInstanceAction(null);
            }
        }
    }
}
