using System;

namespace RegistersX
{
    /// <summary>
    /// The receiver's register table and the RLink frames that read and write it.
    /// A frame is 0x5A, command, address (low, high), number, the registers carried (2 bytes each,
    /// low first, only when bit 5 of the command is set) and a checksum: the low 8 bits of the
    /// sum of all bytes before it.
    /// </summary>
    public class Registers
    {
        private const byte HEAD = 0x5A;
        private const int CMD_DATA = 0x20;

        public ushort[] regTable = new ushort[256];

        public struct RLink
        {
            public byte command;
            public ushort addr;
            public byte number;
            public ushort[] data;

            public int cmd()
            {
                return command;
            }
            public int address()
            {
                return addr;
            }
        }

        public ushort Reg16Read(int address)
        {
            return regTable[address];
        }
        public void Reg16Write(int address, ushort value)
        {
            regTable[address] = value;
        }
        /// <summary>
        /// The low word stands at address, the high word at address + 1.
        /// </summary>
        public uint Reg32Read(int address)
        {
            return (uint)(regTable[address] | (regTable[address + 1] << 16));
        }

        /// <summary>
        /// The length of a frame that carries `number` registers when the command says so.
        /// </summary>
        internal static int RLinkLength(int cmd, int number)
        {
            return 6 + (((cmd & CMD_DATA) != 0) ? number * 2 : 0);
        }

        /// <summary>
        /// Writes one frame into buf and returns its length. A command with bit 5 set carries
        /// regTable[address..address + number).
        /// </summary>
        public int RLinkPack(byte[] buf, int cmd, ushort address, byte number)
        {
            int n = 0;
            buf[n++] = HEAD;
            buf[n++] = (byte)cmd;
            buf[n++] = (byte)address;
            buf[n++] = (byte)(address >> 8);
            buf[n++] = number;
            if ((cmd & CMD_DATA) != 0)
            {
                for (int i = 0; i < number; i++)
                {
                    buf[n++] = (byte)regTable[address + i];
                    buf[n++] = (byte)(regTable[address + i] >> 8);
                }
            }
            buf[n] = Checksum(buf, n);
            return n + 1;
        }

        /// <summary>
        /// True only when buf[0..length) is one whole frame with a good checksum; rLink then holds
        /// its command, address, number and the registers it carries.
        /// </summary>
        public bool RLinkParse(ref RLink rLink, byte[] buf, int length)
        {
            if (length < 6 || buf[0] != HEAD || length != RLinkLength(buf[1], buf[4]))
            {
                return false;
            }
            if (buf[length - 1] != Checksum(buf, length - 1))
            {
                return false;
            }
            rLink.command = buf[1];
            rLink.addr = (ushort)(buf[2] | (buf[3] << 8));
            rLink.number = buf[4];
            rLink.data = new ushort[length > 6 ? rLink.number : 0];
            for (int i = 0; i < rLink.data.Length; i++)
            {
                rLink.data[i] = (ushort)(buf[5 + i * 2] | (buf[6 + i * 2] << 8));
            }
            return true;
        }

        internal static byte Checksum(byte[] buf, int length)
        {
            int sum = 0;
            for (int i = 0; i < length; i++)
            {
                sum += buf[i];
            }
            return (byte)sum;
        }
    }
}
