using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Programmer;
using Xunit;

namespace IAPTool.Tests
{
    [Collection("Device")]
    public class IapTests
    {
        static string Firmware(string name, int size)
        {
            string dir = Path.Combine(Path.GetTempPath(), "iaptool-firmware");
            Directory.CreateDirectory(dir);
            byte[] bytes = new byte[size];
            new Random().NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(dir, name), bytes);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void FirmwareUpgradeWritesTheFileAtTheAddressInItsName()
        {
            string file = Firmware("app=08004000.bin", 40 * 1024);
            string flash = Path.Combine(Device.Dir, "firmware=08004000.bin");
            File.Delete(flash);
            using (var app = new App())
            {
                app.Tab(4);
                var label = app.Get<Label>("labelIAP");
                var seen = new HashSet<string>();
                Assert.Empty(App.Dialogs(() => app.Click("buttonIAP"), file));
                Assert.False(app.Get<Button>("buttonIAP").Enabled);
                // Every label text is collected while waiting, because the handshake and 50% stage
                // messages show only briefly before the success text.
                Assert.True(App.WaitFor(() => { seen.Add(label.Text); return label.Text == "升级成功"; }, 30000), label.Text);
                Assert.Equal(Color.Green, label.ForeColor);
                Assert.True(app.Get<Button>("buttonIAP").Enabled);
                Assert.Contains("握手成功", seen);
                Assert.Contains("擦除:50%", seen);
                Assert.Contains("编程:50%", seen);
            }
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(flash));
        }

        [Fact]
        public void UpgradeRefusesANameWithoutAddressAndReportsASilentReceiver()
        {
            using (var app = new App())
            {
                var label = app.Get<Label>("labelIAP");
                Assert.Equal(new[] { "固件错误！" }, App.Dialogs(() => app.Click("buttonIAP"), Firmware("app.bin", 100)));
                // Stopping the receiver leaves the pty open but silent, so the handshake must
                // fail. The finally block restarts the receiver for the later tests that share it.
                Device.Stop();
                try
                {
                    App.Dialogs(() => app.Click("buttonIAP"), Firmware("app=08004000.bin", 100));
                    Assert.True(App.WaitFor(() => label.Text == "握手失败"), label.Text);
                    Assert.True(app.Get<Button>("buttonIAP").Enabled);
                }
                finally
                {
                    Device.Start();
                }
            }
        }

        static SerialPort Open(string name)
        {
            var port = new SerialPort(name, 460800, Parity.None, 8, StopBits.One);
            port.Open();
            return port;
        }

        /// <summary>
        /// Runs ActionLoop every 20 ms, as Form1's timer does, against a device played here that
        /// answers the command `refused` with status 1, every other one with 0, and none when
        /// `silent`. Returns the first error, or 5.
        /// </summary>
        static int Upload(IAP iap, byte refused, bool silent = false)
        {
            byte[] image = new byte[3000];
            byte[] rx = new byte[1024];
            int n = 0;
            using (var serialPort = Open(Device.Port))
            using (var device = Open(Device.End))
            {
                var port = serialPort;
                while (true)
                {
                    // A negative result is an error code and 5 means the upload is done; any other
                    // value loops for another call.
                    int result = iap.ActionLoop(ref port, 0xFF, image, 0x08004000, image.Length);
                    if (result < 0 || result == 5)
                    {
                        return result;
                    }
                    Thread.Sleep(20);
                    if (device.BytesToRead > 0)
                    {
                        n += device.Read(rx, n, device.BytesToRead);
                    }
                    // rx[1] is the command byte: the reply echoes it with 0x80 set and a one-byte
                    // status, which is 1 for the refused command. Any nonzero FrameLength clears
                    // the buffer, so the next command is read from rx[0].
                    int length = IAP.FrameLength(rx, n);
                    if (length > 0 && !silent)
                    {
                        byte[] answer = new byte[8];
                        answer[4] = (byte)(rx[1] == refused ? 1 : 0);
                        device.Write(answer, 0, IAP.Pack(answer, (byte)(rx[1] | 0x80), 1));
                    }
                    if (length != 0)
                    {
                        n = 0;
                    }
                }
            }
        }

        [Fact]
        public void ActionLoopEndsOnNoAnswerARefusedBlockOrACrcMismatchAndThenStartsOver()
        {
            // Start then Stop leaves the socat pair up with no receiver on it, so only Upload
            // answers on the device end.
            Device.Start();
            Device.Stop();
            // One IAP instance serves all five runs, so each ending must leave it ready to begin
            // again from the handshake.
            var iap = new IAP();
            Assert.Equal(-1, Upload(iap, 0, silent: true));
            Assert.Equal(-2, Upload(iap, IAP.CMD_HELLO));
            Assert.Equal(-4, Upload(iap, IAP.CMD_WRITE));
            Assert.Equal(-5, Upload(iap, IAP.CMD_CHECK));
            Assert.Equal(5, Upload(iap, 0));
        }
    }
}
