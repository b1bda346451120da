// Stand-in for the RTK GNSS receiver, a device that cannot be had here. It works on the device
// end of a pseudo-terminal pair: on channels 1-3 (register 0x97) it sends back what it receives,
// like a UART with TX tied to RX; on channel 4 it streams FIX3 frames at the rate in register 7;
// it answers RLink register requests and, after an upgrade request, acts as the IAP bootloader.
// Usage: mono Receiver.exe <device end of the pty pair>
using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using Programmer;
using RegistersX;

namespace Receiver
{
    static class Program
    {
        const int FLASH_BASE = 0x08000000;
        const int FLASH_SIZE = 1 << 20;
        static readonly string registersFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registers.bin");
        static readonly Registers reg = new Registers();
        static readonly byte[] flash = new byte[FLASH_SIZE];
        static readonly byte[] tx = new byte[1024];
        static readonly DateTime started = DateTime.UtcNow;
        static SerialPort port;
        static bool bootloader = false;

        static void Main(string[] args)
        {
            reg.Reg16Write(1, 0x5678);
            reg.Reg16Write(2, 0x1234);
            reg.Reg16Write(7, 5);
            reg.Reg16Write(0x97, 1);
            if (File.Exists(registersFile))
            {
                Buffer.BlockCopy(File.ReadAllBytes(registersFile), 0, reg.regTable, 0, 512);
            }
            for (int i = 0; i < FLASH_SIZE; i++)
            {
                flash[i] = 0xFF;
            }
            port = new SerialPort(args[0], 460800, Parity.None, 8, StopBits.One);
            port.Open();
            // A receiver that was off has heard nothing of what was sent meanwhile.
            port.DiscardInBuffer();
            Console.WriteLine("ready");

            byte[] rx = new byte[4096];
            int n = 0;
            DateTime lastByte = DateTime.UtcNow;
            DateTime nextFix = DateTime.UtcNow;
            while (true)
            {
                if (port.BytesToRead > 0)
                {
                    n += port.Read(rx, n, Math.Min(port.BytesToRead, rx.Length - n));
                    lastByte = DateTime.UtcNow;
                }
                // The start of a frame waits up to 100 ms for the rest before it counts as text.
                bool stale = (DateTime.UtcNow - lastByte).TotalMilliseconds > 100 || n == rx.Length;
                while (n > 0)
                {
                    int length = Request(rx, n);
                    if (length == 0 && !stale)
                    {
                        break;
                    }
                    if (length <= 0)
                    {
                        length = 1;
                        while (length < n && rx[length] != 0x5A && rx[length] != IAP.HEAD)
                        {
                            length++;
                        }
                        int channel = reg.Reg16Read(0x97) & 0x07;
                        if (!bootloader && channel >= 1 && channel <= 3)
                        {
                            port.Write(rx, 0, length);
                        }
                    }
                    n -= length;
                    Array.Copy(rx, length, rx, 0, n);
                }
                if (!bootloader && (reg.Reg16Read(0x97) & 0x07) == 4 && DateTime.UtcNow >= nextFix)
                {
                    nextFix = DateTime.UtcNow.AddMilliseconds(1000 / Math.Max(1, (int)reg.Reg16Read(7)));
                    SendFix3();
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Answers the whole, valid RLink or IAP frame at the start of rx and returns its length;
        /// 0 while one may still be coming, -1 when the bytes are no frame.
        /// </summary>
        static int Request(byte[] rx, int n)
        {
            if (rx[0] != 0x5A)
            {
                int frame = IAP.FrameLength(rx, n);
                if (frame > 0)
                {
                    Bootloader(rx);
                }
                return frame;
            }
            if (n < 5)
            {
                return 0;
            }
            int length = Registers.RLinkLength(rx[1], rx[4]);
            Registers.RLink rLink = new Registers.RLink();
            if (n < length)
            {
                return 0;
            }
            if (!reg.RLinkParse(ref rLink, rx, length))
            {
                return -1;
            }
            if (bootloader || rLink.address() + rLink.number > reg.regTable.Length)
            {
                return length;
            }
            if (rLink.cmd() == 3)
            {
                port.Write(tx, 0, reg.RLinkPack(tx, 0x27, rLink.addr, rLink.number));
                return length;
            }
            if (rLink.cmd() == 0x22)
            {
                Array.Copy(rLink.data, 0, reg.regTable, rLink.address(), rLink.number);
            }
            else if (rLink.cmd() == 1)
            {
                byte[] bytes = new byte[512];
                Buffer.BlockCopy(reg.regTable, 0, bytes, 0, 512);
                File.WriteAllBytes(registersFile, bytes);
            }
            else
            {
                return length;
            }
            port.Write(tx, 0, reg.RLinkPack(tx, 0x04, rLink.addr, rLink.number));
            return length;
        }

        /// <summary>
        /// The application answers only the upgrade request, which starts the bootloader. The
        /// bootloader erases sectors, writes blocks into erased flash and checks the CRC-32 of a
        /// range; a good check saves that range to firmware=<address>.bin and starts the application.
        /// </summary>
        static void Bootloader(byte[] rx)
        {
            byte cmd = rx[1];
            int length = rx[2] | (rx[3] << 8);
            int offset = (length >= 4) ? BitConverter.ToInt32(rx, 4) - FLASH_BASE : -1;
            byte status = 0;
            if (cmd == IAP.CMD_UPGRADE)
            {
                bootloader = true;
            }
            else if (!bootloader)
            {
                return;
            }
            else if (cmd == IAP.CMD_ERASE && offset >= 0 && offset < FLASH_SIZE)
            {
                offset -= offset % IAP.SECTOR_SIZE;
                for (int i = 0; i < IAP.SECTOR_SIZE; i++)
                {
                    flash[offset + i] = 0xFF;
                }
            }
            else if (cmd == IAP.CMD_WRITE && offset >= 0 && offset + length - 4 <= FLASH_SIZE)
            {
                for (int i = 0; i < length - 4; i++)
                {
                    status |= (byte)(flash[offset + i] == 0xFF ? 0 : 1);
                }
                if (status == 0)
                {
                    Array.Copy(rx, 8, flash, offset, length - 4);
                }
            }
            else if (cmd == IAP.CMD_CHECK && length == 12 && offset >= 0 && offset + BitConverter.ToInt32(rx, 8) <= FLASH_SIZE)
            {
                int size = BitConverter.ToInt32(rx, 8);
                if (IAP.Crc32(flash, offset, size) == BitConverter.ToUInt32(rx, 12))
                {
                    byte[] image = new byte[size];
                    Array.Copy(flash, offset, image, 0, size);
                    File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "firmware=" + (FLASH_BASE + offset).ToString("X8") + ".bin"), image);
                    bootloader = false;
                }
                else
                {
                    status = 1;
                }
            }
            else if (cmd != IAP.CMD_HELLO)
            {
                status = 1;
            }
            tx[4] = status;
            port.Write(tx, 0, IAP.Pack(tx, (byte)(cmd | 0x80), 1));
        }

        /// <summary>
        /// One FIX3 frame computed now: a fix that moves from its start point at 1 m/s north and
        /// 2 m/s east, with plain values for the rest.
        /// </summary>
        static void SendFix3()
        {
            DateTime now = DateTime.UtcNow;
            double seconds = (now - started).TotalSeconds;
            double north = 1.0 * seconds;
            double east = 2.0 * seconds;
            double latitude = 40.0 + north / 111320.0;
            double longitude = 116.0 + east / (111320.0 * Math.Cos(latitude * Math.PI / 180.0));
            byte[] frame = new byte[84];
            frame[0] = 0x55;
            frame[1] = 0xAA;
            Put(frame, 2, 76, 2);
            Put(frame, 4, 1063, 2);
            Put(frame, 6, (now - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).Ticks / 10, 8);
            Put(frame, 14, (long)Math.Round(longitude * 1e8), 8);
            Put(frame, 22, (long)Math.Round(latitude * 1e8), 8);
            Put(frame, 30, 50000 + (int)(seconds * 100), 4);
            Put(frame, 34, 1000, 4);
            Put(frame, 38, 2000, 4);
            Put(frame, 42, 0, 4);
            Put(frame, 46, (long)(Math.Atan2(east, north) * 180.0 / Math.PI * 100.0), 2);
            Put(frame, 48, 50, 2);
            Put(frame, 50, 10, 4);
            Put(frame, 54, 10, 4);
            Put(frame, 58, 20, 4);
            Put(frame, 62, 5, 4);
            Put(frame, 66, 5, 4);
            Put(frame, 70, 10, 4);
            Put(frame, 74, 12, 2);
            Put(frame, 76, 15, 2);
            Put(frame, 78, 8, 2);
            frame[80] = 24;
            frame[81] = 4;
            Put(frame, 82, Protocol.uLink.Crc16(frame, 2, 80), 2);
            port.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Writes the low `size` bytes of value at offset, low byte first.
        /// </summary>
        static void Put(byte[] buf, int offset, long value, int size)
        {
            for (int i = 0; i < size; i++)
            {
                buf[offset + i] = (byte)(value >> (8 * i));
            }
        }
    }
}
