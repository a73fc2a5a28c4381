/*
 * Event data that carries one command string, set only through the constructor and read through
 * Command.
 */
using System;
using System.Diagnostics;
namespace RadioControl {
        public sealed class CommandEventArgs : EventArgs {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string command;


        public CommandEventArgs(string command) {
            this.Command = command;
        }

        public string Command {
            get => (this.command);
            private set => (this.command) = (value);
        }
    }
}
