#!/usr/bin/env python3
"""Stand-in for the serial CW keyer (WinKeyer protocol) that CwKeyer drives.

Usage: keyer_standin.py LINK [--log FILE]
LINK is made a symlink to a pseudo-terminal; point the WKComport setting at it. It answers the
host-open admin command with a third-generation version byte, the speed-pot read with 0x80 plus
the pot (10), the status read with 0xC0, and echoes each text byte it is given, as the keyer does
once it has sent it. Command bytes and their parameters are not echoed. The text it receives is
appended to the log file, one line per write.
"""
import os, sys, tty

# Parameter bytes that follow each command byte 0x00..0x1F.
PARAMS = [1, 1, 1, 1, 2, 3, 1, 0, 0, 1, 0, 1, 1, 1, 1, 15,
          1, 1, 1, 0, 1, 0, 1, 1, 1, 1, 1, 2, 1, 1, 0, 0]
VERSION, POT, STATUS = 30, 0x80 | 10, 0xC0

def main():
    link = sys.argv[1]
    log = sys.argv[sys.argv.index('--log') + 1] if '--log' in sys.argv else None
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print(os.ttyname(slave), flush=True)
    skip = command = 0
    while True:
        data = os.read(master, 1024)
        if not data:
            break
        answer, text = bytearray(), bytearray()
        for b in data:
            if skip:
                skip -= 1
                if command == 0x00 and b == 0x02:
                    answer.append(VERSION)
            elif b < 0x20:
                skip, command = PARAMS[b], b
                answer.extend({0x07: [POT], 0x15: [STATUS]}.get(b, []))
            else:
                text.append(b)
        answer.extend(text)
        if answer:
            os.write(master, bytes(answer))
        if text and log:
            with open(log, 'a') as f:
                f.write(text.decode('ascii', 'replace') + '\n')

if __name__ == '__main__':
    main()
