/*
 * Checks the terminal side of Form1: the start-up window, opening and closing the port, and the
 * three terminal tabs that show what the receiver returns as ASCII or hex. Send fills a tab's send
 * box and calls the shared send handler. The history tests follow entries through the three tabs'
 * combo boxes and across a close and restart of the form.
 */
using System.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace IAPTool.Tests
{
    [Collection("Device")]
    public class TerminalTests
    {
        [Fact]
        public void ProgramStartsWithFiveTabsAndListsTheReceiverPort()
        {
            using (var app = new App(open: false))
            {
                Assert.Equal("RTK-Manager-V2.1", app.Form.Text);
                Assert.Equal(5, app.Get<TabControl>("tabControl1").TabPages.Count);
                Assert.Contains(Device.Port, app.Get<ComboBox>("cbxSerialPort").Items.Cast<object>());
            }
        }

        [Fact]
        public void PortOpensGreenAndClosesOrFailsBackToOpen()
        {
            using (var app = new App())
            {
                var button = app.Get<Button>("buttonSerialControl");
                Assert.Equal("关闭", button.Text);
                Assert.Equal(Color.Green, button.BackColor);
                app.Click("buttonSerialControl");
                Assert.Equal("打开", button.Text);
                Assert.False(app.Get<System.IO.Ports.SerialPort>("serialPort").IsOpen);

                var ports = app.Get<ComboBox>("cbxSerialPort");
                // A port name with no device behind it makes opening fail, and the button must
                // stay on its open label.
                ports.SelectedIndex = ports.Items.Add("/dev/ttyUSB98");
                Assert.Equal(new[] { "打开失败" }, App.Dialogs(() => app.Click("buttonSerialControl")));
                Assert.Equal("打开", button.Text);
            }
        }
    
        /// <summary>
        /// Sends the text from the send box of the current tab, as the tab's 发送 button does.
        /// </summary>
        static void Send(App app, int tab, string text)
        {
            // All three send buttons share buttonSend_Click; the tab's own button is passed as the
            // sender.
            app.Get<RichTextBox>("richTextBoxTx" + tab).Text = text;
            app.Click("button" + tab + "Send", "buttonSend_Click");
        }

        [Fact]
        public void EachTerminalTabShowsWhatTheReceiverSendsAsAsciiOrHex()
        {
            using (var app = new App())
            {
                for (int tab = 0; tab < 3; tab++)
                {
                    app.Tab(tab);
                    var rx = app.Get<RichTextBox>("richTextBoxRx" + tab);
                    Send(app, tab, "UART" + tab);
                    // The text must come back in the receive box of the same tab it was sent from.
                    Assert.True(App.WaitFor(() => rx.Text.EndsWith("UART" + tab)), tab + ":" + rx.Text);
                }

                app.Tab(0);
                var rx0 = app.Get<RichTextBox>("richTextBoxRx0");
                app.Get<RadioButton>("radioButtonRxHEX").Checked = true;
                app.Get<CheckBox>("checkBoxNewLine").Checked = true;
                Send(app, 0, "\n");
                // With hex display and the new-line option on, the earlier ASCII line ends with a
                // line break. The sent \n then shows as 0D 0A, since a line feed goes out as CR
                // LF.
                Assert.True(App.WaitFor(() => rx0.Text.EndsWith("UART0\n0D 0A ")), rx0.Text);

                // Answering Cancel must keep the text; the next call answers OK and clears it.
                Assert.Equal(new[] { "是否清除显示" }, App.Dialogs(() => app.Call("richTextBoxRx0_DoubleClick", rx0, EventArgs.Empty), answer: DialogResult.Cancel));
                Assert.NotEqual("", rx0.Text);
                App.Dialogs(() => app.Call("richTextBoxRx0_DoubleClick", rx0, EventArgs.Empty));
                Assert.Equal("", rx0.Text);
            }
        }

        [Fact]
        public void SendGoesOutAsAsciiOrHexAndTopsTheHistory()
        {
            using (var app = new App())
            {
                var rx = app.Get<RichTextBox>("richTextBoxRx0");
                app.Get<RadioButton>("radioButtonRxHEX").Checked = true;
                Send(app, 0, "A\nB");
                // 41 0D 0A 42 is A, CR, LF, B, so ASCII sending turns \n into CR LF.
                Assert.True(App.WaitFor(() => rx.Text.EndsWith("41 0D 0A 42 ")), rx.Text);
                app.Get<RadioButton>("radioButtonTxHEX").Checked = true;
                // In hex send mode the box text is read as byte values, so 43 44 goes out as the
                // bytes C and D.
                Send(app, 0, "43 44");
                Assert.True(App.WaitFor(() => rx.Text.EndsWith("41 0D 0A 42 43 44 ")), rx.Text);

                for (int tab = 0; tab < 3; tab++)
                {
                    // The newest entry is first, and every tab's history gets it, whichever tab
                    // sent it.
                    Assert.Equal("43 44", app.Get<ComboBox>("comboBoxTx" + tab).Items[0]);
                    Assert.Equal("A\nB", app.Get<ComboBox>("comboBoxTx" + tab).Items[1]);
                }
                int count = app.Get<ComboBox>("comboBoxTx0").Items.Count;
                Send(app, 0, "");
                app.Get<RadioButton>("radioButtonTxASCII").Checked = true;
                Send(app, 0, "AT*DEVSNSET=1");
                // 3D 31 are the ASCII codes of the closing =1 of the command.
                Assert.True(App.WaitFor(() => rx.Text.EndsWith("3D 31 ")), rx.Text);
                // The count was taken before both sends, and neither the empty send nor this
                // command may change the history size.
                Assert.Equal(count, app.Get<ComboBox>("comboBoxTx0").Items.Count);

                app.Get<ComboBox>("comboBoxTx2").SelectedIndex = 1;
                Assert.Equal("A\nB", app.Get<RichTextBox>("richTextBoxTx2").Text);
            }
        }

        [Fact]
        public void HistoryIsSavedOnClosingAndLoadedAtTheNextStart()
        {
            // The sixty entries hold CR LF and a backslash. They test both the 50-entry cap and
            // that such characters survive saving: after the restart, all three tabs list the
            // first 50 in order.
            string[] items = Enumerable.Range(0, 60).Select(i => "AT" + i + "\r\n\\x").ToArray();
            using (var app = new App(open: false))
            {
                app.Get<ComboBox>("comboBoxTx0").Items.Clear();
                app.Get<ComboBox>("comboBoxTx0").Items.AddRange(items);
            }
            using (var app = new App(open: false))
            {
                for (int tab = 0; tab < 3; tab++)
                {
                    Assert.Equal(items.Take(50), app.Get<ComboBox>("comboBoxTx" + tab).Items.Cast<string>());
                }
            }
        }
    }
}
