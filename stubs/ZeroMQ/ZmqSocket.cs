// Stands in for ZeroMQ.ZmqSocket of the clrzmq binding, which NuGet does not serve; it hands on to
// NetMQ's subscriber socket. Only the members the project calls.
using System.Text;
using NetMQ;
using NetMQ.Sockets;

namespace ZeroMQ
{
    public class ZmqSocket : System.IDisposable
    {
        private readonly SubscriberSocket socket;

        internal ZmqSocket(SocketType type)
        {
            socket = new SubscriberSocket();
        }

        public void SubscribeAll() => socket.SubscribeToAnyTopic();

        public void UnsubscribeAll() => socket.Unsubscribe("");

        public void Connect(string endpoint) => socket.Connect(endpoint);

        /// <summary>
        /// Waits for the next message and returns it as text.
        /// </summary>
        public string Receive(Encoding encoding) => socket.ReceiveFrameString(encoding);

        public void Close() => socket.Close();

        public void Dispose() => socket.Dispose();
    }
}
