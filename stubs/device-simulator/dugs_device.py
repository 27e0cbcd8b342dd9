#!/usr/bin/env python3
"""Simulated DUGS device: a stand-in for one USB HID radiation-monitoring device, so that
RensaTor can be run and tested under Mono on Linux without hardware.

It opens a pseudo-terminal (raw mode) and speaks the DUGS protocol over 65-byte HID reports on it,
as the project's own classes define it (src/*.cs, src/dugsClient/*.cs). Its pty slave path and pid
go into a known file ($DUGS_SIMULATOR_FILE, default /tmp/dugs-device-simulator.pty), which
stubs/win32 (libdugswin32.so) reads to expose the device to the program; the file is removed on
exit. It keeps its own state (id, type, config pages, data log, uploaded files), answers from it,
logs every packet on stdout and can write its state as JSON (--state-file).

Run:  python3 stubs/device-simulator/dugs_device.py [--type Ase] [--owner 0] [--id 0123]
          [--protocol 6] [--event-interval 5] [--ignore-upload-inits N] [--refuse-upload-inits N]
          [--upload-dir DIR] [--state-file FILE] [--file FILE]
Log (stdout, one line per packet):
      HH:MM:SS.mmm RX|TX <command hex> <name> src=<8 hex> dst=<8 hex> len=<bytes> <payload hex>
      HH:MM:SS.mmm -- <what the device did>
It sends nothing of its own until the PC has sent a packet (then a 0x15 time request and a
0x42 reading every --event-interval seconds), and stops again when the PC leaves its reports
unread for 3 s. Python 3, standard library only.
"""
import argparse
import fcntl
import json
import os
import random
import select
import signal
import struct
import sys
import tempfile
import termios
import time
import tty

DEFAULT_KNOWN_FILE = "/tmp/dugs-device-simulator.pty"
REPORT = 65          # report id, length byte (bit 7 = more follows), 63 data bytes
CHUNK = 63

# DugsDevice.DugsDeviceTypes (src/DugsDevice.cs)
DEVICE_TYPES = {"Host": 0, "Gateway": 1, "Ase": 2, "Rase": 3, "Harvester": 4, "Hub": 5,
                "HighDoseAse": 6, "AM801": 7, "AM806": 8, "FalconAse": 130, "FalconHighDoseAse": 134}
SENSORS = {0: 0, 1: 0, 2: 4, 3: 6, 4: 1, 5: 0, 6: 4, 7: 1, 8: 1, 130: 4, 134: 4}

COMMAND_NAMES = {0x00: "deviceInfo", 0x02: "hostId", 0x04: "thresholds", 0x06: "ethernet",
                 0x08: "wifi", 0x0A: "mesh", 0x0C: "ui", 0x0E: "mac", 0x10: "systemUpdate",
                 0x12: "controllerUpdate", 0x14: "systemTime", 0x16: "wifiStatic",
                 0x18: "versions", 0x1A: "misc", 0x1C: "proxy", 0x1E: "dataLog",
                 0x20: "discovery", 0x40: "deviceEvent", 0x42: "deviceEventN", 0x50: "systemControl"}

