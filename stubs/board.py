#!/usr/bin/env python3
"""A plain stand-in for the development board, on a pseudo-terminal (not the real device).

python3 stubs/board.py [LINK] opens a pseudo-terminal, links LINK (default /dev/ttyUSB0) to its
slave side, prints one line when ready, then answers each frame it reads. A frame, both ways:
FF FF | length (2 bytes, high first; 3 + data length) | command | seq | data | BCC, the BCC being
the XOR of everything from the length to the last data byte. A reply echoes seq, has the command
sent | 0x0F and the data sub, status, payload: status 0 is success, 1 a BCC error, 0xFF an
unknown command.
"""
import argparse
import atexit
import os
import tty


def open_link(link):
    """Opens a pseudo-terminal and links link to its slave side; gives the master's fd and the slave's name."""
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    atexit.register(os.remove, link)
    return master, os.ttyname(slave)


def bcd(value):
    return (value // 10) * 16 + value % 10


def texts(data):
    """Splits length-prefixed strings."""
    out, i = [], 0
    while i < len(data):
        out.append(bytes(data[i + 1:i + 1 + data[i]]))
        i += 1 + data[i]
    return out


def prefixed(*values):
    return b''.join(bytes([len(v)]) + v for v in values)


def tenths(value):
    """45.6 -> 45 06 in BCD: the integer byte and a one-digit fraction byte."""
    whole, frac = divmod(round(value * 10), 10)
    return bytes([bcd(whole), bcd(frac)])


class Board:
    def __init__(self, args):
        self.args = args
        self.keys = [int(k) for k in args.pressed.split(',') if k]
        self.key = [b'', b'', b'']
        self.server = [b'', b'']
        self.mode = 2

    def answer(self, cmd, data):
        """The status and payload for a command and its data."""
        sub = data[0] if data else 0
        if cmd == 0x80 and sub == 0x60 and len(data) > 1:
            return 0, bytes([data[1], 1 if data[1] in self.keys else 0])
        if cmd == 0x80 and sub == 0x20:
            return 0, tenths(self.args.humidity) + tenths(self.args.temperature)
        if cmd == 0x80 and sub == 0x30:
            digits = '%08d' % self.args.pressure
            return 0, bytes(int(digits[i:i + 2], 16) for i in range(0, 8, 2))
        if cmd == 0x80 and sub == 0x40:
            return 0, prefixed(*self.key)
        if cmd == 0x80 and sub == 0x50:
            return 0, prefixed(*self.server)
        if cmd == 0x90 and sub == 0x40:
            self.key = (texts(data[1:]) + [b'', b'', b''])[:3]
            print('keys stored: appkey=%s uid=%s secretkey=%s' % tuple(v.decode() for v in self.key), flush=True)
            return 0, b''
        if cmd == 0x90 and sub == 0x50:
            self.server = (texts(data[1:]) + [b'', b''])[:2]
            print('server stored: port=%s address=%s' % tuple(v.decode() for v in self.server), flush=True)
            return 0, b''
        if cmd == 0x90 and sub == 0x90 and len(data) > 1:
            self.mode = data[1]
            print('mode set: %d' % self.mode, flush=True)
            return 0, b''
        if cmd == 0x70 and sub == 0x80:
            print('screen test shown', flush=True)
            return 0, b''
        if cmd == 0x70 and sub == 0x10 and len(data) > 3:
            print('white light colour %02X%02X%02X' % tuple(data[1:4]), flush=True)
            return 0, b''
        if cmd == 0x70 and sub == 0x70:
            print('audio test played', flush=True)
            return 0, b''
        return 0xFF, b''

    def reply(self, frame):
        cmd, seq, data = frame[4], frame[5], frame[6:-1]
        bcc = 0
        for b in frame[2:-1]:
            bcc ^= b
        if bcc != frame[-1]:
            status, payload = 1, b''
        else:
            status, payload = self.answer(cmd, data)
        body = bytes([cmd | 0x0F, seq, data[0] if data else 0, status]) + payload
        out = bytes([(len(body) + 1) >> 8, (len(body) + 1) & 0xFF]) + body
        bcc = 0
        for b in out:
            bcc ^= b
        return b'\xff\xff' + out + bytes([bcc])


def main():
    parser = argparse.ArgumentParser(description='The development board\'s stand-in.')
    parser.add_argument('link', nargs='?', default='/dev/ttyUSB0')
    parser.add_argument('--pressed', default='1,2', help='keys reported pressed, e.g. 1,2 or 1 (default all)')
    parser.add_argument('--humidity', type=float, default=45.6)
    parser.add_argument('--temperature', type=float, default=23.5)
    parser.add_argument('--pressure', type=int, default=101325)
    parser.add_argument('--silent', action='store_true', help='read and answer nothing')
    args = parser.parse_args()

    master, name = open_link(args.link)
    board = Board(args)
    print('board ready on %s (%s)' % (args.link, name), flush=True)

    buff = b''
    while True:
        buff += os.read(master, 512)
        start = buff.find(b'\xff\xff')
        if start < 0:
            buff = b''
            continue
        buff = buff[start:]
        while len(buff) >= 4 and len(buff) >= 4 + (buff[2] << 8 | buff[3]):
            size = 4 + (buff[2] << 8 | buff[3])
            frame, buff = buff[:size], buff[size:]
            print('read ' + frame.hex(' ').upper(), flush=True)
            if not args.silent:
                os.write(master, board.reply(frame))


if __name__ == '__main__':
    try:
        main()
    except KeyboardInterrupt:
        pass
