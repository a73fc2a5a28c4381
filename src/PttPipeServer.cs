/*
 * Runs a single-client named-pipe listener on a background task and turns each line it receives
 * into events. Exact PTT_ON and PTT_OFF lines fire PttOn and PttOff, other non-blank lines fire
 * CommandReceived, and caught exceptions fire ErrorOccurred. All state is static, so there is one
 * listener per process: Start launches ListenAsync and Stop cancels it. Events are posted to the
 * SynchronizationContext that was current when Start ran, or invoked on the listener's thread if
 * there was none.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace RadioControl
{
    // Listens on a named pipe for PTT commands.
    // Commands: "PTT_ON" / "PTT_OFF"
    internal class PttPipeServer
    {
        private const string PttOnCommand = "PTT_ON";
        private const string PttOffCommand = "PTT_OFF";

        /// <summary>
        /// Created by Start, then disposed and cleared by Stop; null means no listener has been
        /// started or it has been stopped.
        /// </summary>
        private static CancellationTokenSource cancellationSource;
        private static Task listenTask;
        private static SynchronizationContext syncContext;

        public static event Action PttOn;
        public static event Action PttOff;
        public static event Action<string> CommandReceived;
        public static event Action<Exception> ErrorOccurred;

        /// <summary>
        /// False before Start, after Stop, and once ListenAsync has ended after a cancellation.
        /// </summary>
        public static bool IsListening => listenTask != null
                                                      && !listenTask.IsCompleted;

        public static string CurrentPipeName { get; private set; }

        public static void Start(string pipeName)
        {
            if (string.IsNullOrWhiteSpace(pipeName)) throw new ArgumentException(EmbeddedStrings.ReadString(91485), EmbeddedStrings.ReadString(91542));
            if (IsListening)
            {
                // Calling Start again with the same name while listening does nothing; a different
                // name stops the old listener first.
                if (string.Equals(CurrentPipeName, pipeName, StringComparison.Ordinal)) return;
                Stop();
            }
            CurrentPipeName = pipeName;
            // Captured here so that events raised from the background loop reach the caller's
            // context, such as a UI thread.
            syncContext = SynchronizationContext.Current;
            cancellationSource = new CancellationTokenSource();
            listenTask = Task.Run(() => ListenAsync(pipeName, cancellationSource.Token));
        }

        public static void Stop()
        {
            if (cancellationSource == null) return;
            cancellationSource.Cancel();
            try
            {
                var task = listenTask;
                // Waits at most two seconds; if the loop has not ended by then, the fields are
                // still cleared.
                if (task != null) task.Wait(2000);
            }
            catch (AggregateException) { }
            finally
            {
                cancellationSource.Dispose();
                cancellationSource = null;
                listenTask = null;
                CurrentPipeName = null;
            }
        }

        private static async Task ListenAsync(string pipeName, CancellationToken cancelToken)
        {
            // Each pass serves one client: it creates a pipe instance, accepts one connection and
            // reads lines until the client closes, then disposes the instance and repeats.
            while (!cancelToken.IsCancellationRequested)
            {
                // OperationCanceledException ends the loop. Any other exception is reported
                // through ErrorOccurred, and the loop then pauses 250 ms on an uncancellable delay
                // before it creates a new pipe.
                try
                {
                    // A maximum of one server instance means a second client can't connect while
                    // this instance exists.
                    using (var pipeServer = new NamedPipeServerStream(pipeName, PipeDirection.In, 1,
                                                               PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                    {
                        using (var registration = cancelToken.Register(() => DisconnectPipe(pipeServer)))
                        {
                            await pipeServer.WaitForConnectionAsync(cancelToken).ConfigureAwait(false);
                        }
                        if (cancelToken.IsCancellationRequested) break;

                        // ReadLineAsync takes no token, so disconnecting the pipe on cancellation
                        // is what ends a pending read.
                        using (cancelToken.Register(() => DisconnectPipe(pipeServer)))
                        using (var reader = new StreamReader(pipeServer))
                        {
                            string line;
                            // Lines are trimmed, so " PTT_ON " still matches; null means the
                            // client closed its end.
                            while (!cancelToken.IsCancellationRequested && (line = await reader.ReadLineAsync().ConfigureAwait(false)) != null)
                                HandleCommand(line.Trim());
                        }
                    }
                }
                catch (OperationCanceledException) { break; }
                catch (IOException ioException) { RaiseError(ioException); await Task.Delay(250, CancellationToken.None).ConfigureAwait(false); }
                catch (Exception exception) { RaiseError(exception); await Task.Delay(250, CancellationToken.None).ConfigureAwait(false); }
            }
        }

        private static void DisconnectPipe(NamedPipeServerStream pipeServer)
        {
            // Errors are ignored so that the cancellation callback never throws.
            try { if (pipeServer.IsConnected) pipeServer.Disconnect(); }
            catch { }
        }

        private static void HandleCommand(string command)
        {
            switch (command)
            {
                case PttOnCommand: Raise(PttOn); break;
                case PttOffCommand: Raise(PttOff); break;
                // Matching is exact and case-sensitive, and an empty line raises nothing.
                default: if (!string.IsNullOrEmpty(command)) Raise(CommandReceived, command); break;
            }
        }

        private static void Raise(Action action)
        {
            if (action == null) return;
            if (syncContext != null) syncContext.Post(_ => action(), null);
            else action();
        }

        private static void Raise(Action<string> action, string argument)
        {
            if (action == null) return;
            if (syncContext != null) syncContext.Post(_ => action(argument), null);
            else action(argument);
        }

        private static void RaiseError(Exception exception)
        {
            // The event is read into a local once, so the null check and the call use the same
            // delegate.
            var action = ErrorOccurred;
            if (action == null) return;
            if (syncContext != null) syncContext.Post(_ => action(exception), null);
            else action(exception);
        }
    }
}
