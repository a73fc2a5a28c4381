/*
 * Runs a small TCP server that answers radio-control requests and passes frequency and mode
 * changes on to a FrequencyMonitor. The constructor builds the listener and its accept thread, and
 * Start launches that thread. Each accepted client gets its own thread, which runs HandleClientV69
 * or HandleClientLegacy depending on a setting. Both handlers read framed UTF-16 requests, match
 * the upper-cased text against embedded strings, and answer through SendPacket or
 * SendPacketAndFlush. All client threads share radioModel, currentMode and frequencyQueried, so a
 * value written by one connection is seen by every other.
 */
using System.Net.Sockets;
using System;
using System.IO;

namespace RadioControl
{
    internal class HrdServer
    {
        /// <summary>
        /// One request frame: four little-endian UInt32 header fields read in this order, then
        /// Length - 16 payload bytes. For example, Length 40 leaves 24 payload bytes, which is 12
        /// UTF-16 characters.
        /// </summary>
        public struct PacketHeader
        {
            public UInt32 Length;  // Length of message, including the 16-byte header
            public UInt32 Magic;
            public UInt32 Type;
            public UInt32 Sequence;
            public byte[] Payload; // Data, variable length, UTF-16 string. Included in the length field
        }

        /// <summary>
        /// ModeCodeIds and the two name tables below are parallel arrays of 13 entries.
        /// LookupModeCode turns a match at index i in a name table into ModeCodeIds[i], so all
        /// three must keep the same length and order.
        /// </summary>
        private static readonly int[] ModeCodeIds = { 7125, 7365, 7150, 8296, 8291, 39826, 39839, 39848, 39855, 39868, 39881, 39890, 39901 };
        private static readonly int[] BandAModeNameIds = { 23438, 23443, 23448, 23453, 23458, 23463, 23468, 23473, 23478, 39806, 39811, 39816, 39821 };
        private static readonly int[] BandBModeNameIds = { 23483, 17641, 23488, 23493, 17636, 23498, 17631, 23508, 23503, 39910, 39915, 39920, 39925 };

        /// <summary>
        /// ModeKeyIds[i] selects ModeCommandIds[i] or AltModeCommandIds[i] in SendModeCommand, so
        /// these tables need 8 entries each in matching order. V69ModeKeyIds differs from
        /// ModeKeyIds only at positions 5 and 7.
        /// </summary>
        private static readonly int[] ModeKeyIds = { 7125, 7365, 39839, 8296, 8291, 41016, 7150, 8301 };
        private static readonly int[] V69ModeKeyIds = { 7125, 7365, 39839, 8296, 8291, 14736, 7150, 39826 };
        private static readonly int[] ModeCommandIds = { 17797, 17808, 41005, 17830, 17841, 41029, 17819, 17861 };
        private static readonly int[] AltModeCommandIds = { 41079, 41090, 41101, 41112, 41123, 41134, 41145, 41156 };

        /// <summary>
        /// Created in the constructor, started on listenerThread and stopped by Stop. Stopping it
        /// makes the blocking accept in ListenForClients throw, which ends that loop.
        /// </summary>
        private System.Net.Sockets.TcpListener listener;
        private System.Threading.Thread listenerThread;
        private FrequencyMonitor frequencyMonitor;
        /// <summary>
        /// Assigned only the string read for id 39403 in this class, once per legacy connection and
        /// once per V69 request.
        /// </summary>
        private string currentMode;
        /// <summary>
        /// Seeded from settings, then overwritten by frequencyMonitor.ReadStatus() when a legacy
        /// client connects and on every V69 request. It decides how many digits are written in
        /// frequency commands.
        /// </summary>
        private string radioModel = ElmeLix.Properties.Settings.Default.ModelOfYaesu;

