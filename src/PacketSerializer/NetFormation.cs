/*
 * Serializes a formation as its name, level and active flag, then a length-prefixed array of slot
 * records and a length-prefixed array of spell ids. Unserialize mirrors Serialize field by field.
 * Before it allocates either array, it passes the declared count through ReadCount, which checks
 * it against the bytes still left in the message. A corrupt count therefore throws instead of
 * allocating a huge array.
 */
using System;
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetFormation : NetGameObject
    {
        /// <summary>
        /// These defaults give a fresh instance an empty name and empty arrays, so Serialize can
        /// write it without any null checks.
        /// </summary>
        public bool active = false;
        public byte level = 1;
        public String Name = "";
        public FormationSlotData[] slotData = new FormationSlotData[0];
        public int[] spells = new int[0];

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(Name);
            msg.Write(level);
            msg.Write(active);
            // This aligns to a byte boundary after the one-bit flag, so the count and slot data
            // start aligned. ReadPadBits on the reading side must match it.
            msg.WritePadBits();

            msg.Write(slotData.Length);
            foreach (var slot in slotData)
            {
                msg.Write(slot.slot);
                msg.Write(slot.effect);
                msg.Write(slot.holder);
                msg.Write(slot.level);
                msg.Write(slot.effectName);
                msg.Write(slot.effectType);
                msg.Write(slot.statType);
                msg.Write(slot.calculateType);
                msg.Write(slot.baseValue);
                msg.Write(slot.deltaValue);
            }
            msg.Write(spells.Length);
            for (int i = 0; i < spells.Length; ++i)
            {
                msg.Write(spells[i]);
            }
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            Name = msg.ReadString();
            level = msg.ReadByte();
            active = msg.ReadBoolean();
            msg.ReadPadBits();

            // 32 is the smallest wire size of one slot: 4+4+8+4 for the ints and holder, at least
            // 1 for the effectName length prefix, 1+1+1 for the three bytes and 4+4 for the
            // floats. For example, with 100 bytes left, a count of 4 (128 bytes) is rejected and a
            // count of 3 (96 bytes) passes.
            var count = ReadCount(msg, 32);
            slotData = new FormationSlotData[count];
            for (int i = 0; i < count; ++i)
            {
                // Fields are set directly on the array elements without constructing them, which
                // relies on FormationSlotData being a value type.
                slotData[i].slot = msg.ReadInt32();
                slotData[i].effect = msg.ReadInt32();
                slotData[i].holder = msg.ReadUInt64();
                slotData[i].level = msg.ReadInt32();
                slotData[i].effectName = msg.ReadString();
                slotData[i].effectType = msg.ReadByte();
                slotData[i].statType = msg.ReadByte();
                slotData[i].calculateType = msg.ReadByte();
                slotData[i].baseValue = msg.ReadFloat();
                slotData[i].deltaValue = msg.ReadFloat();
            }
            // Each spell is exactly one Int32, so 4 bytes per element is an exact bound here.
            count = ReadCount(msg, 4);
            spells = new int[count];
            for (int i = 0; i < count; ++i)
            {
                spells[i] = msg.ReadInt32();
            }

            return;
        }

        /// <summary>
        /// Reads the Int32 count and throws if it is negative or if count times minBytesPerElement
        /// is larger than the whole bytes remaining (LengthBits minus Position, divided by 8 and
        /// rounded down). The product is computed in long, so a count near Int32.MaxValue cannot
        /// overflow past the check.
        /// </summary>
        private static int ReadCount(NetIncomingMessage msg, int minBytesPerElement)
        {
            int count = msg.ReadInt32();
            long remainingBytes = ((long)msg.LengthBits - (long)msg.Position) / 8;
            if (count < 0 || (long)count * minBytesPerElement > remainingBytes)
            {
                throw new Exception(string.Format("NetFormation invalid element count {0}", count));
            }
            return count;
        }
    }
}
