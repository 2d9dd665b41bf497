/*
 * Serializes a warrior seat as three ints appended after the base Guid and Entry.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetWarriorSeat : NetGameObject
    {
        public int CooldownID;
        public int WarriorEntry;
        public int FosterType;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // WarriorEntry is written before CooldownID, the reverse of the declaration order. The
            // reader follows the written order, not the declared one.
            msg.Write(WarriorEntry);
            msg.Write(CooldownID);
            msg.Write(FosterType);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            WarriorEntry = msg.ReadInt32();
            CooldownID   = msg.ReadInt32();
            FosterType   = msg.ReadInt32();
        }
    }
}