# Config pages the device stores: id -> (name, packet size, fields). A field is
# (name, offset, kind, size): u8, i8, uint (big-endian, size bytes), str (ASCII, zero padded),
# hex (raw bytes), u8s / u32s (lists of size items).
PAGES = {
    0x02: ("hostId", 113, [("id", 11, "uint", 4), ("url", 15, "str", 71), ("port", 86, "uint", 6),
                           ("token", 92, "str", 21)]),
    0x04: ("thresholds", 51, [("radCntsPerSec", 11, "u32s", 9), ("temperature", 47, "i8", 1),
                              ("batteryPercent", 48, "u8", 1), ("statusPeriod_sec", 49, "uint", 2)]),
    0x06: ("ethernet", 93, [("enable", 11, "u8", 1), ("dhcp", 12, "u8", 1), ("ip", 13, "str", 16),
                            ("subnet", 29, "str", 16), ("gateway", 45, "str", 16),
                            ("primaryDns", 61, "str", 16), ("secondaryDns", 77, "str", 16)]),
    0x08: ("wifi", 77, [("enable", 11, "u8", 1), ("ssid", 12, "str", 30), ("dhcp", 42, "u8", 1),
                        ("security", 43, "u8", 1), ("key", 44, "str", 32), ("encryption", 76, "u8", 1)]),
    0x0A: ("mesh", 49, [("channel", 11, "u8", 1), ("txPower", 12, "u8", 1), ("encrypt", 13, "u8", 1),
                        ("key", 14, "hex", 16), ("backupKey", 30, "hex", 16), ("powerSave", 46, "u8", 1),
                        ("longSleep_min", 47, "uint", 2)]),
    0x0C: ("ui", 41, [("name", 11, "str", 21), ("screens", 32, "u8", 1), ("displayUnits", 33, "u8", 1),
                      ("temperatureUnits", 34, "u8", 1), ("gpsUnits", 35, "u8", 1),
                      ("graphWindow", 36, "u8", 1), ("touch", 37, "u8", 1), ("volume", 38, "u8", 1),
                      ("motor", 39, "u8", 1), ("timeZone", 40, "i8", 1)]),
    0x0E: ("mac", 17, [("mac", 11, "hex", 6)]),
    0x16: ("wifiStatic", 91, [("ip", 11, "str", 16), ("subnet", 27, "str", 16), ("gateway", 43, "str", 16),
                              ("primaryDns", 59, "str", 16), ("secondaryDns", 75, "str", 16)]),
    0x18: ("versions", 41, [("aseParser", 11, "str", 5), ("sensor", 16, "str", 5),
                            ("fileSystem", 21, "str", 5), ("linux", 26, "str", 5), ("uboot", 31, "str", 5),
                            ("ubl", 36, "str", 5)]),
    0x1A: ("misc", 107, [("value8", 11, "u8s", 16), ("value32", 27, "u32s", 20)]),
    0x1C: ("proxy", 104, [("enable", 11, "u8", 1), ("url", 12, "str", 51), ("port", 63, "uint", 2),
                          ("auth", 65, "u8", 1), ("username", 66, "str", 17), ("password", 83, "str", 21)]),
}


def default_pages(type_code, low16):
    type_name = next((k for k, v in DEVICE_TYPES.items() if v == type_code), "Dugs")
    return {
        0x02: {"id": 0, "url": "d1.brarania.net", "port": 0, "token": ""},
        0x04: {"radCntsPerSec": [100, 200, 200, 400, 400, 800, 800, 0xFFFFFFFF, 0xFFFFFFFF],
               "temperature": 20, "batteryPercent": 20, "statusPeriod_sec": 10},
        0x06: {"enable": 1, "dhcp": 1, "ip": "192.168.1.50", "subnet": "255.255.255.0",
               "gateway": "192.168.1.1", "primaryDns": "192.168.1.1", "secondaryDns": ""},
        0x08: {"enable": 0, "ssid": "", "dhcp": 1, "security": 0, "key": "", "encryption": 0},
        0x0A: {"channel": 25, "txPower": 100, "encrypt": 1, "key": "fa" * 16, "backupKey": "00" * 16,
               "powerSave": 0, "longSleep_min": 0},
        0x0C: {"name": "%s-%04X" % (type_name, low16), "screens": 7, "displayUnits": 0,
               "temperatureUnits": 0, "gpsUnits": 0, "graphWindow": 60, "touch": 1, "volume": 3,
               "motor": 1, "timeZone": 0},
        0x0E: {"mac": "0200265b%04x" % low16},
        0x16: {"ip": "", "subnet": "", "gateway": "", "primaryDns": "", "secondaryDns": ""},
        0x18: {"aseParser": "2.4.1", "sensor": "1.3.0", "fileSystem": "3.0.2", "linux": "4.9.8",
               "uboot": "2.1.0", "ubl": "1.0.0"},
        0x1A: {"value8": [0] * 16, "value32": [64, 60, 60, 0, 0, 0, 0, 0, 100000 + low16] + [0] * 11},
        0x1C: {"enable": 0, "url": "", "port": 0, "auth": 0, "username": "", "password": ""},
    }


