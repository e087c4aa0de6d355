#!/usr/bin/env python3
"""A plain stand-in for the barcode scanner, on a pseudo-terminal (not the real device).

python3 stubs/scanner.py [LINK] opens a pseudo-terminal, links LINK (default /dev/ttyUSB1) to its
slave side, prints one line when ready, then sends each line typed on its standard input to the
port, ending in a newline, as the scanner does for each code it reads.
"""
import os
import sys

from board import open_link


def main():
    link = sys.argv[1] if len(sys.argv) > 1 else '/dev/ttyUSB1'
    master, name = open_link(link)
    print('scanner ready on %s (%s)' % (link, name), flush=True)
    for line in sys.stdin:
        os.write(master, line.rstrip('\r\n').encode() + b'\n')
        print('sent ' + line.rstrip('\r\n'), flush=True)


if __name__ == '__main__':
    try:
        main()
    except KeyboardInterrupt:
        pass
