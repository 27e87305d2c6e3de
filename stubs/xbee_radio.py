#!/usr/bin/env python3
# Stand-in for the XBee radio on the serial port (a device that can't be had here), in API mode 1.
# It makes a pseudo-terminal and prints the path that XBeeApp2 is to open. Each valid Transmit
# Request (0x10) gets a Transmit Status (0x8B) of the same frame id, status 0 (delivered); its data
# then comes back as a Receive Packet (0x90) from the request's destination address, as from a
# remote radio that echoes. A frame whose checksum fails is dropped.
import os
import tty


def frame(data):
    return bytes([0x7E, len(data) >> 8, len(data) & 0xFF]) + data + bytes([0xFF - sum(data) & 0xFF])


master, slave = os.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
received = b""
while True:
    received += os.read(master, 256)
    while True:
        start = received.find(0x7E)
        received = received[start:] if start >= 0 else b""
        if len(received) < 3 or len(received) < (received[1] << 8 | received[2]) + 4:
            break
        length = received[1] << 8 | received[2]
        data, check, received = received[3:3 + length], received[3 + length], received[4 + length:]
        if (sum(data) + check) & 0xFF != 0xFF or len(data) < 14 or data[0] != 0x10:
            continue
        if data[1] != 0:
            os.write(master, frame(bytes([0x8B, data[1], 0xFF, 0xFE, 0, 0, 0])))
        os.write(master, frame(bytes([0x90]) + data[2:10] + bytes([0xFF, 0xFE, 0x01]) + data[14:]))
