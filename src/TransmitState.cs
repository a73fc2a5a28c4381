/*
 * Runs one client session against a remote radio server over four UDP sockets: control, command
 * text (cat), audio and scope. Every frame on them is XOR-masked with a key carried in the same
 * datagram. ConnectAsync does the handshake in a fixed order: wake-up pings, then a login that
 * yields a session id, then for each stream an open request on the control socket followed by a
 * subscribe on that stream's own socket. It then starts six background loops that share one
 * cancellation token. The loops send pings and periodic stream refreshes, fill the outgoing audio
 * stream with silence when idle, and decode incoming datagrams into CommandReceived, AudioReceived
 * and SpectrumReceived events. All state is static, so there is one session at a time;
 * DisconnectAsync sends a stop request, cancels the loops and closes the sockets.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ElmeLix.Properties;

namespace RadioControl
{
    public static partial class TransmitState
    {
        // =====================================================================
        // Protocol constants
        // =====================================================================

        public const int DefaultLocalPort = 60000;

        // Frame type field (which stream a frame belongs to)
        private const ushort ChannelControl = 0x0000;
        /// <summary>
        /// Channel values fill the first two header bytes of each frame, little-endian. Open-stream
        /// requests on the control socket carry the cat, audio or scope channel to say which stream
        /// they open.
        /// </summary>
        private const ushort ChannelCat     = 0x0001;
        private const ushort ChannelAudio   = 0x0002;
        private const ushort ChannelScope   = 0x0006;

        // Request codes
        private const ushort CodeLogin      = 0x0101;  // 257
        /// <summary>
        /// Sent on the control channel with a 9-byte payload (a leading 1, then the session id),
        /// both from the connect failure path and from DisconnectAsync.
        /// </summary>
        private const ushort CodeStop       = 0x0102;  // 258
        private const ushort CodeOpenStream = 0x0103;  // 259
        /// <summary>
        /// Sent from each stream's own socket right after its open request, with the session id as
        /// payload; the server answers it with ReplyAck.
        /// </summary>
        private const ushort CodeSubscribe  = 0x0104;  // 260
        /// <summary>
        /// Carries outgoing command text on the cat socket, and audio or stream-config frames on
        /// the audio socket.
        /// </summary>
        private const ushort CodeStreamData = 0x0105;  // 261
        /// <summary>
        /// Sent five times with session 0 before login, then every 2 s on the control socket by the
        /// keep-alive loop, and on the scope socket during stream refreshes.
        /// </summary>
        private const ushort CodePing       = 0x0107;  // 263

        // Reply codes
        private const ushort ReplyLogin  = 0x0181;  // 385
        /// <summary>
        /// Answers each open-stream request on the control socket. ConnectAsync only reports
        /// whether it arrived and carries on without it.
        /// </summary>
        private const ushort ReplyStatus = 0x0183;  // 387
        /// <summary>
        /// Answers a subscribe on the stream's own socket. As with ReplyStatus, a missing ack is
        /// reported but does not abort the connection.
        /// </summary>
        private const ushort ReplyAck    = 0x0184;  // 388
        /// <summary>
        /// Only audio-socket frames with this code are decoded as sound; frames with other codes
        /// are counted and skipped.
        /// </summary>
        private const ushort ReplyAudio  = 0x0185;  // 389

        // Audio / spectrum frame constants
        private const uint AudioRate = 38400u;
        /// <summary>
        /// Size of one scope frame. Shorter scope payloads are counted and dropped, and a payload
        /// of at least twice this size yields a second frame.
        /// </summary>
        private const int SpectrumFrameSize = 850;

        // =====================================================================
        // UDP clients
        // =====================================================================

        private static UdpClient _controlClient;
        /// <summary>
        /// The cat socket is written by SendCommand and read by both CatReceiveLoopAsync and
        /// FlushCatSocket. All four clients are created in ConnectAsync and set back to null by
        /// CloseSocketsAsync.
        /// </summary>
        private static UdpClient _catClient;
        private static UdpClient _audioClient;
        private static UdpClient _scopeClient;

        // Remote IP + session state
        private static IPAddress _remoteAddress;
        /// <summary>
        /// Session id taken from the login reply. 0 means no session, and both the connect failure
        /// path and DisconnectAsync skip the stop request while it is 0.
        /// </summary>
        private static uint _sessionId;
        /// <summary>
        /// Next command-frame sequence number. ConnectAsync resets it to 1 and SendCommand
        /// post-increments it; as a ushort it wraps from 65535 to 0.
        /// </summary>
        private static ushort _sequence;  // rolling seq

        // Lifecycle
        private static CancellationTokenSource _cts;

        /// <summary>
        /// Environment.TickCount at the last audio send by TransmitAudio. StreamLoopAsync compares
        /// the elapsed time against 100 ms, and RefreshStreams against RefreshInterval seconds.
        /// </summary>
        private static int _lastStreamSendTick;
        /// <summary>
        /// Count of consecutive audio frames that look older than the last accepted one. At the
        /// 50th in a row the frame is accepted anyway, so a long backward run resets the baseline
        /// instead of muting audio.
        /// </summary>
        private static int _backwardCount;

        // =====================================================================
        // Port variables  (read from settings on connect)
        // =====================================================================

        public static int ControlPort = 50000;
        /// <summary>
        /// Default remote ports. ConnectAsync overwrites all four from settings, and each local
        /// stream socket is opened on the same number as its remote port.
        /// </summary>
        public static int CatPort     = 50001;
        public static int AudioPort   = 50002;
        public static int ScopePort   = 50003;

        /// <summary>
        /// Supplies the two random key bytes that WriteFrame puts into every outgoing datagram.
        /// </summary>
        private static readonly Random _random = new Random();

        /// <summary>
        /// While this is true and Active is false, StreamLoopAsync sends a silent audio frame
        /// whenever the audio socket has been quiet for more than 100 ms.
        /// </summary>
        public static bool SendSpectrum = true;
        /// <summary>
        /// Also checked against the 2 s keep-alive tick: 30 triggers a refresh on every 15th tick,
        /// and 0 or less turns refreshes off.
        /// </summary>
        public static int RefreshInterval = 30;          // seconds between stream refreshes
        /// <summary>
        /// Sequence of the last accepted incoming audio frame. -1 means none yet, so the first
        /// frame after connect or CloseSocketsAsync is always accepted.
        /// </summary>
        private static int _lastAudioSequence = -1;
        /// <summary>
        /// The receive loop scales samples by gain/255*4, so the default 128 gives a factor of
        /// about 2.008.
        /// </summary>
        private static int _primaryGain = 128;            // 0=0.0 255=4.0
        private static int _secondaryGain = 128;          // 0=0.0 255=4.0
        /// <summary>
        /// Set outside this class; while it is true, the silence filler in StreamLoopAsync stays
        /// off.
        /// </summary>
        public static bool Active = false;
        /// <summary>
        /// Written into bytes 4–5 of outgoing stream frames and shared by TransmitAudio and
        /// RefreshStreams. ConnectAsync does not reset it.
        /// </summary>
        private static ushort _streamSequence = 1;

        // =====================================================================
        // State
        // =====================================================================

        public static SignalLevel CurrentState { get; private set; }

        /// <summary>
        /// Left (or mono) playback gain in the range 0–255. The setter clamps, so 300 becomes 255
        /// and -5 becomes 0.
        /// </summary>
        public static int PrimaryGain
        {
            get => _primaryGain;
            set => _primaryGain = value < 0 ? 0 : value > 255 ? 255 : value;
        }

        /// <summary>
        /// Right-channel gain, applied only to frames with two or more channels; clamped to 0–255
        /// like PrimaryGain.
        /// </summary>
        public static int SecondaryGain
        {
            get => _secondaryGain;
            set => _secondaryGain = value < 0 ? 0 : value > 255 ? 255 : value;
        }

        // =====================================================================
        // Events
        // =====================================================================

        public static event EventHandler<CommandEventArgs> CommandReceived;
        public static event EventHandler<AudioDataEventArgs> AudioReceived;
        public static event EventHandler<SpectrumUpdateEventArgs> SpectrumReceived;
        public static event EventHandler<StatusEventArgs> StateChanged;
        public static event EventHandler<string> StatusMessage;

        // =====================================================================
        // Public API
        // =====================================================================

        /// <summary>
        /// Connect to the remote server, log in and open the command, scope and audio streams.
        /// </summary>
        public static async Task ConnectAsync(
            string address,
            string user = "user",
            string password = "" )
        {
            ControlPort = Convert.ToInt32( Settings.Default.ScuControlPort );
            CatPort     = Convert.ToInt32( Settings.Default.ScuCatPort );
            AudioPort   = Convert.ToInt32( Settings.Default.ScuAudioPort );
            ScopePort   = Convert.ToInt32( Settings.Default.ScuScopePort );

            // Any state other than Option0 means an earlier session may still hold sockets and
            // loops, so it is torn down before the shared static fields are overwritten.
            if ( CurrentState != SignalLevel.Option0 )
            {
                await DisconnectAsync();
            }

            NetworkMonitor.Start();
            // New token source for this session. Every background loop started below watches it,
            // and DisconnectAsync cancels it.
            _cts = new CancellationTokenSource();
            // IPAddress.Parse throws FormatException for a host name or malformed text. This runs
            // before the try block, so no failed state is raised for it.
            _remoteAddress = IPAddress.Parse( address );
            // Session 0 marks the session as not logged in until the login reply arrives.
            _sessionId = 0u;
            _sequence = 1;

            try
            {
                SetState( SignalLevel.Option1, EmbeddedStrings.ReadString( 304481 ) + address );
                PostStatus( EmbeddedStrings.ReadString( 304510 ) );
                NetworkMonitor.ReportStatus(
                    EmbeddedStrings.ReadString( 304481 ) + address
                    + EmbeddedStrings.ReadString( 304569 ) + ControlPort
                    + EmbeddedStrings.ReadString( 304586 ) + CatPort
                    + EmbeddedStrings.ReadString( 304586 ) + AudioPort
                    + EmbeddedStrings.ReadString( 304586 ) + ScopePort
                    + EmbeddedStrings.ReadString( 304589 ), true );

                // -- Open local socket for control traffic ---
                _controlClient = OpenUdpClient( DefaultLocalPort, EmbeddedStrings.ReadString( 99240 ) );
                // A 5 s receive timeout makes the blocking Receive in ReceiveReply fail with a
                // SocketException instead of waiting forever during the handshake.
                _controlClient.Client.ReceiveTimeout = 5000;

                IPEndPoint controlRemote = new IPEndPoint( _remoteAddress, ControlPort );
                // Reused by every ReceiveReply call. Receive overwrites it with each datagram's
                // sender, and that sender is not compared with the server address.
                IPEndPoint replyEndPoint = new IPEndPoint( IPAddress.Any, 0 );

                // Wake-up pings
                PostStatus( EmbeddedStrings.ReadString( 304620 ) );
                // Five pings carrying session 0 go out before login; no reply is awaited for them.
                for ( int ping = 0; ping < 5; ping++ )
                    SendControlFrame( controlRemote, ChannelControl, CodePing, BuildSessionPayload( 0u ) );

                // -- Login with retry (3 attempts, 2 s apart) ---
                byte[] authReply = null;
                // Up to three attempts. Attempt 1 starts at once and attempts 2 and 3 wait 2 s
                // first; each waits up to 5 s in ReceiveReply, so login gives up after about 19 s
                // at most.
                for ( int attempt = 1; attempt <= 3; attempt++ )
                {
                    if ( attempt > 1 )
                    {
                        PostStatus( EmbeddedStrings.ReadString( 304677 ) + attempt + EmbeddedStrings.ReadString( 304702 ) );
                        await Task.Delay( 2000 );
                    }
                    PostStatus( EmbeddedStrings.ReadString( 304785 ) + user + EmbeddedStrings.ReadString( 97775 ) );
                    // The header declares a length of 68 while BuildAuthPayload returns 67 bytes;
                    // WriteFrame passes the declared value through unchanged.
                    SendControlFrame(
                        controlRemote, ChannelControl, CodeLogin,
                        BuildAuthPayload( user, password ),
                        68 );

                    // Datagrams without ReplyLogin are skipped. Null means a socket timeout or the
                    // end of the 5 s deadline.
                    authReply = ReceiveReply( _controlClient, ReplyLogin, ref replyEndPoint );

                    if ( authReply != null ) break;

                    PostStatus( EmbeddedStrings.ReadString( 304826 ) + attempt );
                    NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 304879 ) + attempt, false );
                }
                // Only a missing login reply aborts the connection; the stream replies and acks
                // that follow are only reported.
                if ( authReply == null ) throw new TimeoutException( EmbeddedStrings.ReadString( 304908 ) );

                // Session id = first 4 bytes of the login reply (LE)
                _sessionId = authReply.Length >= 4
                    ? ( uint )( authReply[0] | authReply[1] << 8 | authReply[2] << 16 | authReply[3] << 24 )
                    : 0u;
                // The session id above is read little-endian: reply bytes 78 56 34 12 give
                // 0x12345678. A reply shorter than 4 bytes leaves 0, which later suppresses the
                // stop request.
                PostStatus( EmbeddedStrings.ReadString( 305130 ) + _sessionId.ToString( EmbeddedStrings.ReadString( 97770 ) ) );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305155 ) + _sessionId.ToString( EmbeddedStrings.ReadString( 97770 ) ) + EmbeddedStrings.ReadString( 97775 ), true );

                // -- Command stream ---
                PostStatus( EmbeddedStrings.ReadString( 305186 ) );
                // The request to open the command stream goes out on the control socket, tagged
                // ChannelCat, and carries the session id, the cat port and AudioRate.
                SendControlFrame(
                    controlRemote, ChannelCat, CodeOpenStream,
                    BuildStatusRequest( _sessionId, CatPort, AudioRate ) );
                // The outcome is only reported; a null reply does not stop the handshake.
                byte[] catReply = ReceiveReply( _controlClient, ReplyStatus, ref replyEndPoint );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305219 ), catReply != null );

                // The local cat socket is opened on the same port number the server was just asked
                // to use.
                _catClient = OpenUdpClient( CatPort, EmbeddedStrings.ReadString( 99255 ) );
                _catClient.Client.ReceiveTimeout = 5000;

                IPEndPoint catRemote = new IPEndPoint( _remoteAddress, CatPort );

                // The subscribe is sent from the stream's own socket, so its ack is awaited on
                // that socket rather than on the control socket.
                SendFrame( _catClient, catRemote, ChannelCat, CodeSubscribe, BuildSessionPayload( _sessionId ) );
                byte[] catAck = ReceiveReply( _catClient, ReplyAck, ref replyEndPoint );
                PostStatus( EmbeddedStrings.ReadString( 305236 ) + ( catAck != null ? EmbeddedStrings.ReadString( 11184 ) : EmbeddedStrings.ReadString( 305275 ) ) );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305290 ), catAck != null );
                // Setting 0 removes the 5 s limit used during the handshake; FlushCatSocket later
                // sets a timeout and restores 0 in the same way.
                _catClient.Client.ReceiveTimeout = 0;

                // -- Scope stream ---
                PostStatus( EmbeddedStrings.ReadString( 305313 ) );
                // The scope stream repeats the cat steps, but its open request carries only the
                // session id and port, with no rate.
                SendControlFrame(
                    controlRemote, ChannelScope, CodeOpenStream,
                    BuildPortPayload( _sessionId, ScopePort ) );
                byte[] scopeReply = ReceiveReply( _controlClient, ReplyStatus, ref replyEndPoint );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305350 ), scopeReply != null );

                // The timeout set next only bounds the wait for the ack below.
                _scopeClient = OpenUdpClient( ScopePort, EmbeddedStrings.ReadString( 99273 ) );
                _scopeClient.Client.ReceiveTimeout = 5000;

                IPEndPoint scopeRemote = new IPEndPoint( _remoteAddress, ScopePort );

                SendFrame( _scopeClient, scopeRemote, ChannelScope, CodeSubscribe, BuildSessionPayload( _sessionId ) );
                byte[] scopeAck = ReceiveReply( _scopeClient, ReplyAck, ref replyEndPoint );
                PostStatus( EmbeddedStrings.ReadString( 305371 ) + ( scopeAck != null ? EmbeddedStrings.ReadString( 11184 ) : EmbeddedStrings.ReadString( 305275 ) ) );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305414 ), scopeAck != null );
                _scopeClient.Client.ReceiveTimeout = 0;

                // -- Audio stream ---
                PostStatus( EmbeddedStrings.ReadString( 305441 ) );
                // The audio stream follows the same open, subscribe and ack steps as the scope
                // stream.
                SendControlFrame(
                    controlRemote, ChannelAudio, CodeOpenStream,
                    BuildPortPayload( _sessionId, AudioPort ) );
                byte[] audioReply = ReceiveReply( _controlClient, ReplyStatus, ref replyEndPoint );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305478 ), audioReply != null );

                _audioClient = OpenUdpClient( AudioPort, EmbeddedStrings.ReadString( 99262 ) );
                _audioClient.Client.ReceiveTimeout = 5000;
                // Only the audio socket gets an enlarged send buffer, 1048576 bytes.
                _audioClient.Client.SendBufferSize = 1048576;

                IPEndPoint audioRemote = new IPEndPoint( _remoteAddress, AudioPort );

                SendFrame( _audioClient, audioRemote, ChannelAudio, CodeSubscribe, BuildSessionPayload( _sessionId ) );
                byte[] audioAck = ReceiveReply( _audioClient, ReplyAck, ref replyEndPoint );
                PostStatus( EmbeddedStrings.ReadString( 305499 ) + ( audioAck != null ? EmbeddedStrings.ReadString( 11184 ) : EmbeddedStrings.ReadString( 305275 ) ) );
                NetworkMonitor.ReportStatus( EmbeddedStrings.ReadString( 305542 ), audioAck != null );
                _audioClient.Client.ReceiveTimeout = 0;

                // After subscribing, one 28-byte stream config goes out on the audio socket. Its
                // sequence bytes 4–5 stay 0 here, whereas RefreshStreams writes _streamSequence
                // into them.
                SendFrame( _audioClient, audioRemote, ChannelAudio, CodeStreamData, BuildStreamConfig( _sessionId ) );
                PostStatus( EmbeddedStrings.ReadString( 305569 ) );
                // The control socket also drops its handshake timeout before
                // ControlReceiveLoopAsync starts reading from it.
                _controlClient.Client.ReceiveTimeout = 0;

                NetworkMonitor.BeginMonitoring( _remoteAddress, _sessionId );

                // -- Launch background tasks ---
                _ = Task.Run( () => KeepAliveLoopAsync( _cts.Token ) );
                _ = Task.Run( () => StreamLoopAsync( _cts.Token ) );
                _ = Task.Run( () => ControlReceiveLoopAsync( _cts.Token ) );
                _ = Task.Run( () => CatReceiveLoopAsync( _cts.Token ) );
                _ = Task.Run( () => AudioReceiveLoopAsync( _cts.Token ) );
                _ = Task.Run( () => ScopeReceiveLoopAsync( _cts.Token ) );

                // Option2 is the only state in which SendCommand accepts commands; it is set only
                // after all loops are running.
                SetState( SignalLevel.Option2, EmbeddedStrings.ReadString( 305600 ) );
                PostStatus( EmbeddedStrings.ReadString( 305621 ) );
                await Task.Delay( 300 );
            }
            catch ( Exception exception )
            {
                // Every handshake failure ends up here, including the login TimeoutException and
                // socket errors from setup or Receive.
                NetworkMonitor.ReportFailure( exception.Message );

                // Best-effort STOP so server doesn't hold a stale session
                if ( _controlClient != null && _sessionId != 0u )
                {
                    try
                    {
                        SendControlFrame(
                            new IPEndPoint( _remoteAddress, ControlPort ),
                            ChannelControl, CodeStop,
                            BuildStopPayload( _sessionId ) );
                    }
                    catch { }
                    // Cleared so that a later DisconnectAsync does not send a second stop for the
                    // same session.
                    _sessionId = 0u;
                }

                Settings.Default.FirstRun = true;
                Settings.Default.Save();

                // Option3 is raised with the exception message before the sockets close; the
                // exception is then rethrown to the caller.
                SetState( SignalLevel.Option3, EmbeddedStrings.ReadString( 305668 ) + exception.Message );
                PostStatus( EmbeddedStrings.ReadString( 305683 ) + exception.Message );
                // Closes whichever sockets were opened before the failure; clients that were never
                // created are still null and are skipped.
                await CloseSocketsAsync();
                throw;
            }
        }

        /// <summary>
        /// Sends a probe command up to three times and waits until a matching reply
        /// arrives on the command stream.
        /// </summary>
        public static async Task<bool> WaitForCommandAsync( int timeoutMs = 3000 )
        {
            // The handler completes this on a CatReceiveLoopAsync thread. TrySetResult allows
            // further matching replies without throwing.
            var completion = new TaskCompletionSource<bool>();

            EventHandler<CommandEventArgs> handler = ( _, args ) =>
            {
                // Only replies starting with the expected prefix count. CatReceiveLoopAsync has
                // already filtered for its own marker text before raising the event.
                if ( args.Command.StartsWith( EmbeddedStrings.ReadString( 83385 ) ) )
                {
                    completion.TrySetResult( true );
                }
            };

            // Subscribing before flushing and sending means a reply that arrives right after the
            // send is not missed.
            CommandReceived += handler;

            // Flush any UDP datagrams already queued
            FlushCatSocket();

            try
            {
                // Three probes, each followed by up to 1 s of waiting. The first match returns
                // true at once; otherwise the method returns false after about 3 s.
                for ( int attempt = 0; attempt < 3; attempt++ )
                {
                    // SendCommand throws InvalidOperationException when not connected; the
                    // exception passes out through the finally block.
                    SendCommand( EmbeddedStrings.ReadString( 52726 ) );

                    var done = await Task.WhenAny( completion.Task, Task.Delay( 1000 ) );
                    if ( done == completion.Task ) return true;
                }
                return false;
            }
            finally
            {
                // The handler is always removed, whether the probe matched, timed out or threw.
                CommandReceived -= handler;
            }
        }

        /// Send a text command on the command stream.
        public static void SendCommand( string text )
        {
            // Commands need the Option2 state set at the end of ConnectAsync; any other state
            // throws.
            if ( CurrentState != SignalLevel.Option2 )
                throw new InvalidOperationException( EmbeddedStrings.ReadString( 96939 ) );

            IPEndPoint txEp = new IPEndPoint( _remoteAddress, CatPort );
            // The payload holds the session id, the post-incremented _sequence and the ASCII text;
            // the header length field gets the payload length.
            SendFrame(
                _catClient, txEp, ChannelCat, CodeStreamData, BuildCommandPayload( _sessionId, _sequence++, text ), -1 );
            NetworkMonitor.MarkSecondaryPending();
        }

        /// Async wrapper around SendCommand.
        public static Task SendCommandAsync( string text )
        {
            // Runs synchronously, so an exception from SendCommand is thrown to the caller
            // directly rather than stored in the returned task.
            SendCommand( text );
            return Task.FromResult( 0 );
        }

        /// Gracefully stop the session, cancel background tasks and close all sockets.
        public static async Task DisconnectAsync()
        {
            // Monitoring stops first, before the stop request, the cancellation and the socket
            // closing.
            NetworkMonitor.StopMonitoring( EmbeddedStrings.ReadString( 305698 ) );

            // Same guard as the connect failure path: no stop request without a control socket and
            // a nonzero session id.
            if ( _controlClient != null && _sessionId != 0u )
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint( _remoteAddress, ControlPort );
                    // Same 9-byte layout as BuildStopPayload: a 1, then the little-endian session
                    // id, then four zero bytes.
                    byte[] stop = new byte[9];
                    stop[0] = 1;
                    stop[1] = ( byte )( _sessionId & 0xFF );
                    stop[2] = ( byte )( _sessionId >> 8 & 0xFF );
                    stop[3] = ( byte )( _sessionId >> 16 & 0xFF );
                    stop[4] = ( byte )( _sessionId >> 24 & 0xFF );
                    SendControlFrame( ep, ChannelControl, CodeStop, stop );
                    PostStatus( EmbeddedStrings.ReadString( 305739 ) + _sessionId.ToString( EmbeddedStrings.ReadString( 97770 ) ) );
                    // Waits half a second after the stop request before cancelling. Errors from
                    // sending or waiting are swallowed so that teardown continues.
                    await Task.Delay( 500 );
                }
                catch { }
            }

            // Cancelling before closing means each receive loop sees the token set when its
            // pending read fails, so it exits instead of reporting a socket error and retrying.
            if ( _cts != null && !_cts.IsCancellationRequested )
                _cts.Cancel();
            // Gives the loops 200 ms to see the cancellation before their sockets are closed.
            await Task.Delay( 200 );

            await CloseSocketsAsync();

            try
            {
                // Nulling the field makes a second DisconnectAsync skip the cancel step.
                _cts?.Dispose();
                _cts = null;
            }
            catch { }

            // The session is cleared before Option0 is raised, so handlers of the state change see
            // no session.
            _sessionId = 0u;
            SetState( SignalLevel.Option0, EmbeddedStrings.ReadString( 305788 ) );
            PostStatus( EmbeddedStrings.ReadString( 305788 ) );
        }

        /// Sends one stream frame on the audio socket; samples (up to 640 bytes) follow the
        /// 28-byte stream header. A null buffer sends silence to keep the stream alive.
        public static void TransmitAudio( byte[] samples )
        {
            // Does nothing before ConnectAsync creates the audio socket or after CloseSocketsAsync
            // clears it.
            if ( _audioClient == null ) return;

            IPEndPoint ep = new IPEndPoint( _remoteAddress, AudioPort );
            // 668 bytes is a 28-byte header plus 640 sample bytes. Unused sample space stays zero,
            // so a null or short buffer is padded with silence.
            byte[] frame = new byte[668];
            // Bytes 0–3 hold the session id and bytes 4–5 the current _streamSequence, both
            // little-endian. The fixed bytes after them match BuildStreamConfig, except that bytes
            // 22–23 give 2000 instead of 1000 and bytes 26–27 are set.
            frame[0] = ( byte )( _sessionId & 0xFF );
            frame[1] = ( byte )( _sessionId >> 8 & 0xFF );
            frame[2] = ( byte )( _sessionId >> 16 & 0xFF );
            frame[3] = ( byte )( _sessionId >> 24 & 0xFF );
            frame[4] = ( byte )( _streamSequence & 0xFF );
            frame[5] = ( byte )( _streamSequence >> 8 );
            frame[6] = 1;
            frame[7] = 2;
            frame[8] = 128;
            frame[9] = 62;
            frame[12] = 1;
            frame[20] = 208;
            frame[21] = 7;
            frame[22] = 208;
            frame[23] = 7;
            frame[24] = 100;
            frame[25] = 100;
            frame[26] = 128;
            frame[27] = 2;
            if ( samples != null )
            {
                // Sample bytes beyond 640 are dropped.
                int count = Math.Min( 640, samples.Length );
                Array.Copy( samples, 0, frame, 28, count );
            }
            // The sequence advances after it has been written into the frame, so NetworkMonitor
            // receives the next value rather than the one just sent.
            _streamSequence++;
            NetworkMonitor.RecordResult( _streamSequence );

            // The same frame goes out twice with the same sequence number. WriteFrame reports
            // SocketExceptions itself, and these try blocks swallow anything else, such as a
            // closed client.
            try { SendFrame( _audioClient, ep, ChannelAudio, CodeStreamData, frame, -1 ); } catch { }
            try { SendFrame( _audioClient, ep, ChannelAudio, CodeStreamData, frame, -1 ); } catch { }

            // The time is recorded even when both sends failed, which holds the silence filler off
            // for another 100 ms.
            _lastStreamSendTick = Environment.TickCount;
        }

        // =====================================================================
        // BINARY PROTOCOL HELPERS
        // =====================================================================

        /// Returns bytes available in the receive buffer of the given channel without blocking,
        /// or -1 if the socket is missing or closed.
        ///
        /// Option0 = control socket
        /// Option1 = command socket
        /// Option2 = audio socket
        /// other   = scope socket
        internal static int GetAvailableBytes( FilterMode channel )
        {
            UdpClient client;
            switch ( channel )
            {
                case FilterMode.Option0: client = _controlClient; break;
                case FilterMode.Option1: client = _catClient;     break;
                case FilterMode.Option2: client = _audioClient;   break;
                default:                 client = _scopeClient;   break;
            }
            if ( client == null ) return -1;
            // Available throws once the socket has been closed, so a socket closed between the
            // null check and this read also yields -1.
            try
            {
                return client.Available;
            }
            catch { return -1; }
        }

        /// <summary>
        /// Four bytes holding the session id little-endian, e.g. 0x12345678 → 78 56 34 12; used for
        /// pings and subscribes.
        /// </summary>
        private static byte[] BuildSessionPayload( uint sessionId )
            => new byte[] {
                ( byte )( sessionId & 0xFF ),
                ( byte )( sessionId >> 8  & 0xFF ),
                ( byte )( sessionId >> 16 & 0xFF ),
                ( byte )( sessionId >> 24 & 0xFF )
            };

        /// <summary>
        /// Nine bytes: a leading 1, the little-endian session id in bytes 1–4, and four zero bytes.
        /// </summary>
        private static byte[] BuildStopPayload( uint sessionId )
        {
            byte[] array = new byte[9];
            array[0] = ( byte )1;
            array[1] = ( byte )( sessionId & 0xFF );
            array[2] = ( byte )( sessionId >> 8  & 0xFF );
            array[3] = ( byte )( sessionId >> 16 & 0xFF );
            array[4] = ( byte )( sessionId >> 24 & 0xFF );
            return array;
        }

        /// <summary>
        /// 67-byte login payload. Byte 0 is 1 and byte 1 is 0; the user goes in bytes 2–33 and the
        /// password in bytes 35–66, each ASCII, cut to 32 bytes and zero-padded, with byte 34 left
        /// zero between them. Non-ASCII characters encode as '?', and null strings become empty.
        /// </summary>
        private static byte[] BuildAuthPayload( string user, string password )
        {
            byte[] array = new byte[67];
            array[0] = 1;
            array[1] = 0;  // accessLevel
            byte[] userBytes     = Encoding.ASCII.GetBytes( user ?? "" );
            byte[] passwordBytes = Encoding.ASCII.GetBytes( password ?? "" );
            Array.Copy( userBytes,     0, array, 2,  Math.Min( userBytes.Length, 32 ) );
            Array.Copy( passwordBytes, 0, array, 35, Math.Min( passwordBytes.Length, 32 ) );
            return array;
        }

        /// <summary>
        /// Six bytes: the session id, then the low 16 bits of the port, both little-endian; e.g.
        /// port 50003 (0xC353) becomes 53 C3. Ports above 65535 lose their high bits.
        /// </summary>
        private static byte[] BuildPortPayload( uint sessionId, int port )
        {
            byte[] array = new byte[6];
            array[0] = ( byte )( sessionId & 0xFF );
            array[1] = ( byte )( sessionId >> 8  & 0xFF );
            array[2] = ( byte )( sessionId >> 16 & 0xFF );
            array[3] = ( byte )( sessionId >> 24 & 0xFF );
            array[4] = ( byte )( port & 0xFF );
            array[5] = ( byte )( port >> 8 & 0xFF );
            return array;
        }

        /// <summary>
        /// Ten bytes: the port-payload layout followed by a 32-bit little-endian rate; e.g. 38400
        /// (0x9600) gives 00 96 00 00.
        /// </summary>
        private static byte[] BuildStatusRequest( uint sessionId, int port, uint rate )
        {
            byte[] array = new byte[10];
            array[0] = ( byte )( sessionId & 0xFF );
            array[1] = ( byte )( sessionId >> 8  & 0xFF );
            array[2] = ( byte )( sessionId >> 16 & 0xFF );
            array[3] = ( byte )( sessionId >> 24 & 0xFF );
            array[4] = ( byte )( port & 0xFF );
            array[5] = ( byte )( port >> 8 & 0xFF );
            array[6] = ( byte )( rate & 0xFF );
            array[7] = ( byte )( rate >> 8  & 0xFF );
            array[8] = ( byte )( rate >> 16 & 0xFF );
            array[9] = ( byte )( rate >> 24 & 0xFF );
            return array;
        }

        /// <summary>
        /// An 8-byte prefix (session id, sequence, two zero bytes) followed by the ASCII text with
        /// no terminator. A null text makes Encoding.GetBytes throw.
        /// </summary>
        private static byte[] BuildCommandPayload( uint sessionId, ushort sequence, string text )
        {
            byte[] array = Encoding.ASCII.GetBytes( text );
            byte[] other = new byte[8 + array.Length];
            other[0] = ( byte )( sessionId & 0xFF );
            other[1] = ( byte )( sessionId >> 8  & 0xFF );
            other[2] = ( byte )( sessionId >> 16 & 0xFF );
            other[3] = ( byte )( sessionId >> 24 & 0xFF );
            other[4] = ( byte )( sequence & 0xFF );
            other[5] = ( byte )( sequence >> 8 & 0xFF );
            other[6] = ( byte )0;
            other[7] = ( byte )0;
            Array.Copy( array, 0, other, 8, array.Length );
            return other;
        }

        /// <summary>
        /// 28-byte header with no samples, sent once after the audio subscribe and again by
        /// RefreshStreams. Bytes 4–5 (the sequence) stay zero for the caller to fill.
        /// </summary>
        private static byte[] BuildStreamConfig( uint sessionId )
        {
            byte[] array = new byte[28];
            array[0] = ( byte )( sessionId & 0xFF );
            array[1] = ( byte )( sessionId >> 8  & 0xFF );
            array[2] = ( byte )( sessionId >> 16 & 0xFF );
            array[3] = ( byte )( sessionId >> 24 & 0xFF );
            array[ 6] = 1;
            array[ 7] = 2;
            array[ 8] = 128;
            array[ 9] = 62;
            array[12] = 1;
            array[20] = 208; array[21] = 7;  // 2000 (LE)
            array[22] = 232; array[23] = 3;  // 1000 (LE)
            array[24] = 100;
            array[25] = 100;
            return array;
        }

        // =====================================================================
        // UDP SEND / RECEIVE
        // =====================================================================

        private static void SendFrame(
            UdpClient client,
            IPEndPoint remote,
            ushort type,
            ushort code,
            byte[] payload,
            int    declaredLength = -1 )
            => WriteFrame( client, remote, type, code, payload, declaredLength );

        // Sends on the control socket
        private static void SendControlFrame(
            IPEndPoint remote,
            ushort type,
            ushort code,
            byte[] payload,
            int    declaredLength = -1 )
            => WriteFrame( _controlClient, remote, type, code, payload, declaredLength );

        /// Builds a 6-byte header [type][code][len] + payload, obfuscates it with a
        /// per-datagram key and sends it inside an 8-byte envelope:
        ///   magic[2] + u16 length + 0x00 0x01 + key1 + key2
        private static void WriteFrame(
            UdpClient client,
            IPEndPoint remote,
            ushort type,
            ushort code,
            byte[] payload,
            int    declaredLength = -1 )
        {
            // A null payload sends a bare 6-byte header.
            int payloadLen = payload != null ? payload.Length : 0;
            int frameLen = 6 + payloadLen;
            // The header length is normally the payload length. A non-negative declaredLength
            // overrides it, and values above 65535 wrap when cast to ushort.
            ushort wireLen = ( ushort )( declaredLength >= 0 ? declaredLength : payloadLen );
            byte[] frame = new byte[ frameLen ];
            frame[0] = ( byte )( type & 0xFF );
            frame[1] = ( byte )( type >> 8 );
            frame[2] = ( byte )( code & 0xFF );
            frame[3] = ( byte )( code >> 8 );
            frame[4] = ( byte )( wireLen & 0xFF );   // LE length
            frame[5] = ( byte )( wireLen >> 8 );
            if ( payloadLen > 0 ) Array.Copy( payload, 0, frame, 6, payloadLen );

            // Both key bytes are sent unmasked, and the receiver rebuilds the mask key as their
            // XOR; e.g. 0x12 and 0x34 give 0x26.
            byte keyA = ( byte )_random.Next( 256 );
            byte keyB = ( byte )_random.Next( 256 );
            byte key = ( byte )( keyA ^ keyB );

            // Datagram = 8-byte envelope + frame. The envelope length counts everything after its
            // first four bytes, that is the two flag bytes, the two key bytes and the frame.
            // Example: a 4-byte session payload gives frameLen 10, envelopeLen 14 and an 18-byte
            // datagram.
            int datagramLen = 8 + frameLen;
            byte[] datagram = new byte[ datagramLen ];
            ushort envelopeLen = ( ushort )( frameLen + 4 );
            datagram[0] = 0x5a;
            datagram[1] = 0x5a;
            datagram[2] = ( byte )( envelopeLen & 0xFF );
            datagram[3] = ( byte )( envelopeLen >> 8 );
            datagram[4] = 0;
            datagram[5] = 1;
            datagram[6] = keyA;
            datagram[7] = keyB;

            for ( int q = 0; q < frameLen; q++ )
            {
                // The position mask is the low byte of -q: q = 0 → 0x00, 1 → 0xFF, 2 → 0xFE,
                // repeating every 256 bytes. XOR with key and mask undoes itself, and DecodeFrame
                // relies on that to unmask.
                byte mask = ( byte )( ~( byte )q + 1 );
                datagram[ 8 + q ] = ( byte )( frame[ q ] ^ key ^ mask );
            }

            try
            {
                // Only SocketException is caught and reported. An ObjectDisposedException from a
                // closed client, or a null client, reaches the caller.
                client.Send( datagram, datagramLen, remote );
            }
            catch ( SocketException socketError )
            {
                NetworkMonitor.ReportSocketFailure( type, socketError );
            }
        }

        /// Decode one datagram. Returns the payload bytes and sets code,
        /// or null if the datagram is too short or has the wrong magic.
        private static byte[] DecodeFrame( byte[] raw, out ushort code )
        {
            code = 0;
            // 14 bytes is the smallest accepted datagram: the 8-byte envelope plus the 6-byte
            // header. The envelope length field and the frame type are not read.
            if ( raw == null || raw.Length < 14 )
                return null;
            if ( raw[0] != 0x5a || raw[1] != 0x5a )
                return null;   // not our datagram; silently ignore

            // Uses the same key and position mask as WriteFrame, so unmasking byte q restores the
            // original frame byte.
            byte key = ( byte )( raw[6] ^ raw[7] );
            int datagramLen = raw.Length - 8;
            var buf = new byte [ datagramLen ];
            for ( int q = 0; q < datagramLen; q++ )
            {
                byte mask = ( byte )( ~( byte )q + 1 );
                buf[ q ] = ( byte )( raw[ 8 + q ] ^ key ^ mask );
            }

            // Header: [type(2)][code(2)][len(2)][payload...]
            code = ( ushort )( buf[2] | buf[3] << 8 );
            ushort declaredLen = ( ushort )( buf[4] | buf[5] << 8 );
            // Use declared length rather than the datagram length
            int payloadLen = Math.Min( ( int )declaredLen, datagramLen - 6 );
            if ( payloadLen < 0 ) return new byte[ 0 ];
            byte[] result = new byte[ payloadLen ];
            Array.Copy( buf, 6, result, 0, payloadLen );
            return result;
        }

        /// Await one reply with the expected code, skipping other datagrams.
        private static byte[] ReceiveReply(
            UdpClient client,
            ushort    expectedCode,
            ref IPEndPoint remote )
        {
            // 5-second outer timeout; socket ReceiveTimeout is the inner timeout
            DateTime until = DateTime.UtcNow.AddSeconds( 5 );

            // The deadline is checked only between datagrams; each Receive can still block for the
            // socket's ReceiveTimeout, which is 5 s during the handshake.
            while ( DateTime.UtcNow < until )
            {
                byte[] raw;
                try
                {
                    raw = client.Receive( ref remote );
                }
                catch ( SocketException )
                {
                    // A timeout or any other socket error ends the wait with null.
                    return null;
                }
                ushort code;
                byte[] result = DecodeFrame( raw, out code );
                // A datagram that fails to decode leaves code at 0, which matches none of the
                // reply codes, so it is skipped.
                if ( code == expectedCode )
                    return result;   // correct reply
            }
            return null;  // out of time
        }

        // =====================================================================
        // BACKGROUND WORKERS
        // =====================================================================

        /// Sends a ping on the control socket every 2 s and refreshes the streams
        /// every RefreshInterval seconds.
        private static async Task KeepAliveLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 305815 ) );
            // The endpoint is captured once per loop; a reconnect starts new loops with their own
            // endpoint.
            IPEndPoint ep = new IPEndPoint( _remoteAddress, ControlPort );
            Exception failure = null;
            int ticks = 0;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    // The delay takes the token, so cancellation ends the loop through
                    // OperationCanceledException in the middle of a wait.
                    await Task.Delay( 2000, token );

                    // ticks counts 2 s periods, and a refresh fires when ticks*2 reaches
                    // RefreshInterval. With 30 that is the 15th tick (30 s); with 5 it is the 3rd
                    // tick (6 s), since 2*2 < 5.
                    if ( RefreshInterval > 0 && ++ticks * 2 >= RefreshInterval )
                    {
                        ticks = 0;
                        try
                        {
                            // Refresh failures are reported and do not stop the pings.
                            RefreshStreams();
                        }
                        catch ( Exception ex )
                        {
                            NetworkMonitor.ReportException( EmbeddedStrings.ReadString( 99240 ), EmbeddedStrings.ReadString( 305862 ), ex );
                        }
                    }

                    try
                    {
                        // The ping carries the current session id and goes out after any refresh
                        // in the same tick.
                        SendControlFrame( ep, ChannelControl, CodePing, BuildSessionPayload( _sessionId ) );
                        NetworkMonitor.TrackTimerLag();
                    }
                    catch ( Exception ex )
                    {
                        NetworkMonitor.ReportException( EmbeddedStrings.ReadString( 99240 ), EmbeddedStrings.ReadString( 305891 ), ex );
                    }
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex ) { failure = ex; }
            // Reports whether the loop ended by cancellation, along with any unexpected exception.
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 305920 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 305939 ) );
        }

        /// Keeps the outgoing audio stream alive with silence while nothing is transmitted.
        private static async Task StreamLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 305982 ) );
            Exception failure = null;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    NetworkMonitor.TrackDispatchGap();
                    // Silence goes out only when SendSpectrum is on, Active is off and more than
                    // 100 ms have passed since the last audio send. The int subtraction still
                    // gives the right elapsed time when TickCount wraps.
                    if ( SendSpectrum && !Active && Environment.TickCount - _lastStreamSendTick > 100 )
                        TransmitAudio( null );
                    // Checks about every 10 ms, so silence frames leave roughly every 100–110 ms,
                    // each sent twice by TransmitAudio.
                    await Task.Delay( 10, token );
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex ) { failure = ex; }
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 306039 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 306056 ) );
        }

        /// Re-sends the stream config when the audio stream has been idle and pings the scope stream.
        private static void RefreshStreams()
        {
            // The fields are copied to locals so that CloseSocketsAsync setting them to null
            // cannot cause a null dereference between the check and the use.
            UdpClient audio = _audioClient;
            // Fires only if the audio socket has been quiet for longer than RefreshInterval
            // seconds, e.g. 30 → 30000 ms. While the silence filler is sending, that threshold is
            // not reached.
            if ( audio != null && Environment.TickCount - _lastStreamSendTick > RefreshInterval * 1000 )
            {
                byte[] config = BuildStreamConfig( _sessionId );
                // The config carries the current stream sequence and then advances it, so
                // refreshes and audio frames share one numbering.
                config[4] = ( byte )( _streamSequence & 0xFF );
                config[5] = ( byte )( _streamSequence >> 8 );
                _streamSequence++;
                SendFrame( audio, new IPEndPoint( _remoteAddress, AudioPort ), ChannelAudio, CodeStreamData, config, -1 );
                NetworkMonitor.CountProbe( FilterMode.Option2 );
            }

            UdpClient scope = _scopeClient;
            if ( scope != null )
            {
                // The scope stream is pinged on every refresh, whatever the audio activity.
                SendFrame( scope, new IPEndPoint( _remoteAddress, ScopePort ), ChannelScope, CodePing, BuildSessionPayload( _sessionId ), -1 );
                NetworkMonitor.CountProbe( FilterMode.Option3 );
            }
        }

        /// Control socket receive loop (statistics only).
        private static async Task ControlReceiveLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 306109 ) );
            Exception failure = null;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    UdpReceiveResult result;
                    // Closing the socket in CloseSocketsAsync ends the pending read with
                    // ObjectDisposedException, which exits the loop.
                    try { result = await _controlClient.ReceiveAsync(); }
                    catch ( ObjectDisposedException ) { break; }
                    catch ( SocketException socketError )
                    {
                        // After cancellation a socket error means shutdown. Otherwise it is
                        // reported and the read is retried after 20 ms.
                        if ( token.IsCancellationRequested ) break;
                        NetworkMonitor.ReportSocketError( FilterMode.Option0, socketError );
                        await Task.Delay( 20 ); continue;
                    }

                    ushort code;
                    byte[] buf = DecodeFrame( result.Buffer, out code );
                    // Control datagrams are decoded only for statistics; nothing is raised to
                    // callers.
                    if ( buf == null ) NetworkMonitor.ReportChannelLag( FilterMode.Option0, result.Buffer.Length, EmbeddedStrings.ReadString( 306168 ) );
                    else NetworkMonitor.RecordSample( FilterMode.Option0, code, buf.Length, true );
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex )
            {
                failure = ex;
                PostStatus( EmbeddedStrings.ReadString( 306195 ) + ex.Message );
            }
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 306230 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 306251 ) );
        }

        /// Command socket receive loop: raises CommandReceived for text replies.
        private static async Task CatReceiveLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 306306 ) );
            Exception failure = null;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    UdpReceiveResult result;
                    try { result = await _catClient.ReceiveAsync(); }
                    catch ( ObjectDisposedException ) { break; }
                    catch ( SocketException socketError )
                    {
                        if ( token.IsCancellationRequested ) break;
                        NetworkMonitor.ReportSocketError( FilterMode.Option1, socketError );
                        await Task.Delay( 20 ); continue;
                    }

                    ushort code;
                    byte[] buf = DecodeFrame( result.Buffer, out code );
                    if ( buf == null ) { NetworkMonitor.ReportChannelLag( FilterMode.Option1, result.Buffer.Length, EmbeddedStrings.ReadString( 306168 ) ); continue; }
                    NetworkMonitor.RecordSample( FilterMode.Option1, code, buf.Length, true );
                    if ( buf.Length < 4 ) continue;

                    // The first four payload bytes are skipped and leading or trailing NULs are
                    // trimmed before the ASCII text is matched; e.g. a 20-byte payload yields at
                    // most 16 characters.
                    string text = Encoding.ASCII.GetString( buf, 4, buf.Length - 4 ).Trim( '\0' );
                    // Only text containing the marker string is raised; other replies are counted
                    // and dropped.
                    if ( text.Length > 0 && text.Contains( EmbeddedStrings.ReadString( 18086 ) ) )
                    {
                        // The in-flight token brackets the event, so handler time and exceptions
                        // are booked to the command channel. A subscriber that throws does not end
                        // the loop.
                        long rxToken = NetworkMonitor.MarkInFlight( FilterMode.Option1 );
                        try
                        {
                            CommandReceived?.Invoke( null, new CommandEventArgs( text ) );
                        }
                        catch ( Exception ex ) { NetworkMonitor.ReportChannelFault( FilterMode.Option1, ex ); }
                        finally { NetworkMonitor.CompleteInFlight( FilterMode.Option1, rxToken ); }
                    }
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex )
            {
                failure = ex;
                PostStatus( EmbeddedStrings.ReadString( 306357 ) + ex.Message );
            }
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 306390 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 306403 ) );
        }

        /// Audio socket receive loop: decodes audio frames, applies gain and raises AudioReceived.
        private static async Task AudioReceiveLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 306450 ) );
            Exception failure = null;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    UdpReceiveResult result;
                    try { result = await _audioClient.ReceiveAsync(); }
                    catch ( ObjectDisposedException ) { break; }
                    catch ( SocketException socketError )
                    {
                        if ( token.IsCancellationRequested ) break;
                        NetworkMonitor.ReportSocketError( FilterMode.Option2, socketError );
                        await Task.Delay( 20 ); continue;
                    }

                    ushort code;
                    byte[] buf = DecodeFrame( result.Buffer, out code );
                    if ( buf == null ) { NetworkMonitor.ReportChannelLag( FilterMode.Option2, result.Buffer.Length, EmbeddedStrings.ReadString( 306168 ) ); continue; }
                    // Frames with other codes on the audio socket are counted as non-audio and
                    // skipped.
                    if ( code != ReplyAudio ) { NetworkMonitor.RecordSample( FilterMode.Option2, code, buf.Length, false ); continue; }
                    // 24 bytes is the fixed audio header: sequence (bytes 0–1), format (2),
                    // channels (3), sample rate (4–7) and data length (22–23).
                    if ( buf.Length < 24 ) { NetworkMonitor.ReportChannelLag( FilterMode.Option2, buf.Length, EmbeddedStrings.ReadString( 306531 ) ); continue; }

                    int frameSequence = buf[0] | buf[1] << 8;
                    NetworkMonitor.TrackSequence( code, frameSequence, buf.Length );

                    // Drop duplicates and late frames (unless too many in a row)
                    if ( _lastAudioSequence >= 0 )
                    {
                        // Sequence difference modulo 65536. Last 65535 and frame 0 give 1, a
                        // forward step across the wrap; last 100 and frame 99 give 65535, which
                        // counts as backward.
                        int delta = frameSequence - _lastAudioSequence & 0xFFFF;
                        // Exact duplicates are dropped without touching the backward counter.
                        if ( delta == 0 ) continue;
                        // Backward frames are dropped until the 50th in a row, which is accepted
                        // and becomes the new baseline.
                        if ( delta >= 32768 && ++_backwardCount < 50 ) continue;
                    }
                    _backwardCount = 0;
                    _lastAudioSequence = frameSequence;

                    byte format = buf[2];
                    byte channels = buf[3];
                    int sampleRate = buf[4] | buf[5] << 8 | buf[6] << 16 | buf[7] << 24;
                    int dataLength = buf[22] | buf[23] << 8;
                    NetworkMonitor.SetStatus( format, channels, sampleRate );

                    // The data length must be positive and fit after the header; e.g. a 100-byte
                    // payload allows at most 76 data bytes.
                    if ( dataLength <= 0 || 24 + dataLength > buf.Length )
                    {
                        NetworkMonitor.ReportChannelLag( FilterMode.Option2, buf.Length, EmbeddedStrings.ReadString( 306610 ) + dataLength + EmbeddedStrings.ReadString( 306633 ) );
                        continue;
                    }

                    // A zero or negative rate in the header falls back to 16000. A channel count
                    // of 0 falls back to 1, since a byte cannot be negative.
                    if ( sampleRate <= 0 ) sampleRate = 16000;
                    if ( channels <= 0 ) channels = 1;

                    short[] samples;
                    // Format 3 yields one sample per data byte, so 160 bytes become 160 samples.
                    // Other formats yield one sample per two bytes, and an odd trailing byte is
                    // ignored.
                    if ( format == 3 )
                    {
                        // 8-bit compressed samples
                        samples = new short[ dataLength ];
                        for ( int i = 0; i < dataLength; i++ )
                            samples[ i ] = DecodeCompressedSample( buf[ 24 + i ] );
                    }
                    else
                    {
                        // 16-bit samples: format 2 = big-endian, otherwise little-endian
                        int count = dataLength / 2;
                        samples = new short[ count ];
                        for ( int i = 0; i < count; i++ )
                        {
                            int first  = buf[ 24 + i * 2 ];
                            int second = buf[ 24 + i * 2 + 1 ];
                            // Format 2 reads big-endian, so bytes 0x12 0x34 give 0x1234; every
                            // other format reads the same bytes as 0x3412.
                            samples[ i ] = format == 2 ? ( short )( first << 8 | second ) : ( short )( first | second << 8 );
                        }
                    }

                    // Two or more channels are treated as interleaved pairs: left scaled by
                    // PrimaryGain, right by SecondaryGain. An unpaired last sample is left
                    // unscaled.
                    if ( channels >= 2 )
                    {
                        // Gain maps 0–255 onto 0.0–4.0; e.g. 128 gives about 2.008, so a sample of
                        // 20000 becomes 40156 and is clamped to 32767.
                        double leftGain  = _primaryGain / 255d * 4d;
                        double rightGain = _secondaryGain / 255d * 4d;
                        for ( int i = 0; i + 1 < samples.Length; i += 2 )
                        {
                            int left  = ( int )( samples[ i ] * leftGain );
                            int right = ( int )( samples[ i + 1 ] * rightGain );
                            if ( left > 32767 ) left = 32767; else if ( left < -32768 ) left = -32768;
                            if ( right > 32767 ) right = 32767; else if ( right < -32768 ) right = -32768;
                            samples[ i ] = ( short )left;
                            samples[ i + 1 ] = ( short )right;
                        }
                    }
                    else
                    {
                        // Mono frames use PrimaryGain alone, with the same clamping.
                        double gain = _primaryGain / 255d * 4d;
                        for ( int i = 0; i < samples.Length; i++ )
                        {
                            int value = ( int )( samples[ i ] * gain );
                            if ( value > 32767 ) value = 32767; else if ( value < -32768 ) value = -32768;
                            samples[ i ] = ( short )value;
                        }
                    }

                    long rxToken = NetworkMonitor.MarkInFlight( FilterMode.Option2 );
                    try
                    {
                        // Handlers receive the scaled samples together with the header's rate and
                        // channel count, after the fallbacks above.
                        AudioReceived?.Invoke( null, new AudioDataEventArgs( samples, sampleRate, channels ) );
                    }
                    catch ( Exception ex ) { NetworkMonitor.ReportChannelFault( FilterMode.Option2, ex ); }
                    finally { NetworkMonitor.CompleteInFlight( FilterMode.Option2, rxToken ); }
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex )
            {
                failure = ex;
                PostStatus( EmbeddedStrings.ReadString( 306680 ) + ex.Message );
            }
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 306717 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 306734 ) );
        }

        /// Scope socket receive loop: raises SpectrumReceived for each 850-byte frame
        /// (a second frame in the same datagram is raised as well).
        private static async Task ScopeReceiveLoopAsync( CancellationToken token )
        {
            PostStatus( EmbeddedStrings.ReadString( 306785 ) );
            Exception failure = null;
            try
            {
                while ( !token.IsCancellationRequested )
                {
                    UdpReceiveResult result;
                    try { result = await _scopeClient.ReceiveAsync(); }
                    catch ( ObjectDisposedException ) { break; }
                    catch ( SocketException socketError )
                    {
                        if ( token.IsCancellationRequested ) break;
                        NetworkMonitor.ReportSocketError( FilterMode.Option3, socketError );
                        await Task.Delay( 20 ); continue;
                    }

                    ushort code;
                    byte[] buf = DecodeFrame( result.Buffer, out code );
                    if ( buf == null ) { NetworkMonitor.ReportChannelLag( FilterMode.Option3, result.Buffer.Length, EmbeddedStrings.ReadString( 306168 ) ); continue; }
                    // Payloads shorter than one 850-byte frame are counted as rejected and
                    // skipped.
                    if ( buf.Length < SpectrumFrameSize ) { NetworkMonitor.RecordSample( FilterMode.Option3, code, buf.Length, false ); continue; }

                    NetworkMonitor.RecordSample( FilterMode.Option3, code, buf.Length, true );

                    long rxToken = NetworkMonitor.MarkInFlight( FilterMode.Option3 );
                    try
                    {
                        // Each frame is copied into its own array. Bytes beyond two frames are
                        // never raised; e.g. 1800 bytes give two frames and the last 100 bytes are
                        // ignored.
                        byte[] firstFrame = new byte[ SpectrumFrameSize ];
                        Array.Copy( buf, 0, firstFrame, 0, SpectrumFrameSize );
                        // The first frame is tagged ToggleState.Off and the optional second one
                        // ToggleState.On.
                        SpectrumReceived?.Invoke( null, new SpectrumUpdateEventArgs( firstFrame, ToggleState.Off ) );
                        if ( buf.Length >= SpectrumFrameSize * 2 )
                        {
                            byte[] secondFrame = new byte[ SpectrumFrameSize ];
                            Array.Copy( buf, SpectrumFrameSize, secondFrame, 0, SpectrumFrameSize );
                            SpectrumReceived?.Invoke( null, new SpectrumUpdateEventArgs( secondFrame, ToggleState.On ) );
                        }
                    }
                    catch ( Exception ex ) { NetworkMonitor.ReportChannelFault( FilterMode.Option3, ex ); }
                    finally { NetworkMonitor.CompleteInFlight( FilterMode.Option3, rxToken ); }
                }
            }
            catch ( OperationCanceledException ) { }
            catch ( Exception ex )
            {
                failure = ex;
                PostStatus( EmbeddedStrings.ReadString( 306840 ) + ex.Message );
            }
            NetworkMonitor.ReportOperation( EmbeddedStrings.ReadString( 306877 ), token.IsCancellationRequested, failure );
            PostStatus( EmbeddedStrings.ReadString( 306894 ) );
        }

        // Expands an 8-bit compressed sample (sign, 3-bit exponent, 4-bit mantissa) to 16 bits.
        private static short DecodeCompressedSample( byte value )
        {
            // The byte is inverted before its sign bit, 3-bit exponent and 4-bit mantissa are
            // extracted.
            value = ( byte )~value;
            int sign     = value & 0x80;
            int exponent = value >> 4 & 0x07;
            int mantissa = value & 0x0f;
            // Since + binds tighter than <<, this computes ((mantissa*2 + 33) << exponent), and
            // the next line subtracts 33. Input 0xFF inverts to 0x00 and gives 0; input 0x00
            // inverts to 0xFF, giving sign set, exponent 7, mantissa 15, (63<<7)-33 = 8031,
            // returned as -8031.
            int magnitude = ( mantissa << 1 ) + 33 << exponent;
            magnitude -= 33;
            return ( short )( sign != 0 ? -magnitude : magnitude );
        }

        // =====================================================================
        // CLOSE SOCKETS
        // =====================================================================

        /// Closes and releases all sockets and resets the audio sequence tracking.
        private static async Task CloseSocketsAsync()
        {
            // Each close is wrapped on its own so one failure does not stop the others, and the
            // fields are nulled so later null checks skip them. Closing also ends the receive
            // loops' pending reads.
            try { _scopeClient?.Close();   _scopeClient = null;   } catch { }
            try { _audioClient?.Close();   _audioClient = null;   } catch { }
            try { _catClient?.Close();     _catClient = null;     } catch { }
            try { _controlClient?.Close(); _controlClient = null; } catch { }
            // Resetting the tracking lets the first audio frame of the next session be accepted
            // whatever its sequence.
            _lastAudioSequence = -1;
            _backwardCount = 0;
            await Task.FromResult( 0 );
        }

        // =====================================================================
        // STATE / EVENT HELPERS
        // =====================================================================

        private static void SetState( SignalLevel state, string message )
        {
            // The state is stored before the event fires, so handlers that read CurrentState see
            // the new value.
            CurrentState = state;
            StateChanged?.Invoke( null, new StatusEventArgs( state, message ) );
        }

        /// Flush any datagrams already sitting in the command socket's receive buffer.
        public static void FlushCatSocket()
        {
            if ( _catClient == null ) return;
            // A 100 ms timeout turns the first read on an empty buffer into a SocketException,
            // which ends the drain loop; the finally block puts the timeout back to 0.
            _catClient.Client.ReceiveTimeout = 100;
            var remote = new IPEndPoint( IPAddress.Any, 0 );
            try
            {
                try
                {
                    // Every datagram read here is discarded without decoding.
                    while ( true )
                        _catClient.Receive( ref remote );
                }
                catch ( SocketException ) { }
            }
            finally { _catClient.Client.ReceiveTimeout = 0; }
        }

        private static void PostStatus( string message )
        {
            // Every status message gets the same fixed prefix; with no subscribers, nothing
            // happens.
            StatusMessage?.Invoke( null, EmbeddedStrings.ReadString( 97195 ) + message );
        }
    }
}
