/*
 * Declares a battle result packet that keeps its result as a byte, and an empty confirmation
 * packet.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_BATTLE_RESULT)]
    public sealed class BattleResultPkt : PacketSerializer
    {
        /// <summary>
        /// Backing byte for Result; the property casts between it and BattleResults.
        /// </summary>
        byte result;
        public BattleResults Result
        {
            get { return (BattleResults)result; }
            set { result = (byte)value; }
        }
    }

    [PacketOpcode(Opcodes.CMSG_CONFIRM_BATTLE_RESULT)]
    public sealed class ConfirmBattleResultPkt : PacketSerializer
    {

    }
}
