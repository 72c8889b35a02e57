// Stand-in for LotusAPI's stream helper (outside library).
using System.Net.Sockets;

namespace LotusAPI
{
    public static class StreamExtensions
    {
        /// <summary>Discards whatever the stream has waiting to be read.</summary>
        public static void FlushStream(this NetworkStream ns)
        {
            var buffer = new byte[4096];
            while (ns.DataAvailable) ns.Read(buffer, 0, buffer.Length);
        }
    }
}
