// Stands in for ZeroMQ.ZmqContext of the clrzmq binding, which NuGet does not serve; the sockets
// it creates hand on to NetMQ. Only the members the project calls.
using NetMQ;

namespace ZeroMQ
{
    public class ZmqContext : System.IDisposable
    {
        public static ZmqContext Create() => new ZmqContext();

        public ZmqSocket CreateSocket(SocketType type) => new ZmqSocket(type);

        /// <summary>
        /// Ends NetMQ's background work without waiting for unsent messages.
        /// </summary>
        public void Terminate() => NetMQConfig.Cleanup(false);

        public void Dispose()
        {
        }
    }
}
