#!/usr/bin/env python3
"""Stand-in for the UPS device (not the real firmware).

Opens a pseudo-terminal in raw mode, links it as a COMn name in the working directory and
answers the binary frames of the configuration library from its own state:
0x01, size (3 + data length), device index, command, data, 0x04.
It prints each request it gets and each change of its state.

    python3 stubs/ups_device.py COM9 [--name UPSI-2406] [--fw 2.5] [--module 1]
"""
import argparse
import os
import select
import signal
import struct
import sys
import tty

START, END = 0x01, 0x04
IDX_UPS, IDX_ADC, IDX_LTC, IDX_SBS, IDX_SERVICE, IDX_PARAM = 1, 2, 3, 4, 6, 7

# Battery record in the EEPROM: name, serial number, type (ASCII, zero padded), data version,
# nominal voltage (mV) and capacity (mAh), temperature measurements, their sum (degC),
# operating time (s), state of health (%).
RECORD = struct.Struct('<16s16s8sHHHIiIB')
EEPROM_I2C = 0x50

# id: (min, max, standard value, enabled)
PARAMETERS = {
    0x01: (0, 100, 10, 0),      # load sensor
    0x02: (0, 3600, 300, 0),    # power off delay (max. backup time)
    0x03: (0, 600, 60, 1),      # shutdown delay
    0x04: (0, 600, 10, 1),      # restart delay
    0x05: (0, 100, 20, 1),      # needed capacity on start
    0x06: (0, 3600, 0, 0),      # ignition timer
    0x07: (0, 100, 30, 1),      # OS shutdown SOC
    0x08: (0, 100, 20, 1),      # battery low threshold
    0x09: (0, 11, 1, 1),        # relay event
    0x0A: (0, 1, 0, 0),         # RS-232 static signal
    0x0B: (0, 100, 10, 0),      # power off UPS SOC
    0x0C: (0, 1, 0, 0),         # USB protocol mode (Modbus over USB)
    0x0D: (0, 4, 1, 1),         # USART baud rate, index into the device's list
    0x0E: (1, 247, 1, 1),       # Modbus address
    0x0F: (0, 1, 0, 0),         # Modbus termination 120 Ohm
    0x10: (0, 3, 0, 1),         # Modbus byte order
}

SBS = {0x01: 700, 0x02: 10, 0x03: 0x6001, 0x08: 2981, 0x09: 13200, 0x0A: 450, 0x0B: 440,
       0x0C: 2, 0x0D: 87, 0x0E: 85, 0x0F: 6100, 0x10: 7000, 0x11: 0xFFFF, 0x12: 0xFFFF,
       0x13: 35, 0x14: 1400, 0x15: 14400, 0x16: 0x00C0, 0x17: 42, 0x18: 7000, 0x19: 12800,
       0x1A: 0x0031, 0x1B: 0x5A21, 0x1C: 1234}

LTC = {0x04: 10, 0x05: 0x0F0, 0x06: 0x3FF, 0x17: 0x0002, 0x1A: 3, 0x1B: 0x0024, 0x1C: 0x0208,
       0x1D: 0, 0x1E: 25000, 0x1F: 180, 0x20: 18200, 0x21: 18150, 0x22: 18190, 0x23: 18210,
       0x24: 0, 0x25: 24000, 0x26: 27600, 0x27: 23800, 0x28: 1500, 0x29: 800, 0x2A: 305}


def log(text):
    print(text, flush=True)


