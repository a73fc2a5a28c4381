#!/usr/bin/env python3
"""Stand-in for the transceiver: a pseudo-terminal that answers CAT commands.

Usage: radio_standin.py LINK MODEL_ID [--log FILE] [--mute]
LINK is made a symlink to the pseudo-terminal; point the ComPort setting at it.
A set command (two letters and a value, for example FA014074000;) is kept; a read (the two
letters alone, FA;) is answered with what was kept, ID; with ID<MODEL_ID>;, and an unknown
read with ?;. Every command received is appended to the log file when one is given. With --mute it answers
nothing, as a port with no radio behind it.
"""
import os, sys, tty

def main():
    link, model = sys.argv[1], sys.argv[2]
    log = sys.argv[sys.argv.index('--log') + 1] if '--log' in sys.argv else None
    mute = '--mute' in sys.argv
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    state = {'ID': model}
    pending = b''
    print(os.ttyname(slave), flush=True)
    while True:
        data = os.read(master, 1024)
        if not data:
            break
        pending += data
        while b';' in pending:
            raw, pending = pending.split(b';', 1)
            command = raw.decode('ascii', 'replace').strip()
            if not command:
                continue
            if log:
                with open(log, 'a') as f:
                    f.write(command + ';\n')
            name, value = command[:2].upper(), command[2:]
            if value and name != 'ID':
                state[name] = value
            elif not mute:
                answer = name + state[name] if name in state else '?'
                os.write(master, (answer + ';').encode('ascii'))

if __name__ == '__main__':
    main()
