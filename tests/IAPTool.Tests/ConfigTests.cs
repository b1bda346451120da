using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RegistersX;
using Xunit;

namespace IAPTool.Tests
{
    [Collection("Device")]
    public class ConfigTests
    {
        static void PutText(ushort[] table, int address, string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            Buffer.BlockCopy(bytes, 0, table, address * 2, bytes.Length);
        }

        static string GetText(ushort[] table, int address)
        {
            byte[] bytes = new byte[40];
            Buffer.BlockCopy(table, address * 2, bytes, 0, 40);
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        [Fact]
        public void SelectingATabSetsTheChannelBitsAndKeepsTheOthers()
        {
            using (var app = new App())
            {
                app.Get<Registers>("reg").regTable[0x97] = 0x0301;
                Assert.True((bool)app.Call("RLinkRegistersWrite", (ushort)0x97, 1));
                for (int tab = 4; tab >= 0; tab--)
                {
                    app.Tab(tab);
                    Assert.Equal(0x0300 + tab + 1, app.Registers(0x97, 1)[0]);
                }
            }
        }

        [Fact]
        public void SyncIsRetriedUntilTheReceiverAnswers()
        {
            using (var app = new App(open: false))
            {
                Device.Stop();
                try
                {
                    app.Click("buttonSerialControl");
                    Assert.False(App.WaitFor(() => app.Get<bool>("tabControlSync"), 500));
                    Device.Start();
                    Assert.True(App.WaitFor(() => app.Get<bool>("tabControlSync")));
                }
                finally
                {
                    Device.Start();
                }
            }
        }

        [Fact]
        public void ParameterReadShowsTheReceiversRegisters()
        {
            using (var app = new App())
            {
                ushort[] table = app.Get<Registers>("reg").regTable;
                ushort[] values = { 0, 0xBEEF, 0x00C0, 2 | 4 | 8, 2, 3, 4, 10, 123 };
                values.CopyTo(table, 0);
                PutText(table, 9, "caster.example.com");
                PutText(table, 29, "MOUNT");
                PutText(table, 49, "ntripuser");
                PutText(table, 69, "ntrippass");
                table[89] = 2101;
                PutText(table, 90, "mqtt.example.com");
                PutText(table, 110, "mqttuser");
                PutText(table, 130, "mqttpass");
                table[150] = 1883;
                Assert.True((bool)app.Call("RLinkRegistersWrite", (ushort)1, 150));
                Array.Clear(table, 0, table.Length);

                app.Tab(4);
                Assert.Equal("00C0BEEF", app.Get<Label>("labelDevSN").Text);
                Assert.True(app.Get<RadioButton>("radioButtonDevTypeBaseRTK").Checked);
                Assert.True(app.Get<CheckBox>("checkBoxNtripEnable").Checked);
                Assert.True(app.Get<CheckBox>("checkBoxMqttEnable").Checked);
                Assert.Equal("10Hz", app.Get<ComboBox>("comboBoxMsgODR").Text);
                Assert.Equal("12.3°", app.Get<TextBox>("textBoxHdgOffset").Text);
                Assert.Equal(new[] { 2, 3, 4 }, new[] { "comboBoxCanBPS", "comboBoxPort1BPS", "comboBoxPort2BPS" }.Select(c => app.Get<ComboBox>(c).SelectedIndex));
                string[] texts = { "textBoxNtripDomainName", "textBoxNtripMountName", "textBoxNtripAccountName", "textBoxNtripAccountPswd", "textBoxNtripPort", "textBoxMqttDomainName", "textBoxMqttAccountName", "textBoxMqttAccountPswd", "textBoxMqttPort" };
                Assert.Equal(new[] { "caster.example.com", "MOUNT", "ntripuser", "ntrippass", "2101", "mqtt.example.com", "mqttuser", "mqttpass", "1883" }, texts.Select(t => app.Get<TextBox>(t).Text));

                table[150] = 8883;
                Assert.True((bool)app.Call("RLinkRegistersWrite", (ushort)150, 1));
                app.Click("buttonParamRead");
                Assert.Equal("8883", app.Get<TextBox>("textBoxMqttPort").Text);

                // A baud index past the list ends the read, and the controls still write.
                table[6] = 99;
                Assert.True((bool)app.Call("RLinkRegistersWrite", (ushort)6, 1));
                app.Click("buttonParamRead");
                App.Dialogs(() => app.Get<ComboBox>("comboBoxPort2BPS").SelectedIndex = 1);
                Assert.Equal(1, app.Registers(6, 1)[0]);
            }
        }

        [Fact]
        public void ParameterWritesReachTheReceiver()
        {
            using (var app = new App())
            {
                app.Tab(4);
                var ok = new[] { "写入成功！" };
                Assert.Equal(ok, App.Dialogs(() => app.Enter("textBoxHdgOffset", "45.6")));
                Assert.Equal(ok, App.Dialogs(() => app.Enter("textBoxNtripMountName", "RTCM32")));
                Assert.Equal(ok, App.Dialogs(() => app.Enter("textBoxMqttPort", "1884")));
                Assert.Equal(ok, App.Dialogs(() => app.Get<ComboBox>("comboBoxPort1BPS").SelectedIndex = 5));
                Assert.Equal(ok, App.Dialogs(() => app.Get<ComboBox>("comboBoxMsgODR").SelectedIndex = 4));
                Assert.Equal(new[] { "切换成功，断电重启生效！" }, App.Dialogs(() => app.Get<RadioButton>("radioButtonDevTypeBaseNormal").Checked = true));
                Assert.Equal(ok, App.Dialogs(() => app.Get<CheckBox>("checkBoxMqttEnable").Checked = !app.Get<CheckBox>("checkBoxMqttEnable").Checked));

                bool mqtt = app.Get<CheckBox>("checkBoxMqttEnable").Checked;
                ushort[] registers = app.Registers(0, 151);
                Assert.Equal(1 | (app.Get<CheckBox>("checkBoxNtripEnable").Checked ? 4 : 0) | (mqtt ? 8 : 0), registers[3]);
                Assert.Equal(new ushort[] { 5, 20, 456 }, registers.Skip(5).Take(4).Where((r, i) => i != 1));
                Assert.Equal("RTCM32", GetText(registers, 29));
                Assert.Equal(1884, registers[150]);
            }
        }

        [Fact]
        public void ParameterWritesRefuseBadTextAndReportASilentReceiver()
        {
            using (var app = new App())
            {
                Assert.Equal(new[] { "参数超出40字节限制" }, App.Dialogs(() => app.Enter("textBoxMqttDomainName", new string('x', 41))));
                Assert.Equal(new[] { "参数错误！" }, App.Dialogs(() => app.Enter("textBoxNtripPort", "port")));
                Device.Stop();
                try
                {
                    Assert.Equal(new[] { "写入失败！" }, App.Dialogs(() => app.Enter("textBoxNtripPort", "2102")));
                    Assert.Equal(new[] { "参数保存失败" }, App.Dialogs(() => app.Click("buttonParamSave")));
                }
                finally
                {
                    Device.Start();
                }
            }
        }

        [Fact]
        public void SavedParametersSurviveAReceiverRestart()
        {
            using (var app = new App())
            {
                App.Dialogs(() => app.Enter("textBoxNtripAccountPswd", "secret"));
                Assert.Equal(new[] { "参数保存成功！" }, App.Dialogs(() => app.Click("buttonParamSave")));
                Device.Stop();
                Device.Start();
                Assert.Equal("secret", GetText(app.Registers(69, 20), 0));
            }
        }

        [Fact]
        public void RLinkParseTakesOnlyOneWholeFrameWithAGoodChecksum()
        {
            var reg = new Registers();
            reg.regTable[10] = 0x1234;
            reg.regTable[11] = 0xABCD;
            byte[] buf = new byte[64];
            int length = reg.RLinkPack(buf, 0x27, 10, 2);
            var rLink = new Registers.RLink();
            Assert.Equal(10, length);
            Assert.True(reg.RLinkParse(ref rLink, buf, length));
            Assert.Equal(new[] { 0x27, 10 }, new[] { rLink.cmd(), rLink.address() });
            Assert.Equal(new ushort[] { 0x1234, 0xABCD }, rLink.data);

            Assert.False(reg.RLinkParse(ref rLink, buf, 0));
            Assert.False(reg.RLinkParse(ref rLink, buf, length - 1));
            Assert.False(reg.RLinkParse(ref rLink, buf, length + 1));
            buf[6] ^= 0x01;
            Assert.False(reg.RLinkParse(ref rLink, buf, length));
            Assert.Equal(6, reg.RLinkPack(buf, 0x04, 10, 2));
            Assert.True(reg.RLinkParse(ref rLink, buf, 6));
        }
    }
}
