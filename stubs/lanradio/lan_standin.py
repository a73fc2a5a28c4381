#!/usr/bin/env python3
"""Stand-in for the radio's network server that TransmitState (the LAN connection) talks to.

Usage: lan_standin.py [--address 127.0.0.2] [--ports CONTROL CAT AUDIO SCOPE] [--user U --password P]
                      [--log FILE]

It listens on ADDRESS (a loopback address of this machine other than 127.0.0.1: TransmitState
binds its own command, audio and scope sockets to the same port numbers on every address, so the
server needs an address of its own) on the four UDP ports (50000..50003 by default, the defaults
of the ScuControlPort..ScuScopePort settings). It answers as TransmitState expects: the login with
a session id (refused, by no answer, when --user/--password are given and do not match), each
stream request with a status reply, each subscribe with an acknowledgement; CAT commands on the
command stream as the serial stand-in does (a set command is kept, a read is answered with what
was kept, an unknown read with ?;), logged to FILE. Once the audio stream is subscribed it sends
a 1 kHz tone (16-bit mono, 16000 Hz) every 20 ms, and once the scope stream is subscribed an
850-byte spectrum frame every 100 ms. A stop request ends the session's streams.
"""
import math, os, random, select, socket, struct, sys, time

PING, LOGIN, STOP, OPEN, SUBSCRIBE, DATA = 0x0107, 0x0101, 0x0102, 0x0103, 0x0104, 0x0105
REPLY_LOGIN, REPLY_STATUS, REPLY_ACK, REPLY_AUDIO = 0x0181, 0x0183, 0x0184, 0x0185
CONTROL, CAT, AUDIO, SCOPE = 0x0000, 0x0001, 0x0002, 0x0006


def encode(kind, code, payload):
    frame = struct.pack('<HHH', kind, code, len(payload)) + payload
    key_a, key_b = random.randrange(256), random.randrange(256)
    key = key_a ^ key_b
    body = bytes(b ^ key ^ ((-q) & 0xFF) for q, b in enumerate(frame))
    return bytes([0x5a, 0x5a]) + struct.pack('<H', len(frame) + 4) + bytes([0, 1, key_a, key_b]) + body


def decode(raw):
    if len(raw) < 14 or raw[0] != 0x5a or raw[1] != 0x5a:
        return None
    key = raw[6] ^ raw[7]
    frame = bytes(b ^ key ^ ((-q) & 0xFF) for q, b in enumerate(raw[8:]))
    kind, code, length = struct.unpack('<HHH', frame[:6])
    return kind, code, frame[6:6 + length]


def argument(name, default, count=1):
    if name not in sys.argv:
        return default
    i = sys.argv.index(name)
    values = sys.argv[i + 1:i + 1 + count]
    return values[0] if count == 1 else values


def main():
    address = argument('--address', '127.0.0.2')
    ports = [int(p) for p in argument('--ports', ['50000', '50001', '50002', '50003'], 4)]
    user, password = argument('--user', None), argument('--password', None)
    log = argument('--log', None)
    sockets = {}
    for name, port in zip(('control', 'cat', 'audio', 'scope'), ports):
        s = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        s.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        s.bind((address, port))
        sockets[name] = s
    by_socket = {s: name for name, s in sockets.items()}
    session = random.randrange(1, 2 ** 32)
    subscribers = {}
    state = {'ID': '0570'}
    audio_sequence, phase = 0, 0.0
    next_audio = next_scope = time.monotonic()
    print('listening on %s:%s' % (address, ports), flush=True)
    while True:
        now = time.monotonic()
        ready, _, _ = select.select(list(by_socket), [], [], max(0.0, min(next_audio, next_scope) - now))
        for s in ready:
            raw, sender = s.recvfrom(4096)
            decoded = decode(raw)
            if not decoded:
                continue
            kind, code, payload = decoded
            name = by_socket[s]
            if name == 'control' and code == LOGIN:
                got_user = payload[2:34].split(b'\0')[0].decode('ascii', 'replace')
                got_password = payload[35:67].split(b'\0')[0].decode('ascii', 'replace')
                if user is None or (got_user == user and got_password == password):
                    s.sendto(encode(CONTROL, REPLY_LOGIN, struct.pack('<I', session)), sender)
            elif name == 'control' and code == OPEN:
                s.sendto(encode(kind, REPLY_STATUS, payload[:4]), sender)
            elif name == 'control' and code == STOP:
                subscribers.clear()
            elif code == SUBSCRIBE:
                subscribers[name] = sender
                s.sendto(encode(kind, REPLY_ACK, payload[:4]), sender)
            elif name == 'cat' and code == DATA and len(payload) > 8:
                text = payload[8:].decode('ascii', 'replace')
                for command in filter(None, (c.strip() for c in text.split(';'))):
                    if log:
                        with open(log, 'a') as f:
                            f.write(command + ';\n')
                    key, value = command[:2].upper(), command[2:]
                    if value and key != 'ID':
                        state[key] = value
                    else:
                        answer = key + state[key] if key in state else '?'
                        s.sendto(encode(CAT, DATA, struct.pack('<I', session) + (answer + ';').encode('ascii')), sender)
        now = time.monotonic()
        if now >= next_audio:
            next_audio = now + 0.02
            if 'audio' in subscribers:
                samples = []
                for _ in range(320):
                    samples.append(int(8000 * math.sin(phase)))
                    phase = (phase + 2 * math.pi * 1000 / 16000) % (2 * math.pi)
                data = struct.pack('<%dh' % len(samples), *samples)
                header = struct.pack('<HBBI', audio_sequence & 0xFFFF, 1, 1, 16000) + bytes(14) + struct.pack('<H', len(data))
                sockets['audio'].sendto(encode(AUDIO, REPLY_AUDIO, header + data), subscribers['audio'])
                audio_sequence += 1
        if now >= next_scope:
            next_scope = now + 0.1
            if 'scope' in subscribers:
                frame = bytes(min(255, 40 + (200 if 420 <= i <= 430 else random.randrange(20))) for i in range(850))
                sockets['scope'].sendto(encode(SCOPE, DATA, frame), subscribers['scope'])


if __name__ == '__main__':
    main()
