#!/usr/bin/env python3
"""Stand-in for the connectBOX device on a pseudo-terminal.

It links the pty's slave side at PATH (default /dev/ttyUSB0), keeps the slave open, prints what it
receives and answers, and answers as the box does:
- bootloader (entered on an STK500v1 get-sync): sync, signature, programming mode, load address,
  program and read page; back to the firmware on leave-programming-mode or after a second of silence;
- firmware: "a" answers the settings line (alarm level, status LED, flash frequency, version, 0,
  flash duration, strobe position, FLARM failure mode); an "f..." line is kept and answered the same
  way; "test" is acknowledged in the output.
"""
import argparse
import os
import select
import signal
import sys
import time
import tty

FACTORY = "1,0,1,0,2,1,1"


class Box:
    def __init__(self, signature, version, flash_file):
        self.signature = bytes.fromhex(signature.replace("-", ""))
        self.version = version
        self.flash_file = flash_file
        self.settings = FACTORY.split(",")
        self.flash = bytearray(b"\xff" * 32768)
        self.address = 0
        self.bootloader = False
        self.buffer = b""

    def log(self, text):
        print(text, flush=True)

    def receive(self, data):
        self.buffer += data
        answer = b""
        while self.buffer:
            if not self.bootloader and self.buffer[0] == 0x30:
                self.log("bootloader started")
                self.bootloader = True
            part = self.bootloader_step() if self.bootloader else self.firmware_step()
            if part is None:
                break
            answer += part
        return answer

    def firmware_step(self):
        if b"\n" not in self.buffer:
            return None
        line, self.buffer = self.buffer.split(b"\n", 1)
        text = line.decode("ascii", "replace").strip()
        self.log("received: " + text)
        if text.startswith("f"):
            self.settings = text[1:].split(",")
            self.log("settings stored: " + text[1:])
        if text == "a" or text.startswith("f"):
            reply = ",".join(self.settings[:3] + [self.version] + self.settings[3:])
            self.log("answered: " + reply)
            return (reply + "\n").encode()
        if text == "test":
            self.log("test flash started")
        return b""

    def bootloader_step(self):
        command = self.buffer[0]
        length = {0x55: 4, 0x75: 2, 0x30: 2, 0x50: 2, 0x51: 2}.get(command, 1)
        if command in (0x64, 0x74):
            if len(self.buffer) < 3:
                return None
            size = (self.buffer[1] << 8) + self.buffer[2]
            length = 5 + (size if command == 0x64 else 0)
        if len(self.buffer) < length:
            return None
        packet, self.buffer = self.buffer[:length], self.buffer[length:]
        if packet[-1] != 0x20:
            self.log("bootloader: out of sync at %s" % packet.hex())
            return b"\x15" if length > 1 else b""
        answer = b""
        if command == 0x75:
            answer = self.signature
        elif command == 0x55:
            self.address = ((packet[2] << 8) + packet[1]) * 2
        elif command == 0x64:
            self.flash[self.address:self.address + size] = packet[4:-1]
        elif command == 0x74:
            answer = bytes(self.flash[self.address:self.address + size])
        elif command == 0x51:
            self.leave_bootloader()
        self.log("bootloader: %s" % packet[:4].hex())
        return b"\x14" + answer + b"\x10"

    def leave_bootloader(self):
        self.bootloader = False
        self.log("firmware started")
        if self.flash_file:
            with open(self.flash_file, "wb") as out:
                out.write(self.flash)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("path", nargs="?", default="/dev/ttyUSB0")
    parser.add_argument("--signature", default="1E-95-0F")
    parser.add_argument("--version", default="3.2")
    parser.add_argument("--flash", help="file that receives the flash after each programming")
    args = parser.parse_args()

    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.path):
        os.remove(args.path)
    os.symlink(os.ttyname(slave), args.path)
    box = Box(args.signature, args.version, args.flash)
    box.log("connectBOX on %s (%s)" % (args.path, os.ttyname(slave)))
    try:
        while True:
            ready, _, _ = select.select([master], [], [], 1.0)
            if not ready:
                if box.bootloader:
                    box.buffer = b""
                    box.leave_bootloader()
                continue
            answer = box.receive(os.read(master, 4096))
            if answer:
                os.write(master, answer)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.path)


if __name__ == "__main__":
    sys.exit(main())
