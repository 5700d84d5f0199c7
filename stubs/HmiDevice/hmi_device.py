#!/usr/bin/env python3
"""Stand-in for the HMI device that takes a serial download (COMDownLoadForm / ComDownFile).

It sits on one end of a pty pair (socat) and answers each request frame as the download expects,
from what it receives: frames with a bad CRC get no answer, an image is rebuilt from the blocks at
the offsets they carry, and on the end command it is written to the output file.
Usage: hmi_device.py DEVICE_PTY OUTPUT_FILE [APP_VERSION]
The numbers are the program's own (src/AIO/UartCommTypeDef.cs)."""
import os
import sys

LEADER, TAIL = 0xAA, 0x55
UART_COM, FIRMWARE_TYPE = 0x30, 0x22
TRUE = 0x01
TO_SOLTARA, APP_UPDATE, START, END, CHILD_UPDATE = 0x03, 0x40, 0x41, 0x42, 0x43
SET_APP_TYPE_ID, SET_MC_APP_INFO, MC_APP_INFO = 0x44, 0x45, 0x46
UPDATE_OK, HEAD_REQ, HEAD_INFO, FM_HEAD_REQ = 0x48, 0x49, 0x4A, 0x37
FIRMWARE_TYPE_REQ, FIRMWARE_TYPE_ACK = 0x50, 0x51


def crc16(data):
    """CRC-16/MODBUS, as ZenneTro.CRC.CRC16_2."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


def frame(func, seq, data):
    body = bytes([LEADER, (len(data) + 4) >> 8, (len(data) + 4) & 0xFF, 0xFF, func, seq,
                  len(data) >> 8, len(data) & 0xFF]) + data
    crc = crc16(body)
    return body + bytes([crc >> 8, crc & 0xFF, TAIL])


class Device:
    def __init__(self, output, version):
        self.output, self.version = output, version
        self.image = bytearray()
        self.last = bytes([TRUE])
        self.info = None

    def app_info(self):
        # An app info request may carry an image: the device answers it only when it is the one it holds.
        if self.info and self.info != self.image:
            return bytes([TRUE])
        return bytes([0x00, 0x07, SET_MC_APP_INFO, MC_APP_INFO, 0]) + self.version

    def answer(self, func, seq, d):
        if not d:
            return bytes([TRUE])
        if seq > 0:  # the same command goes on: the data carries on the previous frame's
            if self.info is None:
                return self.last
            self.info += d[1:]
            return self.app_info()
        self.info = None
        if func == UART_COM and d[0] == TO_SOLTARA:
            if d[1:3] == bytes([7, SET_MC_APP_INFO]):
                self.info = d[3:]
                return self.app_info()
            if d[1:3] == bytes([8, FM_HEAD_REQ]):
                return bytes([0x00, 0x0A, FM_HEAD_REQ, UPDATE_OK])
            if d[1:3] == bytes([8, HEAD_REQ]):
                return bytes([0x00, 0x08, HEAD_REQ, HEAD_INFO])
        if func == UART_COM and d[0] == START:
            self.image = bytearray(int.from_bytes(d[1:5], 'big'))
        if func == UART_COM and d[0] == APP_UPDATE and d[1] == CHILD_UPDATE:
            offset = int.from_bytes(d[2:6], 'big')
            self.image[offset:offset + len(d) - 6] = d[6:]
        if func == UART_COM and d[0] == END:
            with open(self.output, 'wb') as f:
                f.write(self.image)
        if func == FIRMWARE_TYPE and d[:2] == bytes([0x59, FIRMWARE_TYPE_REQ]):
            return bytes([FIRMWARE_TYPE, 0x59, FIRMWARE_TYPE_ACK])
        if func == TO_SOLTARA and d[:2] == bytes([7, SET_MC_APP_INFO]):
            return self.app_info()
        return bytes([TRUE])


def main():
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    device = Device(sys.argv[2], (sys.argv[3] if len(sys.argv) > 3 else '1.0').encode())
    buf = b''
    while True:
        chunk = os.read(fd, 65536)
        if not chunk:
            return
        buf += chunk
        while len(buf) >= 11:
            if buf[0] != LEADER:
                buf = buf[1:]
                continue
            n = buf[6] << 8 | buf[7]
            if len(buf) < 11 + n:
                break
            fr, buf = buf[:11 + n], buf[11 + n:]
            if crc16(fr[:8 + n]) != (fr[8 + n] << 8 | fr[9 + n]) or fr[10 + n] != TAIL:
                continue
            device.last = device.answer(fr[4], fr[5], fr[8:8 + n])
            os.write(fd, frame(fr[4], fr[5], device.last))


if __name__ == '__main__':
    main()
