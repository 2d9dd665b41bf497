/*
 * Declares an empty query packet and its reply, which carries an address string and an int port.
 * Neither packet overrides serialization, so the PacketSerializer base encodes both.
 */
using Lidgren.Network;

namespace Shared.PacketSerializer
{
    [PacketOpcode(Opcodes.CMSG_QUERY_SNS_SERVER)]
    public sealed class QuerySnsServerPkt : PacketSerializer
    {
        
    }

    //////////////////////////////////////////////////////////////////////////
    // internal =================================================================
    [PacketOpcode(Opcodes.SMSG_SNS_SERVER_INFO)]
    public sealed class SnsServerInfoPkt : PacketSerializer
    {
        public string ip;
        public int port;
    }
}
