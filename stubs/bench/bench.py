#!/usr/bin/env python3
"""Bench stand-in for the test bench's instruments (see README.md): no devices are rebuilt here.

One process opens a pseudo-terminal per instrument, links it as <prefix><name> (default
/dev/ttyUSB-<name>, where Mono's SerialPort.GetPortNames() lists it) and answers the protocol the
program speaks to that instrument. Plain physics joins them: the sensors' pressure follows the
pressure the Mensor holds, their temperature follows the oven setpoint, and the Keithley's loop
current follows the APT1000's mA output. The current state is written as JSON to --state after
every change, so a test can see what reached an instrument that never answers.
"""
import argparse, json, os, select, signal, struct, sys, time, tty

STATE = {"mensor": {}, "oven": {}, "jigs": {}}
WORLD = {"pressure": {"A": 0.0, "B": 0.0}, "channel": "A", "temperature": 20.0}


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def words_to_int(hi, lo):
    v = (hi << 16) | lo
    return v - (1 << 32) if v & 0x80000000 else v


def int_to_words(v):
    v &= 0xFFFFFFFF
    return [v >> 16, v & 0xFFFF]


def float_to_words(v):
    return list(struct.unpack(">HH", struct.pack(">f", v)))


def double_to_words(v):
    return list(struct.unpack(">HHHH", struct.pack(">d", v)))


def words_to_double(w):
    return struct.unpack(">d", struct.pack(">HHHH", *w))[0]


def pressure():
    return WORLD["pressure"][WORLD["channel"]]


