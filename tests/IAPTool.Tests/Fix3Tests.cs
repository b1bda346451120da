using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IAPTool.Tests
{
    [Collection("Device")]
    public class Fix3Tests
    {
        /// <summary>
        /// Shown returns texts in this order, so index 1 is longitude, 4 to 7 are the velocities
        /// and heading, and 18 and 19 are satellites and fix type.
        /// </summary>
        static readonly string[] Labels = { "UTC", "Lon", "Lat", "Alt", "VelN", "VelE", "VelD", "Heading", "HdgAcc", "PosAccN", "PosAccE", "PosAccD", "VelAccN", "VelAccE", "VelAccD", "PDOP", "VDOP", "HDOP", "SatNum", "FixType" };

        static string[] Shown(App app)
        {
            return Labels.Select(l => app.Get<Label>("labelFix3" + l).Text).ToArray();
        }

        [Fact]
        public void Fix3TabFollowsTheReceiver()
        {
            using (var app = new App())
            {
                app.Tab(3);
                Assert.True(App.WaitFor(() => Shown(app)[1] != "Lon:0"));
                string[] first = Shown(app);
                Assert.StartsWith("UTC:" + DateTime.UtcNow.ToString("yyyy/MM/dd"), first[0]);
                Assert.Matches(@"^Lon:116\.\d{8}$", first[1]);
                Assert.Matches(@"^Lat:40\.\d{8}$", first[2]);
                // 63.43 is the bearing in degrees of a velocity of 1 north and 2 east, that is
                // atan(2/1).
                Assert.Equal(new[] { "VelN:1.000", "VelE:2.000", "VelD:0.000", "Heading:63.43" }, first.Skip(4).Take(4));
                Assert.Equal(new[] { "SatNum:24", "FixType:4" }, first.Skip(18));
                // Both the time and the longitude must change again, so the tab keeps following
                // new frames instead of showing only one.
                Assert.True(App.WaitFor(() => Shown(app)[1] != first[1] && Shown(app)[0] != first[0]));
            }
        }

        /// <summary>
        /// A FIX3 frame of known values, after some noise, decoded by ULink_Handle.
        /// </summary>
        [Fact]
        public void Fix3FrameAfterNoiseIsDecodedInTheFormsUnits()
        {
            // Fields go in frame order, and the expected texts show each scaling. 11612345678
            // becomes 116.12345678 (divided by 1e8). 43210 becomes 43.210 (divided by 1000).
            // Heading 12345 becomes 123.45 (divided by 100). The uint 11 becomes 0.011. DOP 12
            // becomes 1.2. The 500000 in the time value gives the .5 seconds.
            var payload = new MemoryStream();
            var writer = new BinaryWriter(payload);
            writer.Write(1700000000500000UL);
            writer.Write(11612345678L);
            writer.Write(3998765432L);
            foreach (int value in new[] { 43210, -1500, 2500, 30 }) writer.Write(value);
            foreach (ushort value in new ushort[] { 12345, 67 }) writer.Write(value);
            foreach (uint value in new uint[] { 11, 22, 33, 44, 55, 66 }) writer.Write(value);
            foreach (ushort value in new ushort[] { 12, 15, 8 }) writer.Write(value);
            writer.Write((byte)21);
            writer.Write((byte)5);
            byte[] frame = Frame(1063, payload.ToArray());

            using (var app = new App(open: false))
            {
                // No two neighbouring bytes here form 0x55 then 0xAA. The last 0x55 sits right
                // before the real header, so the decoder has to skip all four and lock on at
                // offset 4.
                byte[] noise = { 0x55, 0x00, 0xAA, 0x55 };
                noise.CopyTo(app.Get<byte[]>("ulinkRxBuffer"), 0);
                frame.CopyTo(app.Get<byte[]>("ulinkRxBuffer"), noise.Length);
                // The index tells ULink_Handle how many bytes are valid: 4 noise bytes plus the
                // frame.
                typeof(Form1).GetField("ulinkRxBufferIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(app.Form, noise.Length + frame.Length);
                app.Call("ULink_Handle");
                Assert.Equal(new[] { "UTC:2023/11/14 22:13:20.5", "Lon:116.12345678", "Lat:39.98765432", "Alt:43.210", "VelN:-1.500", "VelE:2.500", "VelD:0.030",
                    "Heading:123.45", "HdgStd:0.67", "PosStdN:0.011", "PosStdE:0.022", "PosStdD:0.033", "VelStdN:0.044", "VelStdE:0.055", "VelStdD:0.066",
                    "PDOP:1.2", "VDOP:1.5", "HDOP:0.8", "SatNum:21", "FixType:5" }, Shown(app));
            }
        }

        /// <summary>
        /// The layout, in BitConverter byte order, is 0x55 0xAA, payload length (2 bytes), id (2
        /// bytes), the payload, then a CRC16 over length, id and payload. A 3-byte payload gives an
        /// 11-byte frame whose CRC covers bytes 2 to 8.
        /// </summary>
        static byte[] Frame(int id, byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 8];
            frame[0] = 0x55;
            frame[1] = 0xAA;
            BitConverter.GetBytes((ushort)payload.Length).CopyTo(frame, 2);
            BitConverter.GetBytes((ushort)id).CopyTo(frame, 4);
            payload.CopyTo(frame, 6);
            BitConverter.GetBytes(Protocol.uLink.Crc16(frame, 2, payload.Length + 4)).CopyTo(frame, payload.Length + 6);
            return frame;
        }

        [Fact]
        public void ULinkParseRefusesEmptyCutAndCorruptFrames()
        {
            var ulink = new Protocol.uLink();
            byte[] frame = Frame(7, new byte[] { 1, 2, 3 });
            Assert.True(ulink.Parse(frame, frame.Length));
            Assert.Equal(7, ulink.msg.id);
            Assert.Equal(new byte[] { 1, 2, 3 }, ulink.msg.data);
            Assert.False(ulink.Parse(frame, 0));
            Assert.False(ulink.Parse(frame, frame.Length - 1));
            // Index 7 is the second payload byte, so one flipped bit makes the CRC disagree.
            frame[7] ^= 0x10;
            Assert.False(ulink.Parse(frame, frame.Length));
        }

        [Fact]
        public void CsvLogWritesTheHeaderAndOneRowPerFixUntilStopped()
        {
            string file = Path.Combine(Path.GetTempPath(), "iaptool-fix3.csv");
            File.WriteAllText(file, "old");
            using (var app = new App(open: false))
            {
                var button = app.Get<Button>("buttonFix3Save");
                Assert.Equal(new[] { "请先打开端口" }, App.Dialogs(() => app.Click("buttonFix3Save")));
                app.Click("buttonSerialControl");
                app.Tab(3);
                Assert.Empty(App.Dialogs(() => app.Click("buttonFix3Save"), file));
                Assert.Equal(file, app.Get<TextBox>("textBoxFix3SavePath").Text);
                Assert.Equal(Color.Green, button.BackColor);
                // The condition is never true, so this always pumps the message loop for the full
                // 1.5 s while rows are logged.
                App.WaitFor(() => false, 1500);
                app.Click("buttonFix3Save");
                Assert.Equal(Color.Transparent, button.BackColor);
            }
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("utc(ymd),utc(hms),lon,lat,alt,velN,velE,velD,heading,hdgAcc,posAccN,posAccE,posAccD,velAccN,velAccE,velAccD,pdop,vdop,hdop,sats,type", lines[0]);
            string[][] rows = lines.Skip(1).Select(l => l.Split(',')).ToArray();
            Assert.InRange(rows.Length, 4, 9);
            // The 21 columns are the 20 shown fields, with the UTC field split into a date column
            // and a time column.
            Assert.All(rows, r => Assert.Equal(21, r.Length));
            for (int i = 1; i < rows.Length; i++)
            {
                // Rows are in time order: either the time column rises or the date column changed.
                // The longitude rising as well shows that each row is a new fix.
                Assert.True(string.CompareOrdinal(rows[i][1], rows[i - 1][1]) > 0 || rows[i][0] != rows[i - 1][0]);
                Assert.True(double.Parse(rows[i][2]) > double.Parse(rows[i - 1][2]));
            }
        }

        [Fact]
        public void CsvLogKeepsItsRowsWhenTheProgramClosesWhileLogging()
        {
            string file = Path.Combine(Path.GetTempPath(), "iaptool-fix3-closed.csv");
            File.WriteAllText(file, "");
            using (var app = new App())
            {
                app.Tab(3);
                App.Dialogs(() => app.Click("buttonFix3Save"), file);
                App.WaitFor(() => false, 1000);
            }
            string[] lines = File.ReadAllLines(file);
            // Closing the form mid-log must still leave a header and at least two rows, each with
            // all 21 columns.
            Assert.True(lines.Length >= 3);
            Assert.All(lines.Skip(1), l => Assert.Equal(21, l.Split(',').Length));
        }
    }
}
