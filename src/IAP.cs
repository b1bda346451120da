using System;
using System.IO.Ports;

namespace Programmer
{
    /// <summary>
    /// Firmware upload over IAP frames: 0xA5, command, payload length (2 bytes, low first),
    /// payload, then the low 8 bits of the sum of all bytes before it. The device answers each
    /// command with command | 0x80 and one status byte, 0 for ok. Addresses and lengths are
    /// little-endian.
    /// </summary>
    public class IAP
    {
        internal const byte HEAD = 0xA5;
        internal const byte CMD_UPGRADE = 0x01;
        internal const byte CMD_HELLO = 0x02;
        internal const byte CMD_ERASE = 0x03;
        internal const byte CMD_WRITE = 0x04;
        internal const byte CMD_CHECK = 0x05;
        internal const int BLOCK_SIZE = 256;
        internal const int SECTOR_SIZE = 2048;
        /// <summary>
        /// How many calls an answer may take before the step fails: 50 ticks of 20 ms.
        /// </summary>
        private const int WAIT_CALLS = 50;

        private int stage = 0;
        private int wait = 0;
        private int step = 0;
        private int steps = 0;
        private int start = 0;
        private byte[] image;
        private readonly byte[] txBuffer = new byte[BLOCK_SIZE + 16];
        private readonly byte[] rxBuffer = new byte[64];
        private int rxLength = 0;

        /// <summary>
        /// Does one step of the upload per call. Returns 0 while waiting, 1 when the application
        /// answered the upgrade request, 2 when the bootloader answered its hello, 3 or 4 with the
        /// percentage in the bits above the low byte while erasing or programming, 5 when the CRC
        /// is confirmed, and -1 to -5 when the stage of that number failed. After 5 or an error the
        /// next call starts over.
        /// </summary>
        public int ActionLoop(ref SerialPort port, byte fill, byte[] firmware, int address, int size)
        {
            if (stage == 0)
            {
                int length = (size + BLOCK_SIZE - 1) / BLOCK_SIZE * BLOCK_SIZE;
                image = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    image[i] = (i < size) ? firmware[i] : fill;
                }
                start = address;
                port.DiscardInBuffer();
                Send(port, CMD_UPGRADE, 0);
                stage = 1;
                return 0;
            }

            // Stages 1 to 5 wait for the answer to the command of the same number.
            int status = Receive(port, (byte)stage);
            if (status == -1 && ++wait < WAIT_CALLS)
            {
                return 0;
            }
            if (status != 0)
            {
                int error = -stage;
                stage = 0;
                return error;
            }

            if (stage == 1)
            {
                Send(port, CMD_HELLO, 0);
                stage = 2;
                return 1;
            }
            if (stage == 2)
            {
                step = 0;
                steps = (start + image.Length - 1) / SECTOR_SIZE - start / SECTOR_SIZE + 1;
                SendAddress(port, CMD_ERASE, start / SECTOR_SIZE * SECTOR_SIZE);
                stage = 3;
                return 2;
            }
            if (stage == 3)
            {
                if (++step < steps)
                {
                    SendAddress(port, CMD_ERASE, (start / SECTOR_SIZE + step) * SECTOR_SIZE);
                    return 3 | (step * 100 / steps) << 8;
                }
                step = 0;
                steps = image.Length / BLOCK_SIZE;
                SendBlock(port);
                stage = 4;
                return 3 | 100 << 8;
            }
            if (stage == 4)
            {
                if (++step < steps)
                {
                    SendBlock(port);
                    return 4 | (step * 100 / steps) << 8;
                }
                PutInt(8, image.Length);
                PutInt(12, (int)Crc32(image, 0, image.Length));
                SendAddress(port, CMD_CHECK, start, 8);
                stage = 5;
                return 4 | 100 << 8;
            }
            stage = 0;
            return 5;
        }

        private void SendBlock(SerialPort port)
        {
            Array.Copy(image, step * BLOCK_SIZE, txBuffer, 8, BLOCK_SIZE);
            SendAddress(port, CMD_WRITE, start + step * BLOCK_SIZE, BLOCK_SIZE);
        }

        /// <summary>
        /// Sends cmd with a payload of the 4-byte address and `more` bytes already placed after it.
        /// </summary>
        private void SendAddress(SerialPort port, byte cmd, int address, int more = 0)
        {
            PutInt(4, address);
            Send(port, cmd, 4 + more);
        }

        private void PutInt(int offset, int value)
        {
            BitConverter.GetBytes(value).CopyTo(txBuffer, offset);
        }

        /// <summary>
        /// Frames the payload that stands at txBuffer[4..4 + length) and writes it.
        /// </summary>
        private void Send(SerialPort port, byte cmd, int length)
        {
            rxLength = 0;
            wait = 0;
            port.Write(txBuffer, 0, Pack(txBuffer, cmd, length));
        }

        /// <summary>
        /// The status byte of the answer to cmd, -1 while none has come, or 0x100 for a frame
        /// that is not that answer.
        /// </summary>
        private int Receive(SerialPort port, byte cmd)
        {
            int n = Math.Min(port.BytesToRead, rxBuffer.Length - rxLength);
            if (n > 0)
            {
                rxLength += port.Read(rxBuffer, rxLength, n);
            }
            int length = FrameLength(rxBuffer, rxLength);
            if (length == 0)
            {
                return -1;
            }
            if (length < 0 || rxBuffer[1] != (cmd | 0x80) || length != 6)
            {
                return 0x100;
            }
            return rxBuffer[4];
        }

        /// <summary>
        /// Writes the header and checksum around the payload at buf[4..4 + length) and returns the
        /// frame's length.
        /// </summary>
        internal static int Pack(byte[] buf, byte cmd, int length)
        {
            buf[0] = HEAD;
            buf[1] = cmd;
            buf[2] = (byte)length;
            buf[3] = (byte)(length >> 8);
            buf[4 + length] = RegistersX.Registers.Checksum(buf, 4 + length);
            return 5 + length;
        }

        /// <summary>
        /// The length of the whole, valid frame at the start of buf[0..length), 0 while it may
        /// still be coming, or -1 when the bytes are no frame.
        /// </summary>
        internal static int FrameLength(byte[] buf, int length)
        {
            if (length > 0 && buf[0] != HEAD)
            {
                return -1;
            }
            if (length < 4)
            {
                return 0;
            }
            int frame = 5 + (buf[2] | (buf[3] << 8));
            if (frame > BLOCK_SIZE + 16)
            {
                return -1;
            }
            if (length < frame)
            {
                return 0;
            }
            return buf[frame - 1] == RegistersX.Registers.Checksum(buf, frame - 1) ? frame : -1;
        }

        /// <summary>
        /// CRC-32 as in zlib: reflected polynomial 0xEDB88320, initial value and final xor
        /// 0xFFFFFFFF.
        /// </summary>
        internal static uint Crc32(byte[] buf, int offset, int length)
        {
            uint crc = 0xFFFFFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
