using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
namespace RadioControl
{
    /// <summary>
    /// Builds one tagged text packet per spectrum sweep and sends it over UDP to the host and port
    /// taken from settings.
    /// </summary>
    internal static class UdpReporter
    {
        static string message;
        private static string streamName;
        static int port;
        static IPAddress remoteAddress;
        private static UdpClient udpClient;
        private static string packMode = "INST";

        /// <summary>
        /// A parse failure is swallowed, leaving the earlier address, port and name in place.
        /// </summary>
        static public void LoadUdpConfig()
        {
            // Init IP address of remote host:
            try
            {
                remoteAddress = IPAddress.Parse(ElmeLix.Properties.Settings.Default.UDP_IPAddress);
                port = ElmeLix.Properties.Settings.Default.UDP_Port;
                streamName = ElmeLix.Properties.Settings.Default.UDP_StreamName;
            }
            catch (Exception)
            {
            }

        }

        public static void SendReport(string date, string time, string frequency, int referenceLevel, double[] data)
        {
            string dataText = ""; // spectrum values formatted as text
            // A new client is created for every report and the previous one is closed first.
            if (udpClient != null) udpClient.Close();
            udpClient = new UdpClient();
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

            message = "<CALLSIGN>" + streamName // Name of the stream
                               + "</CALLSIGN>" + Environment.NewLine
                               + "<TIME>" + date + " " + time
                               + "</TIME>" + Environment.NewLine
                               + "<PACKMODE>" +  packMode  +"</PACKMODE>" + Environment.NewLine
                               + "<FREQ>" + frequency
                               + "</FREQ>" + Environment.NewLine;

            dataText = FormatData( data, referenceLevel);
            // The data values are wrapped in opening and closing DATA tags.
            message = message + "<DATA>" + dataText + "</DATA>" + Environment.NewLine;

            // Send the UDP packet to the configured host
            try
            {
                udpClient.Connect(remoteAddress, port);

                // Creates a byte packet to send
                Byte[] sendBytes = Encoding.ASCII.GetBytes(message);
                // Sends a message to the host to which you have connected.
                int sent = udpClient.Send(sendBytes, sendBytes.Length);


            }
            catch (Exception)
            {
            }
        }


        private static string FormatData(double[] values, int referenceLevel)
        {
            string dataText = "";
            string value;
            // The last value is handled after the loop so the list has no trailing comma.
            for (int i = 0; i < values.Length - 1; i++)
            {
                // Values are rounded to whole numbers and offset by the reference level; any
                // result with a minus sign becomes zero, so 25.6 with level 30 gives 0 and 42
                // gives 12.
                value = Convert.ToString(Convert.ToInt32(values[i]) - referenceLevel);
                if (value.Contains("-"))
                {
                    value = "0";
                }
                dataText = dataText + value + ",";
            }
            // On an empty array the index is -1 and the exception is caught, so the result is an
            // empty string.
            try
            {
                value = Convert.ToString(Convert.ToInt32(values[values.Length - 1]) - referenceLevel);
                if (value.Contains("-"))
                {
                    value = "0";
                }
                dataText += value;
            }
            catch (Exception)
            {
            }
            return dataText;
        }

    }
}