def encode_page(page_id, values):
    name, size, fields = PAGES[page_id]
    buf = bytearray(size)
    for fname, off, kind, n in fields:
        v = values.get(fname, 0)
        if kind == "u8" or kind == "i8":
            buf[off] = v & 0xFF
        elif kind == "uint":
            buf[off:off + n] = (v & ((1 << (8 * n)) - 1)).to_bytes(n, "big")
        elif kind == "str":
            buf[off:off + n] = v.encode("ascii", "replace")[:n].ljust(n, b"\0")
        elif kind == "hex":
            buf[off:off + n] = bytes.fromhex(v)[:n].ljust(n, b"\0")
        elif kind == "u8s":
            buf[off:off + n] = bytes(x & 0xFF for x in v[:n]).ljust(n, b"\0")
        elif kind == "u32s":
            for i in range(n):
                buf[off + 4 * i:off + 4 * i + 4] = struct.pack(">I", v[i] if i < len(v) else 0)
    return bytes(buf[11:])


def decode_page(page_id, body):
    name, size, fields = PAGES[page_id]
    pkt = bytes(11) + body
    out = {}
    for fname, off, kind, n in fields:
        raw = pkt[off:off + (4 * n if kind == "u32s" else n)]
        if kind == "u8":
            out[fname] = raw[0]
        elif kind == "i8":
            out[fname] = raw[0] - 256 if raw[0] > 127 else raw[0]
        elif kind == "uint":
            out[fname] = int.from_bytes(raw, "big")
        elif kind == "str":
            out[fname] = raw.split(b"\0")[0].decode("ascii", "replace")
        elif kind == "hex":
            out[fname] = raw.hex()
        elif kind == "u8s":
            out[fname] = list(raw)
        elif kind == "u32s":
            out[fname] = list(struct.unpack(">%dI" % n, raw))
    return out


def crc16_add(b, acc):
    """controllerUpdate.crc16_add, on 16 bits."""
    acc ^= b
    acc = ((acc >> 8) | (acc << 8)) & 0xFFFF
    acc ^= ((acc & 0xFF00) << 4) & 0xFFFF
    acc ^= (acc >> 8) >> 4
    acc ^= (acc & 0xFF00) >> 5
    return acc


def u32(buf, off):
    return struct.unpack(">I", bytes(buf[off:off + 4]).ljust(4, b"\0"))[0]


def now_str():
    t = time.time()
    return time.strftime("%H:%M:%S", time.localtime(t)) + ".%03d" % int((t % 1) * 1000)


def info(text):
    print("%s -- %s" % (now_str(), text), flush=True)