        public int ConnectionCount = 0;
        /// <summary>
        /// Set to true the first time a V69 client asks for the frequency, and never reset in this
        /// class. From then on it changes several V69 replies and chooses SendPacket over
        /// SendPacketAndFlush.
        /// </summary>
        private bool frequencyQueried = false;
        /// <summary>
        /// Only builds the listener and thread; nothing listens until Start. Any exception from
        /// setup is swallowed, which leaves listener and listenerThread null.
        /// </summary>
        public HrdServer(FrequencyMonitor frequencyMonitor)
        {
            this.frequencyMonitor = frequencyMonitor;
            // Initialize TCP object listener
            try
            {
                // Binds to every local interface on the configured port.
                listener = new TcpListener(System.Net.IPAddress.Any, ElmeLix.Properties.Settings.Default.HRDServerPort);
                listenerThread = new System.Threading.Thread
                    (new System.Threading.ThreadStart(ListenForClients));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs ListenForClients on the thread made in the constructor. A Thread can be started
        /// only once, so calling Start a second time throws.
        /// </summary>
        public void Start()
        {
            listenerThread.Start();
        }
        /// <summary>
        /// Stopping the listener first ends any blocking AcceptTcpClient call. Any exception from
        /// either call is swallowed. Client threads that are already running are not touched here.
        /// </summary>
        public void Stop()
        {
            try
            {
                listener.Stop();
                listenerThread.Abort();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Accepts clients until an exception ends the loop, usually because Stop closed the
        /// listener, and starts one thread per client.
        /// </summary>
        private void ListenForClients()
        {
            try
            {
                listener.Start();

                // Enter the listening loop.
                while (true)
                {

                    TcpClient client = listener.AcceptTcpClient();
                    System.Threading.Thread clientThread;

                    // The setting is read again for each new client, so a change affects only
                    // connections accepted after it.
                    switch (ElmeLix.Properties.Settings.Default.HRDVersion69)
                    {
                        case true:
                            clientThread = new System.Threading.Thread
                                (HandleClientV69);
                            clientThread.Start(client);
                            break;

                        default:
                            clientThread = new System.Threading.Thread
                                (HandleClientLegacy);
                            clientThread.Start(client);
                            break;
                    }

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Serves one legacy client until reading or parsing fails. Commands are tested in order
        /// with Contains, so a request that holds several keys is handled by the earliest matching
        /// branch. Model and mode are read once per connection, not once per request.
        /// </summary>
        public void HandleClientLegacy(object state)
        {
            TcpClient client = (TcpClient)state;
            System.IO.BinaryReader reader = new BinaryReader(client.GetStream());
            System.IO.BinaryWriter writer = new BinaryWriter(client.GetStream());

            // Written to the field shared by all connections, so this also changes which digit
            // count other live sessions use.
            radioModel = frequencyMonitor.ReadStatus(); //Model of transceiver

            currentMode = EmbeddedStrings.ReadString(39403);
            //Transceiver mode

            while (true)
            {
                try
                {
                    String modeCodeA, modeCodeB;
                    PacketHeader header = default(PacketHeader);

                    header.Length = reader.ReadUInt32();
                    header.Magic = reader.ReadUInt32();
                    header.Type = reader.ReadUInt32();
                    header.Sequence = reader.ReadUInt32();
                    // For a Length under 16 the count is negative; ReadBytes throws for that, and
                    // the catch at the end of the loop closes the session. A stream that ends
                    // early returns fewer bytes, and GetString below then throws for the same
                    // reason.
                    header.Payload = ReadPayload(reader,
                        (int)header.Length - 16);

                    if (header.Length == 0)
                        return;

                    String command
                        = System.Text.Encoding.Unicode.GetString(header.Payload, 0, Convert.ToInt32(header.Length) - 16);

                    // Upper-casing makes every key comparison below case-insensitive on the client
                    // side.
                    command = command.ToUpper();

                    if (command != null)
                    {
                        if (command.Contains(EmbeddedStrings.ReadString(39422)))
                        {
                            if (command.Contains(EmbeddedStrings.ReadString(39429)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(39442), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39475)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(39498), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39507)))
                            {
                                // Leading zeros are stripped, so a reading of "007074000" is sent
                                // as "7074000".
                                String frequency = frequencyMonitor.ReadFrequencyA().TrimStart(new char[1] { '0' });

                                SendPacket(frequency, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39534)))
                            {
                                // The reply depends on the setting at the time of each request,
                                // not at connection time.
                                if (ElmeLix.Properties.Settings.Default.HRDVersion6)
                                    SendPacket(EmbeddedStrings.ReadString(39555) + currentMode, writer);
                                else
                                    SendPacket(EmbeddedStrings.ReadString(39560), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39583)))
                            {
                                if (ElmeLix.Properties.Settings.Default.HRDVersion6)
                                    SendPacket(EmbeddedStrings.ReadString(39403), writer);
                                else
                                    SendPacket(EmbeddedStrings.ReadString(39602), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39621)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(17677), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39652)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(23810), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39675)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(23807), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39712)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(39733), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39740)))
                            {
                                // Both VFO frequencies are joined by the separator string read for
                                // id 23513.
                                SendPacket(frequencyMonitor.ReadFrequencyA() + EmbeddedStrings.ReadString(23513) + frequencyMonitor.ReadFrequencyB(), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39771)))
                            {
                                modeCodeA = GetModeCode();
                                // If the band-B reading matches none of the known names, the raw
                                // reading is sent instead of a mode code.
                                modeCodeB = LookupModeCode(frequencyMonitor.ReadBandB(), BandBModeNameIds) ?? frequencyMonitor.ReadBandB();

                                // Collapses the monitor's mode to one of two flag strings: the
                                // string for id 23807 when it equals the string for id 39930,
                                // otherwise the string for id 39937.
                                String modeFlag = frequencyMonitor.ReadMode();
                                if (modeFlag == EmbeddedStrings.ReadString(39930))
                                    modeFlag = EmbeddedStrings.ReadString(23807);
                                else
                                    modeFlag = EmbeddedStrings.ReadString(39937);

                                String reply;
                                if (ElmeLix.Properties.Settings.Default.HRDVersion6)
                                {
                                    if (currentMode == EmbeddedStrings.ReadString(39944) || currentMode == EmbeddedStrings.ReadString(39957))
                                    {
                                        reply = EmbeddedStrings.ReadString(39972) + modeCodeA + EmbeddedStrings.ReadString(39985);
                                        reply += EmbeddedStrings.ReadString(39988);
                                        reply += EmbeddedStrings.ReadString(40007);
                                        reply += EmbeddedStrings.ReadString(40032);
                                        reply += EmbeddedStrings.ReadString(40055);
                                    }
                                    else if (currentMode == EmbeddedStrings.ReadString(40084) || currentMode == EmbeddedStrings.ReadString(40103))
                                    {
                                        reply = EmbeddedStrings.ReadString(40122);
                                        reply = reply + EmbeddedStrings.ReadString(39972) + modeCodeA + EmbeddedStrings.ReadString(39985);
                                        reply += EmbeddedStrings.ReadString(40135);
                                        reply += EmbeddedStrings.ReadString(40148);
                                        reply += EmbeddedStrings.ReadString(40032);
                                        reply += EmbeddedStrings.ReadString(40173);
                                    }
                                    else if (currentMode == EmbeddedStrings.ReadString(39403))
                                    {
                                        // The flag is appended only when the request holds both
                                        // key strings; otherwise the reply carries just the prefix
                                        // and the band-A code.
                                        if (command.Contains(EmbeddedStrings.ReadString(40204)) && command.Contains(EmbeddedStrings.ReadString(40213)))
                                            reply = EmbeddedStrings.ReadString(39972) + modeCodeA + EmbeddedStrings.ReadString(39985) + modeFlag;
                                        else
                                            reply = EmbeddedStrings.ReadString(39972) + modeCodeA;
                                    }
                                    else
                                        reply = BuildModeReply(modeCodeA, modeCodeB);
                                }
                                else
                                    reply = BuildModeReply(modeCodeA, modeCodeB);

                                SendPacket(reply, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40319)))
                            {
                                String reply;
                                if (ElmeLix.Properties.Settings.Default.HRDVersion6)
                                {
                                    if (currentMode == EmbeddedStrings.ReadString(40084) || currentMode == EmbeddedStrings.ReadString(40103) || currentMode == EmbeddedStrings.ReadString(39944))
                                        reply = EmbeddedStrings.ReadString(40346);
                                    else if (currentMode == EmbeddedStrings.ReadString(39403))
                                        reply = EmbeddedStrings.ReadString(7116);
                                    else
                                        reply = EmbeddedStrings.ReadString(40431);
                                }
                                else
                                    reply = EmbeddedStrings.ReadString(40431);

                                SendPacket(reply, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40534)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(40583), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40646)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(40583), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40705)))
                            {
                                // If the mode matches neither string, no packet is sent, and the
                                // client gets no reply to this request.
                                String mode = frequencyMonitor.ReadMode();

                                if (mode == EmbeddedStrings.ReadString(39930))
                                    SendPacket(EmbeddedStrings.ReadString(23807), writer);
                                else if (mode == EmbeddedStrings.ReadString(39937))
                                    SendPacket(EmbeddedStrings.ReadString(17677), writer);
                            }
                            else
                                SendPacket(EmbeddedStrings.ReadString(23807), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40746)))
                        {
                            // Sends one of two commands depending on the current mode, so repeated
                            // requests alternate between them.
                            if (frequencyMonitor.ReadMode() == EmbeddedStrings.ReadString(39937))
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40791));
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            }
                            else
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40800));
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            }
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40809)))
                        {
                            frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40791));
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40854)))
                        {
                            // Drops the first 21 characters of the request and then the last 3,
                            // leaving the frequency digits. For example, a 33-character request
                            // keeps characters 21 to 29, which is 9 digits.
                            String frequency = command.Remove(0, 21);
                            Int32 length = frequency.Length - 3;

                            frequency = frequency.Substring(0, length);

                            // PadLeft only adds zeros and never truncates, so "7074000" becomes
                            // "007074000" for nine digits or "07074000" for eight, while a longer
                            // value is sent unchanged.
                            if (UsesNineDigitFrequency())
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                            }
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40910)))
                        {
                            string rest, frequency;

                            // Takes the text from two characters after the first 'Z' up to the
                            // next space. With no 'Z' only the first character is dropped. With no
                            // space Substring throws, and the session ends in the outer catch.
                            Int32 zIndex = command.IndexOf('Z');
                            rest = command.Remove(0, zIndex + 2);
                            Int32 spaceIndex = rest.IndexOf(' ');
                            frequency = rest.Substring(0, spaceIndex);

                            if (UsesNineDigitFrequency())
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                            }

                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40941)))
                        {
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40966)))
                        {
                            // The first key found in the request picks the command sent to the
                            // radio. The client is answered whether or not any key matched.
                            SendModeCommand(command, ModeKeyIds, ModeCommandIds);
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(41040)))
                        {
                            // Uses the same keys as above but sends the alternate command table.
                            SendModeCommand(command, ModeKeyIds, AltModeCommandIds);
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(41167)))
                        {
                            SendModeCommand(command, ModeKeyIds, ModeCommandIds);
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(41202)))
                        {
                            SendModeCommand(command, ModeKeyIds, ModeCommandIds);
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                    }
                }
                catch (Exception)
                {
                    // Any read, decode or parse error ends this client's loop without closing the
                    // TcpClient here.
                    return;
                }
            }
        }
        /// <summary>
        /// Frames a reply with a fixed magic, a fixed type and sequence 0, followed by UTF-16LE
        /// text. The length is counted with the suffix read for id 41254, while the bytes copied
        /// use the suffix read for id 41247. The buffer is sized by the first, so the two suffixes
        /// must encode to the same byte count. For a 7-character payload with a 1-character suffix,
        /// Length is 14 + 2 + 16 = 32.
        /// </summary>
        public void SendPacket(String payload, System.IO.BinaryWriter writer)
        {
            UInt32 sequence = 0;
            UInt32 magic = 0x1234ABCD;
            UInt32 type = 0xABCD1234;
            byte[] data = System.Text.Encoding.Unicode.GetBytes(payload + EmbeddedStrings.ReadString(41247));
            UInt32 length = (UInt32)(System.Text.Encoding.Unicode.GetByteCount(payload + EmbeddedStrings.ReadString(41254)) + 16);

            byte[] buffer = new byte[(Int32)length];
            // BitConverter uses the machine's byte order. BinaryReader on the other side of this
            // protocol reads little-endian, so the two agree on little-endian hosts.
            System.Array.Copy(System.BitConverter.GetBytes(length), 0, buffer, 0, 4);
            System.Array.Copy(System.BitConverter.GetBytes(magic), 0, buffer, 4, 4);
            System.Array.Copy(System.BitConverter.GetBytes(type), 0, buffer, 8, 4);
            System.Array.Copy(System.BitConverter.GetBytes(sequence), 0, buffer, 12, 4);
            System.Array.Copy(data, 0, buffer, 16, data.Length);
            // No Flush is called here, unlike SendPacketAndFlush.
            writer.Write(buffer);
        }
        /// <summary>
        /// Serves one V69 client. Unlike the legacy handler, it re-reads the radio model, resets
        /// currentMode and reads band A on every request. Several replies and flush choices depend
        /// on the shared frequencyQueried flag.
        /// </summary>
        public void HandleClientV69(object state)
        {
            TcpClient client = (TcpClient)state;
            System.IO.BinaryReader reader = new BinaryReader(client.GetStream());
            System.IO.BinaryWriter writer = new BinaryWriter(client.GetStream());

            while (true)
            {
                try
                {
                    String modeCode;
                    PacketHeader header = default(PacketHeader);

                    header.Length = reader.ReadUInt32();
                    // A zero length is checked before the rest of the header is read, so the
                    // session ends cleanly at that point.
                    if (header.Length == 0)
                        return;

                    header.Magic = reader.ReadUInt32();
                    header.Type = reader.ReadUInt32();
                    header.Sequence = reader.ReadUInt32();

                    // The payload size works out to Length - 16. For example, Length 40 gives
                    // remaining 28 and reads 24 bytes. Length 16 reads nothing. Lengths of 12 or
                    // less get an empty payload. Lengths 13 to 15 pass a negative count, which
                    // throws and ends the session.
                    Int32 remaining = (int)header.Length - 12;
                    if (remaining > 0)
                        header.Payload = ReadPayload(reader, remaining - 4);
                    else
                        header.Payload = new byte[0];

                    modeCode = frequencyMonitor.ReadBandA();
                    String command = "";

                    if (header.Payload.Length != 0)
                    {
                        // new char[1] holds a single '\0', so this strips trailing NUL characters
                        // before the text is upper-cased. An empty payload leaves command as "".
                        command = System.Text.Encoding.Unicode.GetString(header.Payload).TrimEnd(new char[1]);
                        command = command.ToUpper();
                    }

                    radioModel = frequencyMonitor.ReadStatus();
                    currentMode = EmbeddedStrings.ReadString(39403);
                    if (command != null)
                    {
                        if (command.Contains(EmbeddedStrings.ReadString(39422)))
                        {
                            if (command.Contains(EmbeddedStrings.ReadString(39429)))
                            {
                                SendPacketAndFlush(EmbeddedStrings.ReadString(39442), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39475)))
                            {
                                SendPacketAndFlush(EmbeddedStrings.ReadString(39498), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39534)))
                            {
                                // Before any frequency request the first prefix is the string for
                                // id 23813; after one it is the string for id 23810.
                                SendPacketAndFlush((frequencyQueried ? EmbeddedStrings.ReadString(23810) : EmbeddedStrings.ReadString(23813)) + EmbeddedStrings.ReadString(11169) + currentMode.Trim(), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39652)))
                            {
                                SendPacketAndFlush(frequencyQueried ? EmbeddedStrings.ReadString(23810) : EmbeddedStrings.ReadString(23813), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(41261)))
                            {
                                SendPacketAndFlush(EmbeddedStrings.ReadString(41360), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(41377)))
                            {
                                modeCode = GetModeCode();
                                // Band-A's mode code is written into both mode slots of the reply.
                                SendPacketAndFlush(frequencyMonitor.ReadFrequencyA() + EmbeddedStrings.ReadString(41571) + frequencyMonitor.ReadFrequencyB() + EmbeddedStrings.ReadString(41574) + modeCode + EmbeddedStrings.ReadString(41593) + modeCode + EmbeddedStrings.ReadString(39985), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(41801)))
                            {
                                // Frequency A is reported in both positions of this reply.
                                SendPacketAndFlush(frequencyMonitor.ReadFrequencyA() + EmbeddedStrings.ReadString(41571) + frequencyMonitor.ReadFrequencyA() + EmbeddedStrings.ReadString(41820), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39507)))
                            {
                                // Marks the shared flag for all connections, which switches later
                                // replies to the unflushed SendPacket path.
                                frequencyQueried = true;
                                String frequency = frequencyMonitor.ReadFrequencyA().TrimStart(new char[1] { '0' });

                                SendPacket(frequency, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39583)))
                            {
                                SendPacket(currentMode, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(41823)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(23807), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39675)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(23807), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40534)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(41840), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(41939)))
                            {
                                String code = GetModeCode();
                                SendPacket(EmbeddedStrings.ReadString(39972) + code, writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(39712)))
                            {
                                SendPacket(EmbeddedStrings.ReadString(41988), writer);
                            }
                            else if (command.Contains(EmbeddedStrings.ReadString(40705)))
                            {
                                String mode = frequencyMonitor.ReadMode();

                                // Uses Contains rather than equality. If neither string is found,
                                // no reply is sent.
                                if (mode.Contains(EmbeddedStrings.ReadString(23807)))
                                    SendPacket(EmbeddedStrings.ReadString(23807), writer);
                                else if (mode.Contains(EmbeddedStrings.ReadString(17677)))
                                    SendPacket(EmbeddedStrings.ReadString(17677), writer);
                            }
                            else
                                SendPacket(EmbeddedStrings.ReadString(23807), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(41999)))
                        {
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(42018)))
                        {
                            SendPacket(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40854)))
                        {
                            // Only the first 21 characters are removed, and the rest is padded as
                            // it stands. Here the model check is written inline instead of through
                            // UsesEightDigitFrequency and covers two of its four models.
                            String frequency = command.Remove(0, 21);

                            if (radioModel == EmbeddedStrings.ReadString(42041) || radioModel == EmbeddedStrings.ReadString(42068))
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                            }
                            else
                            {
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                            }

                            if (frequencyQueried)
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            else
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(42095)))
                        {
                            // Keeps only the text after the first ']', then splits it on spaces.
                            // For "X Y 7074000 Z W" the third part, 7074000, is the frequency and
                            // the fifth, W, is the mode. Fewer than three parts, or a non-numeric
                            // third part, sends nothing to the radio but still answers.
                            string text = command;

                            Int32 bracketIndex = text.IndexOf(']');
                            if (bracketIndex >= 0)
                                text = text.Substring(bracketIndex + 1);

                            string[] parts
                                = text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                            if (parts.Length >= 3 && Int64.TryParse(parts[2], out Int64 frequency))
                            {
                                modeCode = parts.Length >= 5 ? parts[4] : "";

                                if (UsesEightDigitFrequency())
                                {
                                    // Converting the parsed Int64 back to text drops any leading
                                    // zeros before padding, so "07074000" and "7074000" give the
                                    // same command.
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + (Convert.ToString(frequency)).PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                                }
                                else
                                {
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + (Convert.ToString(frequency)).PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                                }

                                if (modeCode.Length > 0)
                                {
                                    // The whole request is searched for a mode key, not only the
                                    // fifth part, so a key found elsewhere in the text also
                                    // matches.
                                    SendModeCommand(command, V69ModeKeyIds, ModeCommandIds);
                                }
                            }

                            SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(40910)))
                        {
                            try
                            {
                                String rest;
                                String frequency;

                                // Parses like the legacy branch: the text after the first 'Z' plus
                                // one character, up to the next space.
                                Int32 zIndex = command.IndexOf('Z');
                                rest = command.Remove(0, zIndex + 2);
                                Int32 spaceIndex = rest.IndexOf(' ');
                                frequency = rest.Substring(0, spaceIndex);

                                if (UsesEightDigitFrequency())
                                {
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                                }
                                else
                                {
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40905) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                                }

                                // The single character after the space decides whether the same
                                // frequency is also sent with the second command string (id
                                // 42166). If the space is the last character, this throws after
                                // the first command was already sent, and the catch below still
                                // answers.
                                String splitFlag = rest.Substring(spaceIndex + 1, 1);
                                if (splitFlag != EmbeddedStrings.ReadString(23807))
                                {
                                    if (UsesEightDigitFrequency())
                                    {
                                        frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(42166) + frequency.PadLeft(8, '0') + EmbeddedStrings.ReadString(18086));
                                    }
                                    else
                                    {
                                        frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(42166) + frequency.PadLeft(9, '0') + EmbeddedStrings.ReadString(18086));
                                    }
                                }
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                            }
                            catch (Exception)
                            {
                                // A malformed request is still acknowledged, so the client does
                                // not wait for a reply.
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                            }
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(41167)))
                        {
                            // A request with no known mode key is always flushed. A matched
                            // request is flushed only until the first frequency query.
                            if (!SendModeCommand(command, V69ModeKeyIds, ModeCommandIds))
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                            else if (frequencyQueried)
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            else
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(42171)))
                        {
                            // Sends the opposite of the legacy toggle mapping: the command for id
                            // 40800 when the mode equals the string for id 39930, otherwise the
                            // one for id 40791.
                            if (frequencyMonitor.ReadMode() == EmbeddedStrings.ReadString(39930))
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40800));
                            else
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40791));

                            if (frequencyQueried)
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            else
                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                        }
                        else if (command.Contains(EmbeddedStrings.ReadString(42194)))
                        {
                            if (frequencyQueried)
                            {
                                // Once a frequency has been queried, the mode is read but ignored,
                                // and the same command is sent every time.
                                frequencyMonitor.ReadMode();
                                frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40791));
                                SendPacket(EmbeddedStrings.ReadString(11184), writer);
                            }
                            else
                            {
                                if (frequencyMonitor.ReadMode() == EmbeddedStrings.ReadString(39930))
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40791));
                                else
                                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(40800));

                                SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                            }
                        }
                        else
                            SendPacketAndFlush(EmbeddedStrings.ReadString(11184), writer);
                    }
                }
                catch (Exception)
                {
                    // Ends this client's loop on any failure, including a closed stream.
                    return;
                }
            }
        }
        /// <summary>
        /// Reads exactly count bytes when the stream has them, in chunks of up to 4096. For count
        /// 10000 it takes 4096, 4096 and then 1808. If the stream ends first it returns what was
        /// read, so the result can be shorter than count. A count of 0 returns an empty array; a
        /// negative count goes to ReadBytes, which throws.
        /// </summary>
        private static byte[] ReadPayload(BinaryReader reader, int count)
        {
            if (count <= 0)
                return reader.ReadBytes(count);

            using (MemoryStream payload = new MemoryStream())
            {
                byte[] chunk = new byte[4096];
                while (payload.Length < count)
                {
                    int read = reader.Read(chunk, 0, (int)Math.Min(chunk.Length, count - payload.Length));
                    if (read == 0)
                        break;
                    payload.Write(chunk, 0, read);
                }
                return payload.ToArray();
            }
        }
        /// <summary>
        /// Turns the band-A reading into a mode code through the band-A name table. If there is no
        /// match it returns a fresh raw band-A reading, which can differ from the first if the
        /// radio changed in between.
        /// </summary>
        private String GetModeCode()
        {
            string mode
                        = frequencyMonitor.ReadBandA(); //Transceiver Mode

            return LookupModeCode(mode, BandAModeNameIds) ?? frequencyMonitor.ReadBandA();
        }
        /// <summary>
        /// Returns the code at the index of the first name that equals mode exactly, or null when
        /// none match. Callers substitute the raw reading for null.
        /// </summary>
        private static String LookupModeCode(string mode, int[] modeNameIds)
        {
            for (int i = 0; i < modeNameIds.Length; i++)
            {
                if (mode == EmbeddedStrings.ReadString(modeNameIds[i]))
                    return EmbeddedStrings.ReadString(ModeCodeIds[i]);
            }

            return null;
        }
        /// <summary>
        /// Concatenates fixed pieces around the band-A and band-B codes; the order of the pieces is
        /// the reply layout.
        /// </summary>
        private String BuildModeReply(string modeCodeA, string modeCodeB)
        {
            String reply = EmbeddedStrings.ReadString(40218) + modeCodeA + EmbeddedStrings.ReadString(39985);
            reply = reply + EmbeddedStrings.ReadString(40241) + modeCodeB + EmbeddedStrings.ReadString(39985);
            reply += EmbeddedStrings.ReadString(40262);
            reply += EmbeddedStrings.ReadString(40148);
            reply += EmbeddedStrings.ReadString(40283);
            reply += EmbeddedStrings.ReadString(40306);
            return reply;
        }
        /// <summary>
        /// Sends the command at the index of the first key contained in the request. Earlier keys
        /// take precedence, so reordering a table changes which command wins when one key string
        /// contains another. Returns false and sends nothing when no key matches.
        /// </summary>
        private bool SendModeCommand(string command, int[] keyIds, int[] commandIds)
        {
            for (int i = 0; i < keyIds.Length; i++)
            {
                if (command.Contains(EmbeddedStrings.ReadString(keyIds[i])))
                {
                    frequencyMonitor.SendCommand(EmbeddedStrings.ReadString(commandIds[i]));
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// True when radioModel equals or contains one of the listed strings. The legacy handler
        /// then pads frequencies to nine digits instead of eight.
        /// </summary>
        private bool UsesNineDigitFrequency()
        {
            return radioModel == EmbeddedStrings.ReadString(39944) || radioModel.Contains(EmbeddedStrings.ReadString(40881))
                || radioModel == EmbeddedStrings.ReadString(19780) || radioModel == EmbeddedStrings.ReadString(39957)
                || radioModel.Contains(EmbeddedStrings.ReadString(40890));
        }
        /// <summary>
        /// Exact matches only. True selects eight-digit padding in the V69 handler; any other model
        /// gets nine.
        /// </summary>
        private bool UsesEightDigitFrequency()
        {
            return radioModel == EmbeddedStrings.ReadString(42041) || radioModel == EmbeddedStrings.ReadString(42068)
                || radioModel == EmbeddedStrings.ReadString(42112) || radioModel == EmbeddedStrings.ReadString(42139);
        }
        /// <summary>
        /// Uses the same frame layout as SendPacket, but Length is taken from the bytes actually
        /// encoded, suffix included, so the header always matches the data. The writer is flushed
        /// after each reply.
        /// </summary>
        public void SendPacketAndFlush(String payload, System.IO.BinaryWriter writer)
        {
            byte[] data = System.Text.Encoding.Unicode.GetBytes(payload + EmbeddedStrings.ReadString(41820));
            UInt32 length;

            length = (UInt32)(16 + data.Length);

            Int32 bufferSize;

            bufferSize = (Int32)length;
            byte[] buffer;

            buffer = new byte[bufferSize];
            System.Array.Copy(System.BitConverter.GetBytes(length), 0, buffer, 0, 4);
            System.Array.Copy(System.BitConverter.GetBytes((UInt32)0x1234ABCD), 0, buffer, 4, 4);
            System.Array.Copy(System.BitConverter.GetBytes((UInt32)0xABCD1234), 0, buffer, 8, 4);
            System.Array.Copy(System.BitConverter.GetBytes((UInt32)0), 0, buffer, 12, 4);
            System.Array.Copy(data, 0, buffer, 16, data.Length);
            writer.Write(buffer);

            writer.Flush();
        }
        public delegate void LogHandler(string message);
    }
}
