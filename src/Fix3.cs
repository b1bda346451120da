using System;

namespace GNSS
{
    /// <summary>
    /// The FIX3 position message (uLink id 1063): 76 bytes, little-endian, in the order of Msg.
    /// </summary>
    public class Fix3
    {
        public struct Msg
        {
            public ulong gps_time_usec;
            public long longitude_deg_1e8;
            public long latitude_deg_1e8;
            public int height_msl_mm;
            public int velN_mm_s;
            public int velE_mm_s;
            public int velD_mm_s;
            public ushort heading_deg_100;
            public ushort heading_acc_deg_100;
            public uint posAccN_mm;
            public uint posAccE_mm;
            public uint posAccD_mm;
            public uint velAccN_mm_s;
            public uint velAccE_mm_s;
            public uint velAccD_mm_s;
            public ushort pdop;
            public ushort vdop;
            public ushort hdop;
            public byte sats_used;
            public byte fix_type;
        }

        public Msg msg;

        public void decode(byte[] data)
        {
            msg.gps_time_usec = BitConverter.ToUInt64(data, 0);
            msg.longitude_deg_1e8 = BitConverter.ToInt64(data, 8);
            msg.latitude_deg_1e8 = BitConverter.ToInt64(data, 16);
            msg.height_msl_mm = BitConverter.ToInt32(data, 24);
            msg.velN_mm_s = BitConverter.ToInt32(data, 28);
            msg.velE_mm_s = BitConverter.ToInt32(data, 32);
            msg.velD_mm_s = BitConverter.ToInt32(data, 36);
            msg.heading_deg_100 = BitConverter.ToUInt16(data, 40);
            msg.heading_acc_deg_100 = BitConverter.ToUInt16(data, 42);
            msg.posAccN_mm = BitConverter.ToUInt32(data, 44);
            msg.posAccE_mm = BitConverter.ToUInt32(data, 48);
            msg.posAccD_mm = BitConverter.ToUInt32(data, 52);
            msg.velAccN_mm_s = BitConverter.ToUInt32(data, 56);
            msg.velAccE_mm_s = BitConverter.ToUInt32(data, 60);
            msg.velAccD_mm_s = BitConverter.ToUInt32(data, 64);
            msg.pdop = BitConverter.ToUInt16(data, 68);
            msg.vdop = BitConverter.ToUInt16(data, 70);
            msg.hdop = BitConverter.ToUInt16(data, 72);
            msg.sats_used = data[74];
            msg.fix_type = data[75];
        }
    }
}
