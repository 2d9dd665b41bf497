// Stand-in for the Lidgren.Network library, written from Shared's calls: not the real library.
using System;

namespace Lidgren.Network
{
    /// <summary>
    /// Thrown for a message that does not hold what its reader asks for.
    /// </summary>
    public class NetException : Exception
    {
        public NetException(string message)
            : base(message)
        {
        }
    }
}
