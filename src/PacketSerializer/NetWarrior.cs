/*
 * A warrior object with no fields of its own; it goes over the wire as only the base Guid and
 * Entry.
 */
using Lidgren.Network;
namespace Shared.PacketSerializer
{
    public class NetWarrior : NetGameObject
    {
        
    }
}
