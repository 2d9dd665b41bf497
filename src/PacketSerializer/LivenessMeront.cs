/*
 * Two game objects that each append one value after the base Guid and Entry: the task carries its
 * current count as an int, and the award carries a reward flag.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetLivenessTask : NetGameObject
    {
        public int CurNum;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            msg.Write(CurNum);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            CurNum = msg.ReadInt32();
        }
    }

    public class NetLivenessAward : NetGameObject
    {
        public bool IsReward;

        public override void Serialize(NetOutgoingMessage msg)
        {
            base.Serialize(msg);
            // Lidgren writes a bool as a single bit and no padding follows, so anything written
            // after this object starts mid-byte.
            msg.Write(IsReward);
        }
        public override void Unserialize(NetIncomingMessage msg)
        {
            base.Unserialize(msg);
            IsReward = msg.ReadBoolean();
        }
    }
}