class Device:
    def __init__(self, args):
        self.args = args
        self.type = args.type
        self.id = (args.owner << 16) | args.id
        self.unique_id = args.unique_id if args.unique_id is not None else \
            (0x265B << 48) | (self.type << 32) | (0x5A5A << 16) | args.id
        self.sensor_type = 0 if SENSORS.get(self.type, 0) == 0 else 1
        self.sensors = args.sensors if args.sensors is not None else SENSORS.get(self.type, 1)
        self.config_status = 0
        self.pages = {}
        self.reset_pages()
        self.log = []            # readings taken: dicts with ts, lat, lon, raw, final, alarm, batt, misc
        self.log_cursor = None   # records still to send for a data log download
        self.uploads = []        # files the PC uploaded (controllerUpdate)
        self.upload = None       # the upload in progress
        self.counters = {"resets": 0, "factoryResets": 0, "alarmAcks": 0, "logClears": 0}
        self.pc_time = None
        self.connected = False   # the PC has sent something and reads what the device sends
        self.rx = bytearray()    # bytes from the master, cut every 65
        self.packet = bytearray()
        self.pending_since = None
        self.next_event = time.time() + 1
        self.time_request_at = None
        self.reboot_at = None

    def reset_pages(self):
        for pid, values in default_pages(self.type, self.id & 0xFFFF).items():
            self.pages[pid] = encode_page(pid, values)

    # ---- pty ----------------------------------------------------------------------------------

    def open_pty(self):
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)   # VMIN 1: a report written in one write() is read whole (VMIN 65 is not:
                                 # Linux hands a tty read over in 64-byte pieces and stops at 64)
        fcntl.fcntl(self.master, fcntl.F_SETFL, fcntl.fcntl(self.master, fcntl.F_GETFL) | os.O_NONBLOCK)
        self.slave_path = os.ttyname(self.slave)

    def unread_by_pc(self):
        return struct.unpack("i", fcntl.ioctl(self.slave, termios.FIONREAD, b"\0\0\0\0"))[0]

    def check_pc(self):
        """Reports left unread for 3 s mean no program has the device open: drop them and wait
        until the PC sends again."""
        if self.unread_by_pc() == 0:
            self.pending_since = None
        elif self.pending_since is None:
            self.pending_since = time.time()
        elif time.time() - self.pending_since > 3:
            termios.tcflush(self.slave, termios.TCIFLUSH)
            self.pending_since = None
            if self.connected:
                self.connected = False
                info("the PC is not reading; waiting until it sends")
                self.save_state()

    def write_report(self, report):
        deadline = time.time() + 2
        while report:
            try:
                report = report[os.write(self.master, report):]
            except BlockingIOError:
                if time.time() > deadline:
                    info("pty full, report dropped")
                    return
                time.sleep(0.01)

    # ---- packets ------------------------------------------------------------------------------

    def feed(self, data):
        self.rx += data
        while len(self.rx) >= REPORT:
            report, self.rx = self.rx[:REPORT], self.rx[REPORT:]
            n = report[1] & 0x7F
            if n > CHUNK:
                info("bad report length %d, dropped" % n)
                self.packet = bytearray()
                continue
            self.packet += report[2:2 + n]
            if not report[1] & 0x80:
                packet, self.packet = bytes(self.packet), bytearray()
                self.handle(packet)

    def send(self, command, payload=b"", dest=0xFFFFFFFF):
        pkt = bytearray(struct.pack(">BIIBB", 0, dest, self.id, command, self.args.protocol & 0x0F)) + payload
        pkt[0] = len(pkt) & 0xFF
        self.log_packet("TX", pkt)
        data = bytes(pkt)
        while True:
            chunk, data = data[:CHUNK], data[CHUNK:]
            self.write_report(bytes([0, len(chunk) | (0x80 if data else 0)]) + chunk.ljust(CHUNK, b"\0"))
            if not data:
                break

    def log_packet(self, direction, pkt):
        dest, src, cmd = u32(pkt, 1), u32(pkt, 5), pkt[9]
        name = COMMAND_NAMES.get(cmd & 0x7E, "?")
        payload = bytes(pkt[11:])
        text = payload[:24].hex()
        if len(payload) > 24:
            text += "...(+%d)" % (len(payload) - 24)
        print("%s %s %02X %-16s src=%08X dst=%08X len=%d %s" % (now_str(), direction, cmd, name, src,
                                                            dest, len(pkt), text), flush=True)

    def handle(self, pkt):
        if len(pkt) < 11:
            info("short packet (%d bytes) ignored: %s" % (len(pkt), pkt.hex()))
            return
        self.log_packet("RX", pkt)
        src, cmd = u32(pkt, 5), pkt[9]
        if not self.connected:
            self.connected = True
            self.time_request_at = time.time() + 1
            info("PC connected")
        base = cmd & 0x7E
        if cmd == 0x21:                                     # discovery: answer with deviceInfo
            self.send(0x81, self.device_info(), src)
        elif cmd & 0x80:                                    # the PC answers a device request
            if base == 0x14 and len(pkt) >= 17:
                s, mi, h, d, mo, y = pkt[11:17]
                self.pc_time = "%04d-%02d-%02dT%02d:%02d:%02dZ" % (1900 + y, mo + 1, d, h, mi, s)
        elif cmd & 0x01:                                    # request: reply with current values
            self.answer(base, pkt, src)
        else:                                               # write: store and acknowledge
            self.write(base, pkt, src)
        self.save_state()

    def device_info(self):
        return struct.pack(">IBQBB", self.id, self.type, self.unique_id, self.sensor_type, self.config_status)

    def answer(self, base, pkt, src):
        if base == 0x00:
            self.send(0x81, self.device_info(), src)
        elif base in self.pages:
            self.send(base | 0x81, self.pages[base], src)
        elif base == 0x1E:
            self.data_log(pkt, src)
        else:
            info("no answer for request %02X" % pkt[9])

    def write(self, base, pkt, src):
        if base == 0x00:
            new_id = u32(pkt, 11)
            if new_id & 0xFFFF:
                info("id %08X -> %08X" % (self.id, new_id))
                self.id = new_id
            self.send(0x80, b"", src)
        elif base in self.pages:
            size = PAGES[base][1]
            self.pages[base] = bytes(pkt[11:size]).ljust(size - 11, b"\0")
            self.config_status = 1
            self.send(base | 0x80, b"", src)
        elif base == 0x12:
            self.controller_update(pkt, src)
        elif base == 0x50:
            self.system_control(pkt, src)
        else:
            self.send(base | 0x80, b"", src)

    # ---- data log (requestDataLog.cs) ----------------------------------------------------------

    def data_log(self, pkt, src):
        code, end, start = pkt[11], u32(pkt, 12), u32(pkt, 16)

        def window():
            return [r for r in self.log if start <= r["ts"] and (end == 0 or r["ts"] <= end)
                    and (code != 1 or r["alarm"] > 0)]

        if code in (0, 1):
            oldest = self.log[0]["ts"] if self.log else 0
            newest = self.log[-1]["ts"] if self.log else 0
            self.log_cursor = window()
            self.send(0x9F, struct.pack(">III", 0xFFFFFFFE, oldest, newest), src)
        elif code == 2:
            if self.log_cursor is None:
                self.log_cursor = window()
            if self.log_cursor:
                r = self.log_cursor.pop(0)
                self.send(0x9F, struct.pack(">IIIIIBBH", r["ts"], r["lat"] & 0xFFFFFFFF, r["lon"] & 0xFFFFFFFF,
                                            r["raw"], r["final"], r["alarm"], r["batt"], r["misc"]), src)
            else:
                self.log_cursor = None
                self.send(0x9F, bytes(24), src)
        else:
            if code == 4:
                self.log = []
                self.counters["logClears"] += 1
            self.log_cursor = None
            self.send(0x9F, bytes(24), src)

    # ---- controller update (controllerUpdate.cs) -----------------------------------------------

    def controller_update(self, pkt, src):
        sub = pkt[11]
        if sub == 0 and self.args.ignore_upload_inits > 0:    # busy: no answer
            self.args.ignore_upload_inits -= 1
            info("upload init left unanswered")
        elif sub == 0 and self.args.refuse_upload_inits > 0:  # refused: NAK
            self.args.refuse_upload_inits -= 1
            info("upload init refused, NAK")
            self.send(0x92, struct.pack(">BI", 21, 0), src)
        elif sub == 0 and len(pkt) >= 98:
            name = pkt[12:93].split(b"\0")[0].decode("ascii", "replace")
            parts = [p for p in name.replace("\\", "/").split("/") if p not in ("", ".", "..")]
            path = os.path.join(self.args.upload_dir, *(parts or ["unnamed"]))
            os.makedirs(os.path.dirname(path), exist_ok=True)
            open(path, "wb").close()
            self.upload = {"name": name, "path": path, "length": u32(pkt, 94), "operation": pkt[93],
                           "received": 0, "frames": 0, "complete": False}
            self.uploads.append(self.upload)
            info("upload of %r (%d bytes) into %s" % (name, self.upload["length"], path))
            self.send(0x92, struct.pack(">BI", 6, 0), src)
        elif sub == 1 and self.upload is not None and len(pkt) >= 18:
            up = self.upload
            frame, n = u32(pkt, 12), struct.unpack(">H", pkt[16:18])[0]
            data = pkt[18:18 + n]
            crc = 0
            for b in data:
                crc = crc16_add(b, crc)
            ok = len(pkt) >= 20 + n and struct.unpack(">H", pkt[18 + n:20 + n])[0] == crc
            if ok and frame == up["frames"]:
                with open(up["path"], "ab") as f:
                    f.write(data)
                up["frames"] += 1
                up["received"] += n
            elif not ok:
                info("frame %d: bad CRC or size, NAK" % frame)
            elif frame > up["frames"]:
                info("frame %d out of order (expected %d), NAK" % (frame, up["frames"]))
                ok = False
            self.send(0x92, struct.pack(">BI", 6 if ok else 21, up["frames"]), src)
        elif sub == 2:
            if self.upload is not None:
                self.upload["complete"] = True
                info("upload complete: %s, %d of %d bytes" % (self.upload["path"], self.upload["received"],
                                                             self.upload["length"]))
            self.upload = None
            self.send(0x92, bytes([6]), src)
        else:
            self.send(0x92, struct.pack(">BI", 21, self.upload["frames"] if self.upload else 0), src)

    # ---- system control (systemControlCommand.cs) ----------------------------------------------

    def system_control(self, pkt, src):
        reset, clear = pkt[11], pkt[12]
        ack = pkt[29] if len(pkt) > 29 else 0
        self.send(0xD0, b"", src)
        if ack == 1:
            self.counters["alarmAcks"] += 1
        if clear == 1:
            info("factory reset: settings and data log cleared")
            self.counters["factoryResets"] += 1
            self.reset_pages()
            self.config_status = 0
            self.log = []
        elif clear == 2:
            self.log = []
        if reset == 1:
            info("rebooting")
            self.counters["resets"] += 1
            self.reboot_at = time.time() + 2

    # ---- readings -----------------------------------------------------------------------------

    def reading(self):
        thresholds = decode_page(0x04, self.pages[0x04])["radCntsPerSec"]
        levels = [t for t in (thresholds[0], thresholds[1], thresholds[3], thresholds[5]) if 0 < t < 0xFFFFFFFF]
        cps, dose, alarm = [], [], []
        for _ in range(self.sensors):
            c = max(0, int(round(random.gauss(self.args.cps, max(1.0, self.args.cps ** 0.5)))))
            cps.append(c)
            dose.append(c * 1000)   # nRem/h
            alarm.append(sum(1 for t in levels if c >= t))
        return int(time.time()), cps, dose, alarm

    def send_event(self):
        ts, cps, dose, alarm = self.reading()
        n, batt, comm, misc = len(cps), 85, 0x04, 0
        self.log.append({"ts": ts, "lat": self.args.lat, "lon": self.args.lon, "raw": max(cps, default=0),
                         "final": max(dose, default=0), "alarm": max(alarm, default=0), "batt": batt,
                         "misc": misc})
        del self.log[:-10000]
        if not self.connected:
            return
        payload = bytearray(struct.pack(">BIiiBBHB", 0x04, ts, self.args.lat, self.args.lon, batt, comm, misc, n))
        payload += struct.pack(">%dI" % n, *cps) + struct.pack(">%dI" % n, *dose) + bytes(alarm)
        # status bytes stay 0; the PC reads them 10 bytes apart, so pad far enough with zeros
        payload += bytes(max(n, 10 * (n - 1) + 1))
        self.send(0x42, bytes(payload), 0)

    def tick(self):
        t = time.time()
        self.check_pc()
        if self.reboot_at and t >= self.reboot_at:
            self.reboot_at = None
            self.packet = bytearray()
            info("rebooted")
            if self.connected:
                self.time_request_at = t
                self.next_event = t
        if self.time_request_at and t >= self.time_request_at and not self.reboot_at:
            self.time_request_at = None
            if self.connected:
                self.send(0x15, b"", 0)
        if self.args.event_interval > 0 and t >= self.next_event and not self.reboot_at:
            self.next_event = t + self.args.event_interval
            self.send_event()
            self.save_state()

    # ---- state --------------------------------------------------------------------------------

    def save_state(self):
        if not self.args.state_file:
            return
        type_name = next((k for k, v in DEVICE_TYPES.items() if v == self.type), str(self.type))
        state = {
            "id": "%08X" % self.id, "owner": "%04X" % (self.id >> 16), "low16": "%04X" % (self.id & 0xFFFF),
            "type": type_name, "typeCode": self.type, "uniqueId": "%016X" % self.unique_id,
            "sensorType": self.sensor_type, "configStatus": self.config_status, "sensors": self.sensors,
            "protocol": self.args.protocol, "pty": self.slave_path, "connected": self.connected,
            "pcTime": self.pc_time, "counters": self.counters,
            "pages": {"%02X" % pid: dict(decode_page(pid, body), _page=PAGES[pid][0])
                      for pid, body in sorted(self.pages.items())},
            "dataLog": {"count": len(self.log), "oldest": self.log[0]["ts"] if self.log else 0,
                        "newest": self.log[-1]["ts"] if self.log else 0, "last": self.log[-5:]},
            "uploadDir": self.args.upload_dir, "uploads": self.uploads,
        }
        tmp = self.args.state_file + ".tmp"
        with open(tmp, "w") as f:
            json.dump(state, f, indent=1)
        os.replace(tmp, self.args.state_file)


