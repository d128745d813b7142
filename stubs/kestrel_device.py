#!/usr/bin/env python3
"""Stand-in for a Kestrel weather meter on a serial line, a device no machine here has.

It opens a pseudo-terminal, links it at PATH (end the path in a digit: IOManager.GetPortNames cuts a
trailing non-digit), prints each command it receives and answers the way IOManager talks to a meter:
every byte is echoed (a CR as CR LF), and each reply ends with the prompt "> ". Its logged memory and
its readings come from MEMORY, a CSV file: a names line with DT first, a units line (a degree sign
as the byte 0xB0), then one line a record, seconds since 2000 first. 'S' and 'O' give the next
record's values in turn as the current reading, 'b' dumps the log, 'A' empties it, 'D<seconds>' sets
the clock that 'O' reports as DT. With --only-o it is a meter that knows only the 'O' command.
Programs open PATH with stubs/ptyserial.so preloaded.
"""
import argparse
import os
import signal
import sys
import time
import tty

O_FIELDS = ["DT", "WS", "TP", "RH", "BP", "MG"]


class Meter:
    def __init__(self, memory_file, only_o):
        with open(memory_file, "rb") as f:
            lines = [line.rstrip(b"\r\n") for line in f if line.strip()]
        self.ident = "Kestrel meter stand-in, memory %s" % os.path.basename(memory_file)
        self.names = lines[0].decode("latin-1").split(",")
        self.units = lines[1].split(b",")
        self.readings = [line.decode("latin-1").split(",") for line in lines[2:]]
        self.log = list(self.readings)
        self.next_reading = 0
        self.only_o = only_o
        self.set_clock(int(self.readings[-1][0]))

    def set_clock(self, seconds_since_2000):
        self.clock, self.clock_set_at = seconds_since_2000, time.time()

    def reading(self):
        record = self.readings[self.next_reading % len(self.readings)]
        self.next_reading += 1
        return record

    def answer(self, command):
        """The reply to one command, before the prompt."""
        if command == "":
            return b""
        if command == "I?":
            return self.ident.encode() + b"\r\n"
        if command == "S" and not self.only_o:
            lines = [",".join(self.names[1:]).encode(), b",".join(self.units[1:]),
                     ",".join(self.reading()[1:]).encode()]
            return b"> " + b"".join(line + b"\r\n" for line in lines)
        if command == "O":
            values = dict(zip(self.names, self.reading()))
            values["DT"] = str(self.clock + int(time.time() - self.clock_set_at))
            return ",".join(values.get(name, "---") for name in O_FIELDS).encode() + b"\r\n"
        if command == "b":
            lines = [",".join(self.names).encode(), b",".join(self.units)]
            lines += [",".join(record).encode() for record in self.log]
            return b"> " + b"".join(line + b"\r\n" for line in lines)
        if command == "A":
            self.log = []
            return b"ok\r\n"
        if command.startswith("D") and command[1:].isdigit():
            self.set_clock(int(command[1:]))
            return b"ok\r\n"
        if command in ("R0", "R1", "n&p"):
            return b"ok\r\n"
        return b"ERR\r\n"


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("path", help="where to link the pseudo-terminal, e.g. /tmp/ttyKestrel0")
    parser.add_argument("memory", help="the CSV file of logged records, e.g. stubs/kestrel-memory.csv")
    parser.add_argument("--only-o", action="store_true", help="a meter that knows only the 'O' command")
    args = parser.parse_args()

    meter = Meter(args.memory, args.only_o)
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.path):
        os.remove(args.path)
    tty_name = os.ttyname(slave)
    os.symlink(tty_name, args.path)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("Kestrel meter stand-in on %s" % args.path, flush=True)

    command = b""
    try:
        while True:
            for byte in os.read(master, 1024):
                if byte == 13:
                    os.write(master, b"\r\n")
                    text = command.decode("latin-1")
                    print("received %r" % text, flush=True)
                    os.write(master, meter.answer(text) + b"> ")
                    command = b""
                else:
                    os.write(master, bytes([byte]))
                    command += bytes([byte])
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(args.path) and os.readlink(args.path) == tty_name:
            os.remove(args.path)


if __name__ == "__main__":
    main()
