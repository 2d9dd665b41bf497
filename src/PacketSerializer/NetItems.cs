/*
 * Defines item and game-object payloads that extend NetGameObject serialization. Each override
 * calls its base first, then writes or reads its own fields in the same order, so a subclass's
 * data always follows its ancestors' data: for NetArtifact the order is NetGameObject, then
 * NetItem, then NetEquipment, then NetArtifact fields. Classes with empty bodies, such as NetGem
 * or NetGemSlot, use their base format unchanged.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
	public class NetStagePower : NetGameObject
	{
		public byte Level;
		public byte StatType;
		public byte CalculateType;
		public float CalculateValue;
		public int TransPoint;
		public int MaxPoint;
		public override void Serialize(NetOutgoingMessage msg)
		{
			base.Serialize(msg);
			// Wire order is CalculateValue, TransPoint, MaxPoint, then Level, StatType and
			// CalculateType, unlike the declaration order; Unserialize reads the same sequence.
			msg.Write(CalculateValue);
			msg.Write(TransPoint);
			msg.Write(MaxPoint);
			msg.Write(Level);
			msg.Write(StatType);
			msg.Write(CalculateType);
		}

		public override void Unserialize(NetIncomingMessage msg)
		{
			base.Unserialize(msg);
			CalculateValue = msg.ReadFloat();
			TransPoint = msg.ReadInt32();
			MaxPoint = msg.ReadInt32();
			Level = msg.ReadByte();
			StatType = msg.ReadByte();
			CalculateType = msg.ReadByte();
		}
	}

    public class NetEquipment : NetItem
    {
        public int SuitEntry;

        /// <summary>
        /// Sent as an unsigned 32-bit value so every bit of the mask is kept.
        /// </summary>
        public uint StrengthenMask;

        public byte StrengthenLevel;

        public override void Serialize(NetOutgoingMessage msg)
        {
            // NetItem fields come first, so a reader must consume them before SuitEntry.
            base.Serialize(msg);

            msg.Write(SuitEntry);
            msg.Write(StrengthenMask);
            msg.Write(StrengthenLevel);
        }

        /// <summary>
        /// Mirrors Serialize: base fields first, then SuitEntry, StrengthenMask and
        /// StrengthenLevel.
        /// </summary>
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            SuitEntry = msg.ReadInt32();
            StrengthenMask = msg.ReadUInt32();
            StrengthenLevel = msg.ReadByte();
        }
    }

    /// <summary>
    /// Adds four int counters after the NetEquipment fields and reads them back in the same order.
    /// </summary>
    public class NetArtifact : NetEquipment
    {
        public int Essence;

        public int MaxEssence;

        public int SchemePoint;

        public int MaxSchemePoint;

        public override void Serialize(NetOutgoingMessage msg)
        {
            // Writes the NetGameObject, NetItem and NetEquipment fields before Essence.
            base.Serialize(msg);

            msg.Write(Essence);
            msg.Write(MaxEssence);
            msg.Write(SchemePoint);
            msg.Write(MaxSchemePoint);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            Essence = msg.ReadInt32();
            MaxEssence = msg.ReadInt32();
            SchemePoint = msg.ReadInt32();
            MaxSchemePoint = msg.ReadInt32();
        }
    }

	/// <summary>
	/// NetEnchant and NetPolished share the same layout: a 32-bit float AddValue followed by one
	/// StarLevel byte.
	/// </summary>
	public class NetEnchant : NetGameObject
	{
		public float AddValue;
		public byte StarLevel;

		public override void Serialize(NetOutgoingMessage msg)
		{
			base.Serialize(msg);
			msg.Write(AddValue);
			msg.Write(StarLevel);
		}

		public override void Unserialize(NetIncomingMessage msg)
		{
			base.Unserialize(msg);
			AddValue = msg.ReadFloat();
			StarLevel = msg.ReadByte();
		}
	}

	public class NetPolished : NetGameObject
	{
		public float AddValue;
        public byte StarLevel;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(AddValue);
            msg.Write(StarLevel);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            AddValue = msg.ReadFloat();
            StarLevel = msg.ReadByte();
        }
    }

    public class NetVip : NetGameObject
    {
        public bool isReward;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // Lidgren packs a bool into a single bit; ReadBoolean on the other side takes back
            // exactly that bit.
            msg.Write(isReward);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            isReward = msg.ReadBoolean();
        }
    }

    /// <summary>
    /// Count pair plus an active flag, written as two 32-bit ints and then the one-bit bool.
    /// </summary>
    public class NetBonus : NetGameObject
    {
        public int CurCount;

        public int MaxCount;

        public bool IsActive;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(CurCount);
            msg.Write(MaxCount);
            msg.Write(IsActive);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            CurCount = msg.ReadInt32();
            MaxCount = msg.ReadInt32();
            IsActive = msg.ReadBoolean();
        }
    }

    /// <summary>
    /// Only an active flag on top of the base fields.
    /// </summary>
    public class NetGodhood : NetGameObject
    {
        public bool IsActive;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(IsActive);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            IsActive = msg.ReadBoolean();
        }
    }

    /// <summary>
    /// Appends one 32-bit Point after the base fields.
    /// </summary>
    public class NetTrainScheme : NetGameObject
    {
        public int Point;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(Point);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            Point = msg.ReadInt32();
        }
    }

    /// <summary>
    /// Empty body, so the wire format is exactly NetItem's.
    /// </summary>
    public class NetGem : NetItem
    {
    }

    public class NetMedicine : NetItem
    {
    }

    public class NetEssence : NetItem
    {
    }

    public class NetPackage : NetItem
    {
    }


    public class NetLoot : NetItem
    {
    }

    /// <summary>
    /// Empty body; serializes exactly as NetGameObject.
    /// </summary>
    public class NetGemSlot : NetGameObject
    {
    }

    /// <summary>
    /// Appends a 32-bit SellPrice and a one-byte SellType after the base fields.
    /// </summary>
    public class NetMarketSlot: NetGameObject
    {
        public int SellPrice;

        public byte SellType;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);

            msg.Write(SellPrice);
            msg.Write(SellType);
        }

        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);

            SellPrice = msg.ReadInt32();
            SellType = msg.ReadByte();
        }
    }
}
