/*
 * Sends sample packets to itself. Each packet is serialized to an outgoing message, and its bytes
 * are wrapped as an incoming message. Receive then reads the leading 16-bit opcode, creates the
 * packet class tagged with it, unserializes the body and invokes the handler tagged with the same
 * opcode. Both opcode tables are built once by reflection from attributes, so a packet is received
 * only if its class carries PacketOpcodeAttribute and a method here carries
 * MessageHandlerAttribute. A hand-written combat attack whose target count overruns the message
 * ends in a NetException that Main catches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lidgren.Network;
using Shared;
using Shared.PacketSerializer;

namespace Example
{
    /// <summary>
    /// Plays both ends of the wire: the sender serializes packets, the receiver reads the opcode,
    /// creates the packet class that carries it and calls the handler marked with it.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Only the assembly that defines PacketSerializer is scanned. Two classes with one opcode
        /// make ToDictionary throw during static initialization, so Program fails with a
        /// TypeInitializationException before Main runs.
        /// </summary>
        static readonly Dictionary<Opcodes, Type> packetTypes = typeof(PacketSerializer).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<PacketOpcodeAttribute>() != null)
            .ToDictionary(t => t.GetCustomAttribute<PacketOpcodeAttribute>().Opcode);

        /// <summary>
        /// Only non-public static methods of Program are found, and each must take its packet class
        /// as its one parameter, because Receive passes the unserialized packet straight to Invoke.
        /// </summary>
        static readonly Dictionary<Opcodes, MethodInfo> handlers = typeof(Program).GetMethods(BindingFlags.Static | BindingFlags.NonPublic)
            .Where(m => m.GetCustomAttribute<MessageHandlerAttribute>() != null)
            .ToDictionary(m => m.GetCustomAttribute<MessageHandlerAttribute>().Opcode);

        static void Main()
        {
            // The receiver rebuilds the object from the net type in this guid, so the cast in
            // OnUpdateGameObject holds only while those bits name NetEquipment.
            var equipment = new NetEquipment
            {
                // The net type sits in bits 16-23 of the guid's low part, the realm in bits 0-15.
                Guid = (ulong)NetObjectTypes.NetEquipment << 16 | 1,
                Entry = 3001, Quality = 4, CurCount = 1, MaxCount = 1, SuitEntry = 12, StrengthenLevel = 5,
            };
            // Every packet here needs a handler below, because Receive indexes handlers by opcode
            // and a missing entry throws KeyNotFoundException.
            PacketSerializer[] packets =
            {
                new QuestRequestPkt { QuestEntry = 7, RequestType = 1 },
                new CombatAttackPkt
                {
                    Entry = 101, Attacker = 42, AttackerLastHp = 350f,
                    TargetGuids = new ulong[] { 7, 8 },
                    HpChangeEntries = new[]
                    {
                        new CombatHpChangeEntry { guid = 7, last = 100f, delta = -30f, current = 70f, hitResult = 1 },
                        new CombatHpChangeEntry { guid = 8, last = 80f, delta = -80f, current = 0f, hitResult = 4 },
                    },
                },
                new UpdateGameObjectPkt { Go = equipment, EnableCache = 1 },
                new UpdateMovementPkt { Guid = 42, MovementType = MovementTypes.Waypoints, var = new CVarList { 12.5f, 3f, "gate" } },
            };
            foreach (var pkt in packets)
            {
                NetOutgoingMessage sent = pkt.Serialize(new NetOutgoingMessage());
                // The buffer can hold more bytes than were written, so the bit length is passed to
                // bound reading.
                Receive(new NetIncomingMessage(sent.Data, sent.LengthBits));
            }

            // A combat attack whose target count is larger than what the message holds.
            var forged = new NetOutgoingMessage();
            // These values mirror the sample attack up to its target list: opcode, Entry 101,
            // Attacker 42, AttackerLastHp 350, then one more 64-bit value.
            forged.Write((ushort)Opcodes.SMSG_COMBAT_ATTACK);
            forged.Write(101);
            forged.Write(42UL);
            forged.Write(350f);
            forged.Write(0UL);
            // 1000 is read as the target count and nothing follows it, so unserializing ends in a
            // NetException before any handler runs.
            forged.Write(1000);
            try
            {
                Receive(new NetIncomingMessage(forged.Data, forged.LengthBits));
            }
            catch (NetException e)
            {
                Console.WriteLine("Malformed message refused: " + e.Message);
            }
        }

        static void Receive(NetIncomingMessage msg)
        {
            // Consumes the 16 bits that Serialize writes first, leaving the position at the body
            // that Unserialize reads.
            Opcodes opcode = (Opcodes)msg.ReadUInt16();
            var pkt = (PacketSerializer)Activator.CreateInstance(packetTypes[opcode]);
            pkt.Unserialize(msg);
            // A NetException from Unserialize reaches Main's catch as it is, but an exception
            // thrown inside a handler arrives wrapped in a TargetInvocationException, which that
            // catch does not match.
            handlers[opcode].Invoke(null, new object[] { pkt });
        }

        [MessageHandler(Opcodes.CMGS_QUEST_REQUEST)]
        static void OnQuestRequest(QuestRequestPkt pkt)
        {
            Console.WriteLine("{0}: quest {1}, request type {2}", pkt.Opcode, pkt.QuestEntry, pkt.RequestType);
        }

        [MessageHandler(Opcodes.SMSG_COMBAT_ATTACK)]
        static void OnCombatAttack(CombatAttackPkt pkt)
        {
            Console.WriteLine("{0}: spell {1} from {2} hits {3}", pkt.Opcode, pkt.Entry, pkt.Attacker, string.Join(", ", pkt.TargetGuids));
            foreach (var entry in pkt.HpChangeEntries)
                Console.WriteLine("  target {0}: hp {1} -> {2} (hit result {3})", entry.guid, entry.last, entry.current, entry.hitResult);
        }

        [MessageHandler(Opcodes.SMSG_UPDATE_GAME_OBJECT)]
        static void OnUpdateGameObject(UpdateGameObjectPkt pkt)
        {
            // A different object class in the update throws InvalidCastException, which Invoke
            // wraps.
            var equipment = (NetEquipment)pkt.Go;
            Console.WriteLine("{0}: {1} entry {2}, quality {3}, suit {4}, strengthen level {5}, realm {6}", pkt.Opcode, equipment.GetType().Name,
                equipment.Entry, equipment.Quality, equipment.SuitEntry, equipment.StrengthenLevel, GlobalDefine.GetRealmId(equipment.Guid));
        }

        [MessageHandler(Opcodes.SMSG_UPDATE_MOVEMENT)]
        static void OnUpdateMovement(UpdateMovementPkt pkt)
        {
            // string.Join calls ToString on each boxed element, so the sample prints 12.5, 3,
            // gate, with the float in the current culture's format.
            Console.WriteLine("{0}: unit {1} moves by {2} with [{3}]", pkt.Opcode, pkt.Guid, pkt.MovementType, string.Join(", ", pkt.var));
        }
    }
}
