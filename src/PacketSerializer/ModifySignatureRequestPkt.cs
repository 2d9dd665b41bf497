/*
 * Packet holding one signature string, bound to its opcode by its attribute.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_MODIFY_SIGNATURE_REQUEST)]
    public sealed class ModifySignatureRequestPkt : PacketSerializer
    {
        public string Signature;
    }
}
