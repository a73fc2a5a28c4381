using System;
using System.Net;
using System.Net.Sockets;

namespace RadioControl
{
    public static partial class TransmitState
    {
        /// <summary>
        /// Opens a UDP socket on the given local port of every interface. The port may be bound
        /// again at once after an earlier session closed it.
        /// </summary>
        private static UdpClient OpenUdpClient( int localPort, string name )
        {
            UdpClient client = new UdpClient();
            try
            {
                client.Client.SetSocketOption( SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true );
                client.Client.Bind( new IPEndPoint( IPAddress.Any, localPort ) );
                return client;
            }
            catch ( SocketException socketError )
            {
                client.Close();
                PostStatus( name + socketError.Message );
                throw;
            }
        }
    }
}
