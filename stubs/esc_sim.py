#!/usr/bin/env python3
"""Stand-in for the DataLink adapter and its eight ESCs (the device is not rebuilt here).

It makes two pseudo-terminals: the serial link, linked at --link (default /dev/ttyUSB0), and the
HID link, linked at --hid-link (default /tmp/datalink-hid), and answers the program as the adapter
does: the F1 commands (channel, mode, scan), telemetry every 100 ms in mode 1, the 01 17 parameter
requests, and the F5 firmware exchange on both links. It prints one line for each frame it
receives and each thing it does. Python 3, standard library only.
"""
import argparse
import math
import os
import pty
import select
import signal
import struct
import sys
import time
import tty


def crc_modbus(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def calculate16(data):
    """CRC-16/MODBUS, low byte first."""
    return struct.pack("<H", crc_modbus(data))


def calc_crc(data):
    """CRC-16/CCITT-FALSE, high byte first."""
    crc = 0xFFFF
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) & 0xFFFF if crc & 0x8000 else (crc << 1) & 0xFFFF
    return struct.pack(">H", crc)


def crc8(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = ((crc << 1) ^ 0x07) & 0xFF if crc & 0x80 else (crc << 1) & 0xFF
    return crc


def get_key(data):
    """16-bit sum of the bytes, high byte first."""
    return struct.pack(">H", sum(data) & 0xFFFF)


def hexs(data):
    return " ".join("%02X" % b for b in data)


# The thermistor ratio of each whole degree, as the program's Tools.CL_Temperature.
CL_TEMPERATURE = [1556 * math.exp(3950 * (1 / (273.15 + t) - 1 / 273.15)) for t in range(130)]


def ratio_raw(temp):
    """The 12-bit reading whose ratio 100*x/(4096-x) lies just below the table entry of temp."""
    r = CL_TEMPERATURE[max(0, min(128, int(temp)))] * 0.99
    return int(4096 * r / (100 + r))


class Esc:
    def __init__(self, text):
        self.type, self.hardware, self.firmware, self.boot, self.uuid = text.split(",")
        self.registers = bytearray(64)
        for i in range(0, 64, 2):
            self.registers[i + 1] = (i // 2) % 3

    def info(self):
        return ",".join([self.type, self.hardware, self.firmware, self.boot, self.uuid]).encode("ascii")


def telemetry_block(layout, channel, t):
    """One channel's 19 bytes as ParseUartBuf reads them for the layout, from values that move."""
    rpm = 3000 + 500 * channel + 800 * math.sin(t + channel)
    throttle = 50 + 30 * math.sin(t / 2 + channel)
    volt = 24 + channel * 0.5 + math.sin(t)
    current = 10 + 5 * math.sin(t + channel)
    temp = 40 + channel + 5 * math.sin(t / 3)
    status = channel
    u16 = lambda v: struct.pack(">H", int(max(0, min(65535, v))))
    s16 = lambda v: struct.pack(">h", int(max(-32768, min(32767, v))))
    ident = u16(0x100 + channel)
    if layout in (0, 1, 5):
        ppm = throttle * (327.68 if layout == 5 else 10.24)
        cap = bytes([int(temp)]) if layout == 5 else bytes([ratio_raw(temp) // 16])
        block = (ident + u16(ppm) + s16(rpm / 10) + u16(ppm * 0.9) + u16(volt * 10) + s16(current * 64)
                 + s16(current * 0.8 * 64) + bytes([ratio_raw(temp) // 16]) + cap + u16(status))
    elif layout in (3, 4, 6):
        offset, scale = {3: (0, 202), 4: (85, 143), 6: (60, 204)}[layout]
        block = (ident + u16(throttle * 10) + s16(rpm / 256) + u16(throttle * 9) + u16(volt * 650 / 11)
                 + u16((current + offset) * scale / 33) + u16(current * 0.8) + u16(ratio_raw(temp)) + u16(ratio_raw(temp + 2)))
    else:  # 7
        block = (ident + u16(throttle * 10) + s16(rpm / 10) + u16(throttle * 9) + u16(volt * 10) + s16(current * 64)
                 + u16(status) + u16(temp) + u16(temp + 2))
    return block + b"\x00"


class Adapter:
    def __init__(self, args):
        self.args = args
        self.escs = {}
        for text in args.channel:
            number, _, info = text.partition("=")
            self.escs[int(number)] = Esc(info)
        self.mode = 0
        self.channel = 1
        self.serial = b""
        self.hid_packet = b""
        self.image = bytearray()
        self.packets = 0

    def log(self, text):
        print(text, flush=True)

    # --- serial link -------------------------------------------------------------------------
    def on_serial(self, data):
        self.serial += data
        while self.serial:
            start = self.serial[0]
            if start == 0xF1:
                if len(self.serial) < 16:
                    return
                frame, self.serial = self.serial[:16], self.serial[16:]
                self.on_command(frame)
            elif start == 0x01:
                if len(self.serial) < 11:
                    return
                length = 11 + self.serial[10] + 2
                if len(self.serial) < length:
                    return
                frame, self.serial = self.serial[:length], self.serial[length:]
                self.on_parameters(frame)
            elif start == 0xF5:
                if len(self.serial) < 7:
                    return
                length = 7 if self.serial[3] == 0x03 else 9 + (self.serial[5] | self.serial[6] << 8) + 2
                if len(self.serial) < length:
                    return
                frame, self.serial = self.serial[:length], self.serial[length:]
                ok = calculate16(frame[:-2]) == frame[-2:]
                self.log("serial F5 cmd %02X, %d bytes%s" % (frame[3], len(frame), "" if ok else ", bad CRC"))
                status = self.on_update(frame, ok)
                answer = bytes([0xF5, status, ~status & 0xFF, 0x09, frame[3]])
                self.write_serial(answer + calculate16(answer))
            else:
                self.log("serial skips %02X" % start)
                self.serial = self.serial[1:]

    def write_serial(self, data):
        os.write(self.serial_fd, data)

    def on_command(self, frame):
        if frame[15] != 0xEF or crc8(frame[:14]) != frame[14]:
            self.log("F1 bad frame: " + hexs(frame))
            return
        action, value = frame[1], frame[2]
        self.write_serial(frame)
        if action == 0x01:
            self.channel = value
            self.log("F1 set channel %d" % value)
        elif action == 0x02:
            self.mode = value
            self.log("F1 set mode %d" % value)
        elif action == 0x03:
            self.log("F1 scan: channels %s" % sorted(self.escs))
            for number, esc in sorted(self.escs.items()):
                text = esc.info()
                head = bytes([0xA0, len(text), number]) + bytes(6) + text
                self.write_serial(head + calculate16(head))
        else:
            self.log("F1 action %02X value %d" % (action, value))

    def on_parameters(self, frame):
        body = frame[:-2]
        if calc_crc(body) == frame[-2:]:
            crc = calc_crc
        elif calculate16(body) == frame[-2:]:
            crc = calculate16
        else:
            self.log("01 17 bad CRC: " + hexs(frame))
            return
        esc = self.escs.get(self.channel)
        kind = "write" if frame[10] else "read"
        if esc is None:
            self.log("01 17 %s for channel %d (%s): no ESC, no answer" % (kind, self.channel, crc.__name__))
            return
        count = 2 * frame[5]
        if frame[10]:
            esc.registers[0:frame[10]] = frame[11:11 + frame[10]]
        self.log("01 17 %s channel %d (%s): registers %s" % (kind, self.channel, crc.__name__, hexs(esc.registers[:count])))
        answer = bytes([0x01, 0x17, 0x00, 0x00, count]) + bytes(esc.registers[:count])
        self.write_serial(answer + crc(answer))

    # --- firmware exchange (both links) --------------------------------------------------------
    def on_update(self, packet, ok):
        """Erase (03), data (06) and end (07); returns 0x81, or 0x40 for an error."""
        cmd = packet[3]
        if not ok:
            return 0x40
        if cmd == 0x03:
            self.image = bytearray()
            self.packets = 0
            self.log("erase channel %d" % self.channel)
            return 0x81
        body = packet[9:-2]
        if cmd == 0x06:
            index = packet[7] | packet[8] << 8
            if index == self.args.fail_packet:
                self.log("packet %d: failing as told" % index)
                return 0x40
            if index == self.packets:
                self.image += body
                self.packets += 1
            self.log("packet %d: %d bytes" % (index, len(body)))
            return 0x81
        if cmd == 0x07:
            if bytes(self.image[-16:]) != body:
                self.log("end block does not match the image")
                return 0x40
            self.log("channel %d image finished: %d bytes in %d packets" % (self.channel, len(self.image), self.packets))
            return 0x81
        return 0x40

    # --- HID link -----------------------------------------------------------------------------
    def on_hid(self, report):
        data = report[1:63]
        if data[61] == 0:
            packet, ok = data[:7], calculate16(data[:5]) == data[5:7]
        else:
            self.hid_packet += data[:data[61]]
            if not data[60] & 0x80:
                return
            packet, self.hid_packet = self.hid_packet, b""
            ok = calculate16(packet[:-2]) == packet[-2:]
        self.log("HID F5 cmd %02X, %d bytes%s" % (packet[3], len(packet), "" if ok else ", bad CRC"))
        if packet[3] == 0x07 and self.args.mute_end:
            self.log("end left unanswered as told")
            return
        status = self.on_update(packet, ok)
        answer = bytes([0xF5, status, ~status & 0xFF, packet[3]])
        os.write(self.hid_fd, b"\x00" + answer.ljust(62, b"\x00") + b"\x00")

    # --- the links ------------------------------------------------------------------------------
    def link(self, path):
        master, slave = pty.openpty()
        tty.setraw(slave)
        if os.path.lexists(path):
            os.remove(path)
        os.symlink(os.ttyname(slave), path)
        self.log("linked %s -> %s" % (path, os.ttyname(slave)))
        return master, slave

    def run(self):
        # Ctrl+C, or a kill, ends the stand-in and removes its links (a background job starts
        # with SIGINT ignored, so both are set here).
        signal.signal(signal.SIGINT, signal.default_int_handler)
        signal.signal(signal.SIGTERM, signal.default_int_handler)
        self.serial_fd, serial_slave = self.link(self.args.link)
        self.hid_fd, hid_slave = self.link(self.args.hid_link)
        hid_buffer = b""
        next_frame = time.time()
        try:
            while True:
                ready, _, _ = select.select([self.serial_fd, self.hid_fd], [], [], 0.02)
                if self.serial_fd in ready:
                    self.on_serial(os.read(self.serial_fd, 4096))
                if self.hid_fd in ready:
                    hid_buffer += os.read(self.hid_fd, 4096)
                    while len(hid_buffer) >= 64:
                        self.on_hid(hid_buffer[:64])
                        hid_buffer = hid_buffer[64:]
                if self.mode == 1 and time.time() >= next_frame:
                    next_frame = time.time() + 0.1
                    self.send_telemetry()
        except KeyboardInterrupt:
            pass
        finally:
            for path in (self.args.link, self.args.hid_link):
                if os.path.islink(path):
                    os.remove(path)
            self.log("links removed")

    def send_telemetry(self):
        t = time.time()
        head = bytes([0x9B, 0x9E, self.args.layout, 0, 0, 0, 0])
        blocks = b"".join(telemetry_block(self.args.layout, ch, t) if ch in self.escs else bytes(19) for ch in range(1, 9))
        # Blocks start 19 bytes apart from offset 7; the last one ends at 157, before the checksum.
        frame = (head + blocks)[:158]
        self.write_serial(frame + get_key(frame))


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--link", default="/dev/ttyUSB0", help="path of the serial link")
    parser.add_argument("--hid-link", default="/tmp/datalink-hid", help="path of the HID link")
    parser.add_argument("--channel", action="append", metavar="N=TYPE,HARDWARE,FIRMWARE,BOOT,UUID",
                        help="an ESC on channel N (repeat for more); default: channels 1-3 ESC40A, 4 ESC60A")
    parser.add_argument("--layout", type=int, default=0, choices=[0, 1, 3, 4, 5, 6, 7], help="telemetry layout (byte 2)")
    parser.add_argument("--fail-packet", type=int, default=-1, metavar="K", help="answer firmware packet K with an error")
    parser.add_argument("--mute-end", action="store_true", help="leave the HID firmware end command unanswered")
    args = parser.parse_args()
    if not args.channel:
        args.channel = ["1=ESC40A,H10,V100,B10,3A0F0001", "2=ESC40A,H10,V100,B10,3A0F0002",
                        "3=ESC40A,H10,V100,B10,3A0F0003", "4=ESC60A,H20,V200,B10,3A0F0004"]
    Adapter(args).run()


if __name__ == "__main__":
    sys.exit(main())