class Ups:
    def __init__(self, args):
        self.name, self.fw, self.module = args.name, args.fw, args.module
        self.serial, self.hw, self.maker = args.serial, args.hw, 'UPS stand-in'
        self.battery = args.battery
        self.error_code = 99
        self.output, self.charger, self.battery_a, self.battery_b = True, True, True, False
        self.soc, self.adc_offset = 80, 12
        self.params = {pid: [std, en] for pid, (_, _, std, en) in PARAMETERS.items()}
        self.record = RECORD.pack(b'LFP 12V 7Ah', b'BP-000815', b'LFP', 3, 12800, 7000,
                                  1000, 25000, 3 * 86400 + 3723, 97)

    def set(self, what, value):
        if getattr(self, what) != value:
            setattr(self, what, value)
            log('state: %s = %r' % (what, value))

    # --- replies ---------------------------------------------------------------------------
    def ups(self, cmd):
        out = self.output and self.error_code != 25
        words = {0x41: 24000, 0x42: 1500 if out else 80, 0x43: 23800 if out else 0,
                 0x44: 1200 if out else 0, 0x45: 13200, 0x49: 42, 0x4A: 298,
                 0x4B: 30 if self.charger else 0xFFFF, 0x4C: 120}
        texts = {0x60: self.maker, 0x61: self.serial, 0x62: self.name, 0x63: self.fw,
                 0x64: self.battery, 0x65: '1.0', 0x67: self.hw}
        if cmd in words:
            return struct.pack('<H', words[cmd])
        if cmd in texts:
            return texts[cmd].encode('ascii')
        if cmd == 0x46:
            return struct.pack('<h', 450 if self.charger else -100)
        if cmd == 0x47:
            return bytes([self.soc])
        if cmd == 0x48:
            return bytes([95])
        if cmd == 0x66:
            return struct.pack('<b', 38)
        if cmd == 0x20:
            return bytes([self.error_code])
        if cmd in (0x21, 0x22, 0x2F, 0x40):
            return bytes([1 if out else 0])
        if cmd == 0x23:
            self.set('error_code', 25)
            return bytes([0])
        return None

    def service(self, cmd, data):
        switches = {0x11: 'battery_a', 0x12: 'battery_b', 0x13: 'output', 0x14: 'charger'}
        if cmd in switches and data:
            on = bool(data[0])
            if cmd == 0x14:
                on = not on  # on the wire 1 means charger off
            self.set(switches[cmd], on)
            wire = getattr(self, switches[cmd])
            return bytes([int(not wire) if cmd == 0x14 else int(wire)])
        if cmd == 0x26:
            return self.record
        if cmd == 0x24 and len(data) == 3:
            # The EEPROM answers at I2C address 0x50; any other address gets status 3.
            return self.record if data[0] == EEPROM_I2C else bytes([3])
        if cmd == 0x25:
            if len(data) != RECORD.size:
                log('EEPROM write refused: %d bytes' % len(data))
                return bytes([2])
            self.set('record', bytes(data))
            return bytes([0])
        if cmd == 0x23 and len(data) == 22:
            self.set('hw', data[:9].rstrip(b'\0').decode('ascii'))
            self.set('serial', data[9:].rstrip(b'\0').decode('ascii'))
            return None
        if cmd == 0x27:
            return bytes([self.module])
        if cmd == 0x30:
            self.set('error_code', 2)
        elif cmd == 0x31:
            self.set('error_code', 99)
            self.set('output', True)
        elif cmd == 0x32:
            self.set('adc_offset', 0)
        elif cmd == 0x33:
            self.set('soc', min(100, max(0, (13200 - 11800) * 100 // 1600)))
        return None

    def parameters(self, cmd, data):
        if cmd == 0:
            return b''.join(struct.pack('<BHHHBH', pid, lo, hi, std, self.params[pid][1],
                                        self.params[pid][0])
                            for pid, (lo, hi, std, _) in PARAMETERS.items())
        if cmd in PARAMETERS and len(data) == 3:
            value = [data[1] | data[2] << 8, data[0]]
            if self.params[cmd] != value:
                self.params[cmd] = value
                log('state: parameter 0x%02X = %d, enabled %d' % (cmd, value[0], value[1]))
        return None

    def answer(self, index, cmd, data):
        """The reply as (index, command, data), or None."""
        if index == IDX_UPS and cmd == 0x7A:
            for pid, (_, _, std, en) in PARAMETERS.items():
                self.params[pid] = [std, en]
            log('state: parameters reset to their standard values')
            # The new values are sent at once, as the parameter list.
            return IDX_PARAM, 0, self.parameters(0, b'')
        reply = self.reply(index, cmd, data)
        return None if reply is None else (index, cmd, reply)

    def reply(self, index, cmd, data):
        if index == IDX_UPS:
            return self.ups(cmd)
        if index == IDX_SERVICE:
            return self.service(cmd, data)
        if index == IDX_PARAM:
            return self.parameters(cmd, data)
        if index == IDX_ADC and cmd <= 3:
            return struct.pack('<i', (35, 1200, 24000, 1650 + self.adc_offset)[cmd])
        if index == IDX_LTC and cmd <= 0x2A:
            return struct.pack('<I' if cmd == 0x1E else '<H', LTC.get(cmd, 0))
        if index == IDX_SBS and cmd in SBS:
            return struct.pack('<H', SBS[cmd] & 0xFFFF)
        return None


def frames(buffer):
    """Takes whole frames off the front of buffer; bytes before a start sign are dropped."""
    while True:
        while buffer and buffer[0] != START:
            del buffer[0]
        if len(buffer) < 2 or len(buffer) < buffer[1] + 2:
            return
        size = buffer[1]
        frame = bytes(buffer[:size + 2])
        if size < 3 or frame[-1] != END:
            del buffer[0]
            continue
        del buffer[:size + 2]
        yield frame[2], frame[3], frame[4:-1]


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument('port', help='name of the link made in the working directory, e.g. COM9')
    parser.add_argument('--name', default='UPSI-2406', help='product name it reports')
    parser.add_argument('--fw', default='2.5', help='firmware version it reports')
    parser.add_argument('--hw', default='HW-1.3')
    parser.add_argument('--serial', default='SN-000123')
    parser.add_argument('--battery', default='LFP 12V 7Ah', help='battery name it reports')
    parser.add_argument('--module', type=int, default=1, help='interface module id (1 RS-485, 2 RS-232, 3 IO)')
    args = parser.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    tty.setraw(master)
    link = os.path.abspath(args.port)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    ups = Ups(args)
    log('%s %s on %s (%s)' % (args.name, args.fw, args.port, os.ttyname(slave)))
    buffer = bytearray()
    try:
        while True:
            select.select([master], [], [])
            buffer += os.read(master, 4096)
            for index, cmd, data in frames(buffer):
                log('request: index %d command 0x%02X data %s' % (index, cmd, data.hex()))
                reply = ups.answer(index, cmd, data)
                if reply is not None:
                    index, cmd, payload = reply
                    os.write(master, bytes([START, 3 + len(payload), index, cmd]) + payload + bytes([END]))
    finally:
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.unlink(link)


if __name__ == '__main__':
    main()