class ModbusSlave:
    """Modbus RTU slave (FC 1, 3, 5, 6, 15, 16) answering any unit id; registers keep what is written.
    Addresses from SIZE on are refused with an exception reply, as a device refuses unmapped ones."""
    SIZE = 2000

    def __init__(self):
        self.regs, self.coils, self.buf = {}, {}, b""

    def feed(self, data):
        self.buf += data
        out = b""
        while len(self.buf) >= 8:
            fc = self.buf[1]
            length = 9 + self.buf[6] if fc in (15, 16) else 8
            if fc not in (1, 3, 5, 6, 15, 16):
                self.buf = self.buf[1:]
                continue
            if len(self.buf) < length:
                break
            frame, self.buf = self.buf[:length], self.buf[length:]
            if crc16(frame[:-2]) != frame[-2] | frame[-1] << 8:
                self.buf = frame[1:] + self.buf
                continue
            reply = self.handle(frame[0], fc, frame[2] << 8 | frame[3], frame[4] << 8 | frame[5], frame[7:-2])
            crc = crc16(reply)
            out += reply + bytes([crc & 0xFF, crc >> 8])
        return out

    def handle(self, unit, fc, addr, value, data):
        head = bytes([unit, fc])
        if addr + (value if fc in (1, 3, 15, 16) else 1) > self.SIZE:
            return bytes([unit, fc | 0x80, 2])  # illegal data address
        if fc == 3:
            words = [self.read(addr + i) & 0xFFFF for i in range(value)]
            return head + bytes([2 * value]) + b"".join(struct.pack(">H", w) for w in words)
        if fc == 1:
            bits = bytearray((value + 7) // 8)
            for i in range(value):
                if self.coils.get(addr + i):
                    bits[i // 8] |= 1 << (i % 8)
            return head + bytes([len(bits)]) + bytes(bits)
        if fc == 6:
            self.write(addr, [value])
        elif fc == 5:
            self.coils[addr] = value == 0xFF00
            self.changed()
        elif fc == 16:
            self.write(addr, [data[2 * i] << 8 | data[2 * i + 1] for i in range(value)])
        elif fc == 15:
            for i in range(value):
                self.coils[addr + i] = bool(data[i // 8] >> (i % 8) & 1)
            self.changed()
        return head + bytes([addr >> 8, addr & 0xFF, value >> 8, value & 0xFF])

    def read(self, addr):
        return self.regs.get(addr, 0)

    def write(self, addr, words):
        for i, w in enumerate(words):
            self.regs[addr + i] = w
        self.changed()

    def changed(self):
        pass


class Apt1000(ModbusSlave):
    """APT1000 level/pressure sensor. Its raw reading carries a fixed gain, offset and temperature
    error; five written calibration points map raw to true pressure, and the temperature
    compensation coefficients (registers 300-378) remove the temperature error when enabled."""

    def __init__(self):
        super().__init__()
        for addr, words in {0: [1], 6: [1000], 11: [0, 5000], 15: [0, 10000], 17: [0], 28: [1], 39: [10000],
                            106: int_to_words(100000), 250: [3], 263: [5000], 1000: int_to_words(123456),
                            1004: [101], 1009: int_to_words(10000), 1011: [1], 1034: [0],
                            1044: float_to_words(24.0)}.items():
            self.write(addr, words)
        self.cal = {}  # point -> (raw pressure, true pressure) taken when the point was written

    def temperature(self):
        return WORLD["temperature"]

    def raw(self):
        return 1.02 * pressure() + 15.0 + 0.8 * (self.temperature() - 20.0)

    def reg32(self, addr):
        return words_to_int(self.regs.get(addr, 0), self.regs.get(addr + 1, 0))

    def compensated(self):
        raw = self.raw()
        pts = sorted(self.cal.values())
        value = raw - pts[0][0] + pts[0][1] if len(pts) == 1 else raw  # one point corrects the offset
        if len(pts) >= 2:
            i = 0
            while i < len(pts) - 2 and raw > pts[i + 1][0]:
                i += 1
            (r0, p0), (r1, p1) = pts[i], pts[i + 1]
            value = p0 + (raw - r0) * (p1 - p0) / (r1 - r0) if r1 != r0 else p0
        if self.coils.get(2) or self.regs.get(1034) in (2, 3):
            errors = []
            for k in range(5):
                c = [self.reg32(300 + 16 * k + 4 * j) + self.reg32(302 + 16 * k + 4 * j) / 1e6 for j in range(4)]
                errors.append(sum(c[j] * self.temperature() ** j for j in range(4)))
            span = self.reg32(1009) or 1
            pos = min(max(value / span * 4.0, 0.0), 4.0)
            k = min(int(pos), 3)
            value -= errors[k] + (errors[k + 1] - errors[k]) * (pos - k)
        return value + self.reg32(40) / 10 ** self.regs.get(28, 0)

    def level_values(self):
        dp = 10 ** self.regs.get(28, 0)
        sg = (self.regs.get(6) or 1000) / 1000.0
        level = self.compensated() / sg
        tank_level = level + self.reg32(9) / dp
        height = max(self.reg32(11), 1)
        pct = min(max(tank_level / height * 100.0, 0.0), 100.0)
        return level, tank_level, pct

    def milliamps(self):
        source = self.regs.get(250, 0)
        level, tank_level, pct = self.level_values()
        rng = (self.regs.get(39) or 10000) / 100.0
        dp = 10 ** self.regs.get(28, 0)
        if source in (0, 1):
            frac = pct / rng
        elif source == 2:
            zero, span = self.reg32(104) / dp, self.reg32(106) / dp
            frac = (self.compensated() - zero) / (span - zero) if span != zero else 0
        elif source == 3:
            frac = self.compensated() / (self.reg32(1009) or 1)
        elif source == 4:
            return 3.2
        elif source == 5:
            frac = self.regs.get(263, 0) / 10000.0
        else:
            return 10.0
        return min(max(4.0 + 16.0 * frac, 3.8), 20.5)

    def read(self, addr):
        dp = 10 ** self.regs.get(28, 0)
        level, tank_level, pct = self.level_values()
        vol_dp = 10 ** self.regs.get(17, 0)
        live = {2: [int(round(self.temperature() * 10)) & 0xFFFF], 4: int_to_words(int(round(self.compensated() * dp))),
                7: int_to_words(int(round(level * dp))), 13: int_to_words(int(round(pct * 100))),
                18: int_to_words(int(round(self.reg32(15) * pct / 100.0))), 20: int_to_words(int(round(pct * 100))),
                23: int_to_words(int(round(tank_level * dp))), 47: int_to_words(int(round(self.raw() * dp))),
                1048: int_to_words(int(round(self.temperature() * 1000)))}
        for base, words in live.items():
            if base <= addr < base + len(words):
                return words[addr - base]
        return self.regs.get(addr, 0)

    def write(self, addr, words):
        super().write(addr, words)
        for i in range(len(words)):
            a = addr + i
            if 442 <= a <= 451:
                point = (a - 442) // 2
                self.cal[point] = (self.raw(), self.reg32(442 + 2 * point) / 10 ** self.regs.get(28, 0))


class AptBus(ModbusSlave):
    """RS-485 bus of APT1000 sensors: each unit id answers as its own sensor; the Keithley's loop
    is on the sensor last addressed (the one the jig connects)."""

    def __init__(self):
        super().__init__()
        self.sensors = {}
        self.current = self.sensor(1)

    def sensor(self, unit):
        return self.sensors.setdefault(unit, Apt1000())

    def handle(self, unit, fc, addr, value, data):
        self.current = self.sensor(unit)
        return self.current.handle(unit, fc, addr, value, data)

    def milliamps(self):
        return self.current.milliamps()


class Lvdt(ModbusSlave):
    """LVDT sensors behind one Modbus unit: each access first selects a sensor number. Values are
    kept per selected sensor (and calibration point) and read back word for word; status register
    41 reads 0 (complete) after a calibration value is written. Pressure follows the Mensor through
    a fixed error that five calibration points remove; the compensation coefficients remove the
    temperature error while compensation (register 40) is on."""
    GROUPS = {3: (2, None, 1), 4: (2, 3, 4), 8: (2, None, 2), 10: (2, None, 4), 15: (14, None, 1), 16: (14, 15, 2),
              18: (14, None, 2), 20: (14, None, 2), 39: (14, None, 1), 40: (14, None, 1), 23: (22, None, 1),
              24: (22, 23, 4), 29: (28, None, 4), 34: (33, None, 2), 37: (36, None, 2)}

    def __init__(self):
        super().__init__()
        self.values, self.cal = {}, {}
        self.regs[41] = 2

    def key(self, addr):
        for base, (sel, point, n) in self.GROUPS.items():
            if base <= addr < base + n:
                return base, addr - base, (base, self.regs.get(sel, 0), self.regs.get(point, 0) if point else 0)
        return None, 0, None

    def raw(self):
        return 1.01 * pressure() + 2.0 + 0.05 * (WORLD["temperature"] - 20.0)

    def pressure_of(self, sensor):
        raw = self.raw()
        pts = sorted(self.cal.get(sensor, {}).values())
        value = raw - pts[0][0] + pts[0][1] if len(pts) == 1 else raw  # one point corrects the offset
        if len(pts) >= 2:
            i = 0
            while i < len(pts) - 2 and raw > pts[i + 1][0]:
                i += 1
            (r0, p0), (r1, p1) = pts[i], pts[i + 1]
            value = p0 + (raw - r0) * (p1 - p0) / (r1 - r0) if r1 != r0 else p0
        if self.values.get((40, sensor, 0), [0])[0] == 1:
            t = WORLD["temperature"]
            fs = max([p for _, p in pts] or [1.0])
            pos = min(max(value / fs * 4.0, 0.0), 4.0) if fs else 0
            point = min(int(round(pos)), 4) + 1
            c = [words_to_double(self.values.get((24, sensor, point * 10 + j), [0, 0, 0, 0])) for j in range(1, 5)]
            value -= sum(c[j] * t ** j for j in range(4))
        return value

    def read(self, addr):
        base, offset, key = self.key(addr)
        if base == 29:
            return double_to_words(self.pressure_of(key[1]))[offset]
        if base == 34:
            return float_to_words(WORLD["temperature"])[offset]
        if base in (8, 18):
            return int_to_words(int(self.raw() * 100 if base == 8 else WORLD["temperature"] * 100))[offset]
        if key:
            return self.values.get(key, [0] * 4)[offset] if offset < len(self.values.get(key, [])) else 0
        return self.regs.get(addr, 0)

    def write(self, addr, words):
        for i, w in enumerate(words):
            a = addr + i
            base, offset, key = self.key(a)
            if key and base not in (2, 14, 22, 28, 33, 36):
                n = self.GROUPS[base][2]
                stored = self.values.setdefault(key, [0] * n)
                stored[offset] = w
                if base == 4 and offset == n - 1:
                    self.cal.setdefault(key[1], {})[key[2]] = (self.raw(), words_to_double(stored))
                    self.regs[41] = 0
                elif base == 16 and offset == n - 1:
                    self.regs[41] = 0
            self.regs[a] = w  # selectors and point numbers are looked up here
        self.changed()


class Oven2(ModbusSlave):
    """Modbus oven (unit 2): setpoint in register 10 (tenths), started by coils 80/82 then 86; reads back
    temperature and humidity in tenths at registers 1 and 2."""

    def handle(self, unit, fc, addr, value, data):
        reply = super().handle(unit, fc, addr, value, data)
        if fc == 5 and addr == 86 and self.coils.get(80) and self.coils.get(82) and self.coils.get(86):
            sp = self.regs.get(10, 0)
            set_oven("V2", (sp - 65536 if sp & 0x8000 else sp) / 10.0)
        return reply

    def read(self, addr):
        live = {1: int(round(WORLD["temperature"] * 10)) & 0xFFFF, 2: 450}
        return live.get(addr, self.regs.get(addr, 0))


def set_oven(kind, setpoint):
    WORLD["temperature"] = setpoint
    STATE["oven"] = {"type": kind, "setpoint": setpoint, "history": STATE["oven"].get("history", [])[-19:] + [setpoint]}
    save()


class TextDevice:
    """Line-based instrument: feed() collects bytes up to a terminator and answers each line."""

    def __init__(self, terminator=b"\n"):
        self.buf, self.term = b"", terminator

    def feed(self, data):
        self.buf += data
        out = b""
        while self.term in self.buf:
            line, self.buf = self.buf.split(self.term, 1)
            reply = self.line(line.decode("ascii", "replace").strip())
            if reply is not None:
                out += reply.encode("ascii")
        return out


class Mensor(TextDevice):
    """Pressure controller: setpt/control hold a pressure on the current channel, vent releases it."""

    def __init__(self):
        super().__init__()
        self.setpoint = {"A": 0.0, "B": 0.0}
        self.mode = {"A": "vent", "B": "vent"}
        self.ptype = "g"

    def line(self, cmd):
        ch = WORLD["channel"]
        low = cmd.lower()
        if low.startswith("chan "):
            WORLD["channel"] = cmd[5:].strip().upper()[:1] if cmd[5:].strip().upper()[:1] in "AB" else ch
        elif low == "chan?":
            return ch + "\r\n"
        elif low.startswith("setpt "):
            self.setpoint[ch] = float(cmd.split()[1])
            if self.mode[ch] == "control":
                WORLD["pressure"][ch] = self.setpoint[ch]
        elif low == "control":
            self.mode[ch] = "control"
            WORLD["pressure"][ch] = self.setpoint[ch]
        elif low == "vent":
            self.mode[ch] = "vent"
            WORLD["pressure"][ch] = 10332.3 if self.ptype == "a" else 0.0
        elif low in ("stable?", "vent?"):
            return "YES\r\n"
        elif low == "?":
            return "%.3f\r\n" % WORLD["pressure"][ch]
        elif low.startswith("ptype "):
            self.ptype = low.split()[1]
        STATE["mensor"] = {"channel": WORLD["channel"], "pressure": dict(WORLD["pressure"]), "ptype": self.ptype,
                           "last": cmd}
        save()
        return None


class Keithley(TextDevice):
    """Loop-current meter: :READ1? answers the APT1000's mA output in amps."""

    def __init__(self, sensor):
        super().__init__()
        self.sensor = sensor

    def line(self, cmd):
        if cmd.upper().startswith(":READ1?"):
            return "%.6E\n" % (self.sensor.milliamps() / 1000.0)
        return None


class Oven1(TextDevice):
    """Oven V1 (7E1 text): L1S#dddds* is answered L1SddddsI*, then L1SI* is answered L1SddddsA*."""

    def __init__(self):
        super().__init__(b"*")
        self.last = "00001"

    def line(self, cmd):
        if cmd.startswith("L1S#") and len(cmd) == 9:
            self.last = cmd[4:]
            return "L1S" + self.last + "I*"
        if cmd == "L1SI":
            value = int(self.last[:4]) / 10.0
            set_oven("V1", -value if self.last[4] == "6" else value)
            return "L1S" + self.last + "A*"
        return None


class OvenCts:
    """CTS oven: STX, payload with the high bit set, XOR checksum, ETX. No reply."""

    def __init__(self):
        self.buf = b""

    def feed(self, data):
        self.buf += data
        while b"\x03" in self.buf:
            frame, self.buf = self.buf.split(b"\x03", 1)
            payload = bytes(b & 0x7F for b in frame.lstrip(b"\x02")[:-1]).decode("ascii", "replace")
            if payload.startswith("\x01a0"):
                set_oven("CTS", float(payload[4:]))
        return b""


class OvenHc4020:
    """HC4020 oven: $ address E [sp] setpoint ... flags 0 CR. No reply."""

    def __init__(self):
        self.buf = b""

    def feed(self, data):
        self.buf += data
        while b"\r" in self.buf:
            frame, self.buf = self.buf.split(b"\r", 1)
            if frame[:1] == b"$" and frame[3:4] == b"E":
                text = frame[4:].decode("ascii", "replace").lstrip(" ")
                if len(frame) >= 2 and frame[-2] & 0x10:
                    set_oven("HC4020", float(text[:6]))
                    STATE["oven"].update({"address": int(frame[1:3]), "spaces": frame[4:5] == b" "})
                    save()
        return b""


class Jig:
    """Relay test jig. V1-V3 take text commands (r1/r0, r<ch><s>, r<ch:D2><s>) and never answer; V4
    takes binary slice frames (02 05 slice power com ext int xor) and answers with 17 bytes, the
    first two a status code (low byte first): 0, or status 1 = 1 (bit 5) for a slice past its 30
    channels."""

    def __init__(self, version):
        self.version, self.buf, self.last = version, b"", 0.0
        self.relays = STATE["jigs"].setdefault("V%d" % version, {})

    def feed(self, data):
        self.buf += data
        self.last = time.time()
        out = b""
        if self.version == 4:
            while len(self.buf) >= 8:
                if self.buf[0] != 2 or self.buf[1] != 5:
                    self.buf = self.buf[1:]
                    continue
                frame, self.buf = self.buf[:8], self.buf[8:]
                code = 0x20 if frame[2] > 5 else 0
                if not code:
                    for bit in range(5):
                        self.relays[str(frame[2] * 5 + bit + 1)] = bool(frame[3] >> bit & 1)
                reply = bytes([code, 0]) + frame[2:7] + bytes(9)
                x = 0
                for b in reply:
                    x ^= b
                out += reply + bytes([x])
        else:
            text = self.buf.decode("ascii", "replace")
            while text.startswith("r"):
                if self.version == 1 and len(text) >= 2:
                    self.relays["all"] = text[1] == "1"
                    n = 2
                elif self.version == 3 and len(text) >= 4:
                    self.relays[str(int(text[1:3]))] = text[3] == "1"
                    n = 4
                elif self.version == 2 and len(text) >= 3:
                    # Without a terminator the channel digits end where the next command starts.
                    end = text.find("r", 1)
                    if end < 0:
                        break
                    self.relays[str(int(text[1:end - 1]))] = text[end - 1] == "1"
                    n = end
                else:
                    break
                text = text[n:]
            self.buf = text.encode("ascii")
        save()
        return out

    def flush(self):
        """A V2 command is complete once the line goes quiet."""
        text = self.buf.decode("ascii", "replace")
        if self.version == 2 and text.startswith("r") and len(text) >= 3 and time.time() - self.last > 0.05:
            self.relays[str(int(text[1:-1]))] = text[-1] == "1"
            self.buf = b""
            save()


STATE_FILE = None


def save():
    if STATE_FILE:
        tmp = STATE_FILE + ".tmp"
        with open(tmp, "w") as f:
            json.dump(STATE, f)
        os.replace(tmp, STATE_FILE)


def main():
    global STATE_FILE
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--prefix", default="/dev/ttyUSB-")
    parser.add_argument("--state", default=None)
    args = parser.parse_args()
    STATE_FILE = args.state
    sensor = AptBus()
    devices = {"sensor": sensor, "lvdt": Lvdt(), "mensor": Mensor(), "keithley": Keithley(sensor),
               "oven1": Oven1(), "oven2": Oven2(), "oven3": OvenCts(), "oven4": OvenHc4020(),
               "jig1": Jig(1), "jig2": Jig(2), "jig3": Jig(3), "jig4": Jig(4)}
    masters, links = {}, []
    for name, device in devices.items():
        master, slave = os.openpty()
        tty.setraw(slave)
        link = args.prefix + name
        if os.path.lexists(link):
            os.remove(link)
        os.symlink(os.ttyname(slave), link)
        links.append(link)
        masters[master] = (device, slave)
        print("%-10s %s -> %s" % (name, link, os.ttyname(slave)), flush=True)

    def stop(*_):
        for link in links:
            if os.path.lexists(link):
                os.remove(link)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    save()
    print("bench ready", flush=True)
    while True:
        ready, _, _ = select.select(list(masters), [], [], 0.05)
        for device, _ in masters.values():
            if isinstance(device, Jig):
                device.flush()
        for fd in ready:
            try:
                data = os.read(fd, 4096)
            except OSError:
                continue
            reply = masters[fd][0].feed(data)
            if reply:
                os.write(fd, reply)


if __name__ == "__main__":
    main()