def parse_type(text):
    key = text.lower().replace("dugsdevice", "")
    for name, code in DEVICE_TYPES.items():
        if name.lower() == key:
            return code
    try:
        code = int(text, 0)
    except ValueError:
        code = -1
    if code not in DEVICE_TYPES.values():
        raise argparse.ArgumentTypeError("unknown type %r; one of %s" % (text, ", ".join(DEVICE_TYPES)))
    return code


def main():
    p = argparse.ArgumentParser(description="Simulated DUGS device on a pseudo-terminal.")
    p.add_argument("--type", type=parse_type, default=parse_type("Ase"),
                   help="device type: " + ", ".join(DEVICE_TYPES) + " (or its number); default Ase")
    p.add_argument("--owner", type=lambda s: int(s, 16), default=0,
                   help="owner customer id, hex, the id's high 16 bits (0 = unowned); default 0")
    p.add_argument("--id", type=lambda s: int(s, 16), default=0x0123, help="id low 16 bits, hex; default 0123")
    p.add_argument("--unique-id", type=lambda s: int(s, 16), default=None, help="64-bit unique id, hex")
    p.add_argument("--protocol", type=int, default=6, help="protocol nibble (below 6: the PC sends heartbeats)")
    p.add_argument("--event-interval", type=float, default=5, help="seconds between readings (0 = none)")
    p.add_argument("--sensors", type=int, default=None, help="number of sensors (default by type)")
    p.add_argument("--cps", type=float, default=10, help="mean counts per second of a reading; default 10")
    p.add_argument("--lat", type=int, default=0, help="latitude field of readings")
    p.add_argument("--lon", type=int, default=0, help="longitude field of readings")
    p.add_argument("--ignore-upload-inits", type=int, default=0, help="leave the first N upload inits unanswered")
    p.add_argument("--refuse-upload-inits", type=int, default=0, help="answer the first N upload inits with a NAK")
    p.add_argument("--upload-dir", default=None, help="where uploaded files go (default a new temp folder)")
    p.add_argument("--state-file", default=None, help="write the device state as JSON here after each change")
    p.add_argument("--file", default=os.environ.get("DUGS_SIMULATOR_FILE") or DEFAULT_KNOWN_FILE,
                   help="known file for the pty path (default $DUGS_SIMULATOR_FILE or %s)" % DEFAULT_KNOWN_FILE)
    args = p.parse_args()
    if not 0 < args.id <= 0xFFFF or not 0 <= args.owner <= 0xFFFF:
        p.error("--id must be 1..FFFF and --owner 0..FFFF")
    if args.sensors is not None and not 0 <= args.sensors <= 7:
        p.error("--sensors must be 0..7")
    args.upload_dir = os.path.abspath(args.upload_dir or tempfile.mkdtemp(prefix="dugs-device-uploads-"))
    os.makedirs(args.upload_dir, exist_ok=True)

    dev = Device(args)
    dev.open_pty()
    mine = "%s\n%d\n" % (dev.slave_path, os.getpid())

    def stop(signum, frame):
        raise SystemExit(0)
    for s in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(s, stop)

    try:
        tmp = args.file + ".%d.tmp" % os.getpid()
        with open(tmp, "w") as f:
            f.write(mine)
        os.replace(tmp, args.file)
        info("device %08X type %d (%d sensors) on %s; known file %s; uploads into %s"
             % (dev.id, dev.type, dev.sensors, dev.slave_path, args.file, args.upload_dir))
        dev.save_state()
        while True:
            r, _, _ = select.select([dev.master], [], [], 0.2)
            if r:
                try:
                    data = os.read(dev.master, 4096)
                except (BlockingIOError, InterruptedError):
                    data = b""
                dev.feed(data)
            dev.tick()
    finally:
        try:
            with open(args.file) as f:
                if f.read() == mine:
                    os.remove(args.file)
        except OSError:
            pass
        info("stopped")


if __name__ == "__main__":
    main()
