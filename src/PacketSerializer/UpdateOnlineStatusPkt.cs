/*
 * Carries a target GUID, an online status byte, a signature flag byte and the signature text, with
 * no serialization override.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.SMSG_UPDATE_ONLINESTATUS)]
    public sealed class UpdateOnlineStatusPkt : PacketSerializer
    {
        public ulong TargetGuid;
        public byte OnlineStatus;

        public byte WithSignature;
        public string Signature;
    }
}
