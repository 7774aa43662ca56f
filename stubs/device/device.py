# Stand-in device: answers the program's serial protocol on a pseudo-terminal linked as a serial port name.
import argparse, math, os, select, signal, sys, time, tty

HERE = os.path.dirname(os.path.abspath(__file__))
GROUPS = {"v": 5, "s": 3, "p": 2, "m": 2, "d": 4}
FAST_STATUS_CMD = {0: 0x03, 1: 0x07, 5: 0x08}
TPS_BINS = [0, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100]
GEAR_RATIOS = [0, 2700, 2000, 1600, 1350, 1200, 1100]


def load_symbols(table):
    syms = {"v": (0, 4, [])} if 0 == table else {}
    path = os.path.join(HERE, "..", "..", "TorvaRia.Library", "src", "SymbolTable%d.dat" % table)
    for line in open(path):
        cells = line.strip().split("\t")
        if len(cells) >= 3:
            sizes = [int(x) for x in cells[3].split(",")] if len(cells) > 3 else []
            syms[cells[0]] = (int(cells[1], 16), int(cells[2], 16), sizes)
    return syms


def checksum(*parts):
    return sum(sum(p) for p in parts) & 0xFFFF


class Device:
    def __init__(self, args):
        self.table = args.table
        self.sym = load_symbols(args.table)
        self.mem = {}
        for area, group in GROUPS.items():
            start, length, _ = self.sym[area]
            self.mem[group] = bytearray(max(len(self.mem.get(group, b"")), start + length))
        self.set("v", bytes([0x00, 0x7B, 0x00, args.table]))
        self.set("p.device_type", bytes([args.type]))
        self.set("p.year", b"2010")
        self.set("p.make", b"Stand-in".ljust(16))
        self.set("p.model", b"Bench".ljust(16))
        self.set("p.serial_number", bytes([12, 3, 0x39, 0x30]))
        # Factory TPS calibration for the d.tps_adc sweep below (closed 20, open 220 counts):
        # k1 = 10000 / (open - closed), k2 = closed * k1.
        self.set("p.tps_k1", (50).to_bytes(2, "big"))
        self.set("p.tps_k2", (1000).to_bytes(2, "big"))
        self.set("m.map1.map_name", b"MAP 1".ljust(16))
        self.set("m.map2.map_name", b"MAP 2".ljust(16))
        self.set("m.afr_results", b"\xff" * self.sym["m.afr_results"][1])
        self.map_seconds = args.map_seconds
        self.start = time.time()
        self.mode_done_at = None
        self.rx = bytearray()

    def pos(self, name):
        return self.sym[name][0], self.sym[name][1], GROUPS[name.split(".")[0]]

    def set(self, name, data):
        start, length, group = self.pos(name)
        self.mem[group][start:start + len(data)] = data

    def get(self, name):
        start, length, group = self.pos(name)
        return self.mem[group][start:start + length]

    def live_values(self, t):
        """Returns rpm, tps %, gear, AFR from a sweep."""
        phase = (math.sin(t * 2 * math.pi / 20) + 1) / 2
        rpm = int(1500 + 10500 * phase)
        return rpm, int(100 * phase), 1 + int(t / 10) % 6, 13.0 + math.sin(t / 3)

    def tick(self):
        t = time.time() - self.start
        rpm, tps, gear, afr = self.live_values(t)
        rpm_bin = min(rpm // 500, 36)
        tps_bin = 1 + next((i for i, b in enumerate(TPS_BINS) if tps <= b), len(TPS_BINS) - 1)
        map_number = 1 + int(t / self.map_seconds) % 2
        afr_raw = max(0, min(254, int(round((afr - 10.9) / 0.0225))))
        fa_start, _, _ = self.pos("m.map%d.fa" % map_number)
        fap = self.mem[2][fa_start + rpm_bin * 13 + tps_bin]
        status = {"d_r": rpm_bin, "r_bin": min(rpm // 100, 255), "tps": tps, "d_t": tps_bin, "t_bin": tps_bin,
                  "g": gear, "map_number": map_number, "afr_sensor": afr_raw, "afr_averaging": 1,
                  "trim_switch": 0, "fap": fap, "diagnostic_code": 0x80 | 0x20 | (0x10 if 0 == rpm else 0)}
        for name, value in status.items():
            self.set("s." + name, bytes([value & 0xFF]))
        self.set("d.tps_adc", bytes([20 + 2 * tps]))
        self.set("d.gear_ratio_average", GEAR_RATIOS[min(gear, 6)].to_bytes(2, "big"))
        mode = self.get("p.afr_mode")[0]
        if 1 == mode and 0 < rpm_bin:
            start, _, _ = self.pos("m.afr_results")
            self.mem[2][start + rpm_bin * 13 + tps_bin] = afr_raw
        elif mode in (2, 3) and self.mode_done_at and time.time() >= self.mode_done_at:
            # Calculate keeps the collected cells, Zero empties them; either way the mode returns to 0.
            if 3 == mode:
                self.set("m.afr_results", b"\xff" * self.sym["m.afr_results"][1])
            self.set("p.afr_mode", b"\x00")
            self.mode_done_at = None

    def frame(self):
        """Takes one whole command off the receive buffer and returns the reply, or None to wait for more."""
        rx = self.rx
        while rx:
            cmd = rx[0]
            if FAST_STATUS_CMD[self.table] == cmd or (0x05 == cmd and 0 != self.table):
                del rx[:1]
                data = self.get("s" if 0x05 != cmd else "v")
            elif cmd in (0x02, 0x04):
                if len(rx) < 4:
                    return None
                addr, length = (rx[1] << 8) | rx[2], rx[3]
                data = bytes(self.mem[cmd][addr:addr + length]).ljust(length, b"\0")
                del rx[:4]
                cmd = bytes([cmd]) + bytes(((addr >> 8, addr & 0xFF, length)))
                return data + checksum(cmd, data).to_bytes(2, "big")
            elif 0x01 == cmd:
                if len(rx) < 4 or len(rx) < 6 + rx[3]:
                    return None
                length = rx[3]
                body, ck = bytes(rx[:4 + length]), (rx[4 + length] << 8) | rx[5 + length]
                del rx[:6 + length]
                if checksum(body) != ck:
                    continue
                addr = (body[1] << 8) | body[2]
                self.mem[2][addr:addr + length] = body[4:]
                mode_at = self.pos("p.afr_mode")[0]
                if addr <= mode_at < addr + length and body[4 + mode_at - addr] in (2, 3):
                    self.mode_done_at = time.time() + 0.5
                return ck.to_bytes(2, "big")
            else:
                del rx[:1]
                continue
            return data + checksum(bytes([cmd]), data).to_bytes(2, "big")
        return None


def main():
    ap = argparse.ArgumentParser(description="Stand-in device on a pseudo-terminal.")
    ap.add_argument("--port", default="/dev/ttyUSB7", help="serial port name to link the pty to")
    ap.add_argument("--type", type=int, default=2, help="p.device_type value (DeviceType number)")
    ap.add_argument("--table", type=int, default=5, choices=sorted(FAST_STATUS_CMD), help="symbol table version")
    ap.add_argument("--map-seconds", type=float, default=60, help="seconds on each map before the rider's switch flips to the other")
    args = ap.parse_args()
    dev = Device(args)
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("stand-in device on %s (table %d, type %d)" % (args.port, args.table, args.type), flush=True)
    try:
        while True:
            if select.select([master], [], [], 0.02)[0]:
                dev.rx += os.read(master, 4096)
            dev.tick()
            reply = dev.frame()
            while reply is not None:
                os.write(master, reply)
                reply = dev.frame()
    finally:
        os.remove(args.port)


if __name__ == "__main__":
    main()
