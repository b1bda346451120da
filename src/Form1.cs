/*
 * Runs a serial tool for one device: the user opens a single port at a fixed 460800 baud 8N1, and
 * a 20 ms UI timer then drives everything else. On each tick the timer either hands control to the
 * firmware upgrader or drains received bytes, shows them on the current tab and decodes message id
 * 1063 into labels and an optional CSV row. Configuration controls mirror device registers in
 * reg.regTable: a read fills the controls while paramUpdateLock is set, and each edit writes only
 * its own registers back through the blocking request/response helper Transfer. Every 200 ms,
 * until it succeeds, the timer writes the selected tab number into register 0x97, and selecting
 * the configuration tab triggers a full parameter read. The send history is shared by three combo
 * boxes and is stored in comboBoxTx.txt between runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace IAPTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Caps how many bytes the timer reads per chunk, and sizes both shared I/O buffers.
        /// </summary>
        private const int BUFFER_SIZE = 1024;

        /// <summary>
        /// rxBuffer is shared by the timer's receive loop, by Transfer replies and by
        /// RLinkParamRead, which uses it as scratch space for decoding strings. txBuffer holds the
        /// packed requests.
        /// </summary>
        private readonly byte[] rxBuffer = new byte[BUFFER_SIZE];
        private readonly byte[] txBuffer = new byte[BUFFER_SIZE];

        /// <summary>
        /// Local mirror of device registers, indexed by register address. Reads fill it, and every
        /// edit handler changes the entries first and then writes them from here.
        /// </summary>
        private RegistersX.Registers reg = new RegistersX.Registers();
        /// <summary>
        /// Set after a complete parameter read, and cleared when the port is reset.
        /// </summary>
        private bool paramUpdated = false;
        /// <summary>
        /// True only while RLinkParamRead assigns control values. The change handlers check it, so
        /// the assignments do not echo back to the device as writes.
        /// </summary>
        private bool paramUpdateLock = false;
        /// <summary>
        /// Stays false until a read of register 0x97 succeeds. While it is false, the timer retries
        /// the tab sync every 200 ms. Resetting the port clears it, so a reopened port syncs again.
        /// </summary>
        private bool tabControlSync = false;

        /// <summary>
        /// Decoder for message id 1063. ULink_Handle reads the decoded fields from fix3.msg.
        /// </summary>
        private GNSS.Fix3 fix3 = new GNSS.Fix3();
        /// <summary>
        /// CSV log writer, null while logging is off. The background colour of buttonFix3Save
        /// follows this state.
        /// </summary>
        private StreamWriter fix3SW;

        /// <summary>
        /// Upgrade state. firmware and firmwareSize come from the chosen .bin file, and
        /// firmwareAddress comes from the hex number in its file name. iapStart makes the timer
        /// call IAP_Handle instead of the receive path.
        /// </summary>
        private Programmer.IAP iap = new Programmer.IAP();
        private byte[] firmware;
        private int firmwareAddress = 0;
        private int firmwareSize = 0;
        private bool iapStart = false;

        private int counter = 0;

        /// <summary>
        /// Number of bytes gathered in ulinkRxBuffer during the current tick. ULink_Handle sets it
        /// back to 0 after every parse attempt, so Parse only sees the bytes read within one tick.
        /// </summary>
        int ulinkRxBufferIndex = 0;
        byte[] ulinkRxBuffer = new byte[2048];
        private Protocol.uLink ulink = new Protocol.uLink();

        /// <summary>
        /// counter1 counts ticks while the port is closed: 20 ticks of 20 ms give a port-list
        /// refresh every 400 ms. counter2 counts ticks while it is open: 10 ticks give 200 ms.
        /// </summary>
        private int counter1 = 0;
        private int counter2 = 0;

        /// <summary>
        /// Message posted to the auto-close target found by FindWindow.
        /// </summary>
        public const int WM_CLOSE = 0x0010; // WM_CLOSE

        /// <summary>
        /// Finds a top-level window by its title. MessageBoxKillTimer_Tick passes a null class
        /// name, so only the title is matched.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
        private static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the controls it
        /// creates. The timer is started last, after the port list and the history are loaded.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            SerialPortInit();
            CommonInit();
            timer1.Interval = 20;
            timer1.Enabled = true;

            FormClosing += Form1_FormClosing;
        }

        //关闭MessageBox.Shwo跳出的提示窗
        private void StartMessageBoxKiller()
        {
            // One-shot timer for MessageBoxShow. A Windows Forms timer still ticks while
            // MessageBox.Show runs its modal loop, so this tick arrives while the box is on
            // screen.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += new EventHandler(MessageBoxKillTimer_Tick);
            timer.Start();
        }
        private void MessageBoxKillTimer_Tick(object sender, EventArgs e)
        {
            // Matches any window titled "提示". That is the caption MessageBoxShow uses, so the box
            // just shown is the expected match. The timer stops after this single tick, whether or
            // not a window was found.
            IntPtr hwnd = FindWindow(null, "提示");
            if (hwnd != IntPtr.Zero)
            {
                PostMessage(hwnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            ((System.Windows.Forms.Timer)sender).Stop();
        }
        /// <summary>
        /// Shows a message that closes itself about 500 ms later. The killer is started before Show
        /// because Show blocks until the box is closed.
        /// </summary>
        private void MessageBoxShow(string str)
        {
            StartMessageBoxKiller();
            MessageBox.Show(str, "提示");
        }

        /// <summary>
        /// Only forwards to the base class. No message is handled here.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// Keeps each history entry on one line of comboBoxTx.txt. Backslashes are doubled first,
        /// so the backslashes inserted for CR and LF are not doubled again. For example, "ab\r\ncd"
        /// is saved as "ab\¬r\¬ncd".
        /// </summary>
        private string EscapeItem(string src)
        {
            if (src == null) return "";

            string s = src.Replace("\\", "\\\\");
            s = s.Replace("\r", "\\¬r");
            s = s.Replace("\n", "\\¬n");
            return s;
        }

        // 1. 反转义（加载时）
        private string UnEscapeItem(string src)
        {
            // Undoes EscapeItem in reverse order: the CR and LF sequences are restored first, then
            // doubled backslashes are collapsed. "ab\¬r\¬ncd" becomes "ab\r\ncd" again.
            if (src == null) return "";

            string s = src.Replace("\\¬n", "\n");
            s = s.Replace("\\¬r", "\r");
            s = s.Replace("\\\\", "\\");
            return s;
        }

        /// <summary>
        /// Saves the shared send history (the items of comboBoxTx0) to comboBoxTx.txt next to the
        /// executable. Only the first 50 items are saved, newest first, because sends insert at
        /// index 0. FileMode.Create truncates the old file. Any I/O error is swallowed so that
        /// closing is never blocked. A CSV log still open is closed first, so its rows reach disk.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            fix3SW?.Close();
            string filePath = Path.Combine(Application.StartupPath, "comboBoxTx.txt");
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {
                        int maxItems = 50;
                        int count = 0;
                        foreach (var item in comboBoxTx0.Items)
                        {
                            if (count >= maxItems) break;
                            // A null item writes nothing but still counts toward the 50-item
                            // limit.
                            string s = item?.ToString();
                            if (s != null)
                            {
                                string escaped = EscapeItem(s);
                                sw.WriteLine(escaped);
                            }
                            count++;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Switches the three history combo boxes to variable-height owner drawing, so multi-line
        /// entries are measured and drawn by the handlers below. Their 450 px drop-down width is
        /// also the width the text is wrapped to. The history is then loaded from comboBoxTx.txt,
        /// and any error leaves the lists empty.
        /// </summary>
        private void CommonInit()
        {
            comboBoxTx0.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx0.DropDownWidth = 450;
            comboBoxTx1.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx1.DropDownWidth = 450;
            comboBoxTx2.DrawMode = DrawMode.OwnerDrawVariable;
            comboBoxTx2.DropDownWidth = 450;

            comboBoxTx0.MeasureItem += ComboBoxTx0_MeasureItem;
            comboBoxTx0.DrawItem += ComboBoxTx0_DrawItem;
            comboBoxTx1.MeasureItem += ComboBoxTx1_MeasureItem;
            comboBoxTx1.DrawItem += ComboBoxTx1_DrawItem;
            comboBoxTx2.MeasureItem += ComboBoxTx2_MeasureItem;
            comboBoxTx2.DrawItem += ComboBoxTx2_DrawItem;

            try
            {
                // 文件路径
                string filePath = Path.Combine(Application.StartupPath, "comboBoxTx.txt");

                // Cleared before loading, so the three lists hold the same items at the same
                // indexes, which the send history relies on.
                comboBoxTx0.Items.Clear();
                comboBoxTx1.Items.Clear();
                comboBoxTx2.Items.Clear();

                // 打开文件并读取
                using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    // OpenOrCreate makes the first run create an empty file instead of throwing.
                    // Each line is unescaped and added to all three boxes, and loading stops after
                    // 50 lines.
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        string item;
                        int maxItems = 50;
                        int count = 0;
                        while ((item = sr.ReadLine()) != null)
                        {
                            string s = UnEscapeItem(item);
                            comboBoxTx0.Items.Add(s);
                            comboBoxTx1.Items.Add(s);
                            comboBoxTx2.Items.Add(s);
                            count++;
                            if (count >= maxItems) break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The 500 ms timeouts apply to every blocking Read and Write on this port, including those
        /// in Transfer and buttonSend_Click. The first port found is preselected.
        /// </summary>
        private void SerialPortInit()
        {
            serialPort.ReadTimeout = 500;
            serialPort.WriteTimeout = 500;

            string[] m_dPortNames = SerialPort.GetPortNames();
            foreach (var item in m_dPortNames)
            {
                cbxSerialPort.Items.Add(item);
            }

            if (cbxSerialPort.Items.Count > 0)
            {
                cbxSerialPort.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Runs when the user closes the port, when opening fails, and every 400 ms from the timer
        /// while no port is open. Exceptions are swallowed.
        /// </summary>
        private void SerialPortReset()
        {
            try
            {
                // The CSV log is tied to an open port, so it is closed here and its button colour
                // is cleared.
                if (fix3SW != null)
                {
                    fix3SW.Close();
                    fix3SW = null;
                    buttonFix3Save.BackColor = Color.Transparent;
                }

                // Clearing the sync flags makes the next opened port repeat the tab sync.
                paramUpdated = false;
                tabControlSync = false;
                serialPort.Close();

                buttonSerialControl.Text = "打开";
                buttonSerialControl.BackColor = Color.DarkRed;

                // The port list is compared as one string with no separators. For example, the
                // list "COM3COM4" against the system's "COM3" differs, so the list is rebuilt.
                string str1 = "";
                foreach (var item in cbxSerialPort.Items)
                {
                    str1 += item.ToString();
                }

                string str2 = "";
                string[] portNames = SerialPort.GetPortNames();
                foreach (var item in portNames)
                {
                    str2 += item;
                }

                if (str1 != str2)
                {
                    string str = "";
                    if (cbxSerialPort.SelectedItem != null)
                    {
                        str = cbxSerialPort.SelectedItem.ToString();
                    }
                    cbxSerialPort.Items.Clear();
                    // Setting -1 lets the check below detect that the previous port no longer
                    // exists. In that case the first port is selected, if there is one.
                    cbxSerialPort.SelectedIndex = -1;
                    for (int i = 0; i < portNames.Length; i++)
                    {
                        cbxSerialPort.Items.Add(portNames[i]);
                        if (portNames[i] == str)
                        {
                            cbxSerialPort.SelectedIndex = i;
                        }
                    }
                    if (portNames.Length != 0 && cbxSerialPort.SelectedIndex == -1)
                    {
                        cbxSerialPort.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the selected port with fixed settings, or closes it if it is open. The baud-rate
        /// combo boxes on the configuration tab are not used here. With no port selected,
        /// SelectedItem is null, and the resulting exception is handled like a failed open.
        /// </summary>
        private void buttonSerialControl_Click(object sender, EventArgs e)
        {
            if (serialPort.IsOpen == false)
            {
                try
                {
                    serialPort.PortName = cbxSerialPort.SelectedItem.ToString();
                    serialPort.BaudRate = 460800;
                    serialPort.DataBits = 8;
                    serialPort.Parity = Parity.None;
                    serialPort.StopBits = StopBits.One;
                    serialPort.Open();

                    buttonSerialControl.Text = "关闭";
                    buttonSerialControl.BackColor = Color.Green;
                }
                catch
                {
                    SerialPortReset();
                    MessageBox.Show("打开失败");
                }
            }
            else
            {
                SerialPortReset();
            }
        }

        /// <summary>
        /// Blocking request/response on the UI thread. Pending input is discarded first, so stream
        /// data already received is not parsed as the reply. After writing, it sleeps for delay ms
        /// and reads exactly rxn bytes, but only if that many have arrived. Otherwise, or on any
        /// exception, it returns 0, and the callers' RLinkParse then gets a length of 0.
        /// </summary>
        private int Transfer(byte[] tx, int txn, int delay, byte[] rx, int rxn)
        {
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.Write(tx, 0, txn);
                Thread.Sleep(delay);
                if (serialPort.BytesToRead >= rxn)
                {
                    return serialPort.Read(rx, 0, rxn);
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Writes number registers starting at address. Callers set the matching reg.regTable
        /// entries before calling. The reply is expected within 30 ms as 6 bytes, and counts as
        /// success only if it parses and its cmd() is 0x04. number is cast to byte, so counts above
        /// 255 wrap.
        /// </summary>
        private bool RLinkRegistersWrite(ushort address, int number)
        {
            RegistersX.Registers.RLink rLink = new RegistersX.Registers.RLink();
            int txn = reg.RLinkPack(txBuffer, 34, address, (byte)number);
            int rxn = Transfer(txBuffer, txn, 30, rxBuffer, 6);
            if (reg.RLinkParse(ref rLink, rxBuffer, rxn))
            {
                if (rLink.cmd() == 0x04)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The reply is expected as number*2+6 bytes. For example, reading 151 registers waits for
        /// 308 bytes. At 460800 baud and 10 bits per byte, those take about 6.7 ms on the wire,
        /// within the 30 ms delay. On a cmd() of 0x27, the returned words are stored in regTable
        /// starting at the address the reply carries.
        /// </summary>
        private bool RLinkRegistersRead(ushort address, int number)
        {
            RegistersX.Registers.RLink rLink = new RegistersX.Registers.RLink();
            int txn = reg.RLinkPack(txBuffer, 3, address, (byte)number);
            int rxn = Transfer(txBuffer, txn, 30, rxBuffer, number * 2 + 6);
            if (reg.RLinkParse(ref rLink, rxBuffer, rxn))
            {
                if (rLink.cmd() == 0x27)
                {
                    for (var i = 0; i < rLink.number; i++)
                    {
                        int address2 = rLink.address() + i;
                        reg.regTable[address2] = rLink.data[i];
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows a received chunk as hex, for example bytes 0x41 0x0D become "41 0D ", or as ASCII.
        /// The text goes to the receive box of tab 0, 1 or 2, whichever is selected, and nothing is
        /// shown on the other tabs. With auto line break on, "\n" is added before each chunk, not
        /// before each message.
        /// </summary>
        private void PrintRxText(byte[] buffer, int length)
        {
            string tempStr = "";
            if (radioButtonRxHEX.Checked == true)
            {
                for (int i = 0; i < length; i++)
                {
                    tempStr += buffer[i].ToString("X2") + " ";
                }
            }
            else
            {
                tempStr += Encoding.ASCII.GetString(buffer, 0, length);
            }

            if (tabControl1.SelectedIndex == 0)
            {
                if (checkBoxNewLine.Checked == true)
                {
                    richTextBoxRx0.AppendText("\n");
                }
                richTextBoxRx0.AppendText(tempStr);
                richTextBoxRx0.ScrollToCaret();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                if (checkBoxNewLine.Checked == true)
                {
                    richTextBoxRx1.AppendText("\n");
                }
                richTextBoxRx1.AppendText(tempStr);
                richTextBoxRx1.ScrollToCaret();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                if (checkBoxNewLine.Checked == true)
                {
                    richTextBoxRx2.AppendText("\n");
                }
                richTextBoxRx2.AppendText(tempStr);
                richTextBoxRx2.ScrollToCaret();
            }
        }

        /// <summary>
        /// Called on every tick while iapStart is set. ActionLoop returns -1 to -5 on failure.
        /// Otherwise the low byte holds the stage and the bits above it hold the percent.
        /// </summary>
        private void IAP_Handle()
        {
            int retult = iap.ActionLoop(ref serialPort, 0xFF, firmware, firmwareAddress, firmwareSize);
            if (retult == -1 || retult == -2)
            {
                labelIAP.Text = "握手失败";
                labelIAP.ForeColor = Color.Red;
                this.iapStart = false;
                buttonIAP.Enabled = true;
            }
            else if (retult == -3)
            {
                labelIAP.Text = "擦除失败";
                labelIAP.ForeColor = Color.Red;
                this.iapStart = false;
                buttonIAP.Enabled = true;
            }
            else if (retult == -4)
            {
                labelIAP.Text = "编程错误";
                labelIAP.ForeColor = Color.Red;
                this.iapStart = false;
                buttonIAP.Enabled = true;
            }
            else if (retult == -5)
            {
                labelIAP.Text = "固件校验错误";
                labelIAP.ForeColor = Color.Red;
                this.iapStart = false;
                buttonIAP.Enabled = true;
            }

            // For example, 0x3203 gives a progress of 0x32 = 50 and stage 3, so the label shows
            // "擦除:50%". Error codes do not reach these branches: -3 & 0xFF is 253. So the error
            // text set above is kept.
            int progress = retult >> 8;
            retult &= (0xFF);
            if (retult == 1 || retult == 2)
            {
                labelIAP.Text = "握手成功";
                labelIAP.ForeColor = Color.Black;
            }
            else if (retult == 3)
            {
                labelIAP.Text = "擦除:" + progress.ToString() + "%";
                labelIAP.ForeColor = Color.Black;
            }
            else if (retult == 4)
            {
                labelIAP.Text = "编程:" + progress.ToString() + "%";
                labelIAP.ForeColor = Color.Black;
            }
            else if (retult == 5)
            {
                labelIAP.Text = "升级成功";
                labelIAP.ForeColor = Color.Green;
                this.iapStart = false;
                buttonIAP.Enabled = true;
            }
        }
        /// <summary>
        /// Reads registers 0 to 150 in one request and fills every configuration control while
        /// paramUpdateLock is set. Register 3 packs the device type in bits 0-1, the NTRIP enable
        /// in bit 2 and the MQTT enable in bit 3. Registers 4-8 hold the baud indexes, the rate and
        /// the heading offset, 89 and 150 hold the ports, and the text fields take 20 registers (40
        /// bytes) each.
        /// </summary>
        private void RLinkParamRead()
        {
            try
            {
                if (RLinkRegistersRead(0, 151))
                {
                    paramUpdateLock = true;
                    //SN
                    uint sn = reg.Reg32Read(1);
                    // Printed as 8 hex digits, so 0x1234 is shown as "00001234".
                    labelDevSN.Text = sn.ToString("X8");
                    //UserType
                    int userType = reg.regTable[3] & 0x03;
                    if ((userType & 0x03) == 0)
                    {
                        radioButtonDevTypeRover.Checked = true;
                    }
                    else if ((userType & 0x03) == 0x01)
                    {
                        radioButtonDevTypeBaseNormal.Checked = true;
                    }
                    else if ((userType & 0x03) == 0x02)
                    {
                        radioButtonDevTypeBaseRTK.Checked = true;
                    }
                    else
                    {
                        radioButtonDevTypeUser.Checked = true;
                    }
                    //Enable
                    checkBoxNtripEnable.Checked = ((reg.regTable[3] & 0x04) != 0);
                    checkBoxMqttEnable.Checked = ((reg.regTable[3] & 0x08) != 0);

                    //Msg Output Data Rate
                    ushort msgODR = reg.regTable[7];
                    // Register 7 stores the rate in Hz. Only 1, 2, 5, 10 and 20 map to list
                    // entries, and any other value leaves the selection unchanged.
                    if (msgODR == 1)
                    {
                        comboBoxMsgODR.SelectedIndex = 0;
                    }
                    else if (msgODR == 2)
                    {
                        comboBoxMsgODR.SelectedIndex = 1;
                    }
                    else if (msgODR == 5)
                    {
                        comboBoxMsgODR.SelectedIndex = 2;
                    }
                    else if (msgODR == 10)
                    {
                        comboBoxMsgODR.SelectedIndex = 3;
                    }
                    else if (msgODR == 20)
                    {
                        comboBoxMsgODR.SelectedIndex = 4;
                    }

                    //heading offset 
                    float hdgOffset = reg.regTable[8] / 10.0f;
                    // Stored in tenths of a degree, so a register value of 123 is shown as
                    // "12.3°". The handler on Enter removes the "°" again.
                    textBoxHdgOffset.Text = hdgOffset.ToString("f1") + "°";

                    // The baud-rate registers store combo indexes, not baud values. A value past
                    // the list end throws, and the catch skips the rest of the read but releases
                    // the lock.
                    comboBoxCanBPS.SelectedIndex = reg.regTable[4];
                    comboBoxPort1BPS.SelectedIndex = reg.regTable[5];
                    comboBoxPort2BPS.SelectedIndex = reg.regTable[6];

                    //CORS Param Read
                    Buffer.BlockCopy(reg.regTable, (9 << 1), rxBuffer, 0, 40);
                    // A register number shifted left by 1 is its byte offset, so register 9 starts
                    // at byte 18. The text ends at the first NUL, and a field that uses all 40
                    // bytes is shown in full.
                    textBoxNtripDomainName.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    Buffer.BlockCopy(reg.regTable, (29 << 1), rxBuffer, 0, 40);
                    textBoxNtripMountName.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    Buffer.BlockCopy(reg.regTable, (49 << 1), rxBuffer, 0, 40);
                    textBoxNtripAccountName.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    Buffer.BlockCopy(reg.regTable, (69 << 1), rxBuffer, 0, 40);
                    textBoxNtripAccountPswd.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    textBoxNtripPort.Text = reg.regTable[89].ToString();

                    //MQTT Param Read
                    Buffer.BlockCopy(reg.regTable, (90 << 1), rxBuffer, 0, 40);
                    textBoxMqttDomainName.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    Buffer.BlockCopy(reg.regTable, (110 << 1), rxBuffer, 0, 40);
                    textBoxMqttAccountName.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    Buffer.BlockCopy(reg.regTable, (130 << 1), rxBuffer, 0, 40);
                    textBoxMqttAccountPswd.Text = Encoding.ASCII.GetString(rxBuffer, 0, 40).Split('\0')[0];
                    textBoxMqttPort.Text = reg.regTable[150].ToString();

                    // The lock is released before paramUpdated is set. Both are left alone if the
                    // read fails.
                    paramUpdateLock = false;
                    paramUpdated = true;
                }
            }
            catch
            {
                // A failed step still releases the lock, so later user edits are written again.
                paramUpdateLock = false;
            }
        }
        /// <summary>
        /// Parses the bytes gathered during this tick. Only message id 1063 is used: each field is
        /// scaled, shown in its label and appended to a CSV row. The row is written only while the
        /// log is open.
        /// </summary>
        private void ULink_Handle()
        {
            if (ulink.Parse(this.ulinkRxBuffer, ulinkRxBufferIndex))
            {
                if (ulink.msg.id == 1063)
                {
                    string strFile = null;
                    string val = null;
                    fix3.decode(ulink.msg.data);

                    var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                    // gps_time_usec is treated as microseconds since the Unix epoch. Multiplying
                    // by 10 gives 100 ns ticks, so 1,000,000 µs becomes 1970/01/01 00:00:01.0.
                    long ticks = (long)fix3.msg.gps_time_usec * 10;
                    unixEpoch = unixEpoch.AddTicks(ticks);
                    val = unixEpoch.ToString("yyyy/MM/dd HH:mm:ss.f");
                    labelFix3UTC.Text = "UTC:" + val; ;

                    // Splitting at the space gives the separate date and time columns named in the
                    // CSV header.
                    string[] strArr = val.Split(' ');
                    strFile += strArr[0] + "," + strArr[1];

                    // Stored in units of 1e-8 degree, so 11634567890 becomes 116.34567890.
                    // Longitude is written before latitude, matching the header order.
                    val = (fix3.msg.longitude_deg_1e8 / 100000000.0).ToString("f8");
                    labelFix3Lon.Text = "Lon:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.latitude_deg_1e8 / 100000000.0).ToString("f8");
                    labelFix3Lat.Text = "Lat:" + val;
                    strFile += "," + val;

                    // Millimetre and mm/s fields are divided by 1000 and shown with 3 decimals, so
                    // 12345 becomes 12.345.
                    val = (fix3.msg.height_msl_mm / 1000.0).ToString("f3");
                    labelFix3Alt.Text = "Alt:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velN_mm_s / 1000.0).ToString("f3");
                    labelFix3VelN.Text = "VelN:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velE_mm_s / 1000.0).ToString("f3");
                    labelFix3VelE.Text = "VelE:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velD_mm_s / 1000.0).ToString("f3");
                    labelFix3VelD.Text = "VelD:" + val;
                    strFile += "," + val;

                    // Heading and its accuracy are in hundredths of a degree, so 12345 becomes
                    // 123.45.
                    val = (fix3.msg.heading_deg_100 / 100.0).ToString("f2");
                    labelFix3Heading.Text = "Heading:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.heading_acc_deg_100 / 100.0).ToString("f2");
                    labelFix3HdgAcc.Text = "HdgStd:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.posAccN_mm / 1000.0).ToString("f3");
                    labelFix3PosAccN.Text = "PosStdN:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.posAccE_mm / 1000.0).ToString("f3");
                    labelFix3PosAccE.Text = "PosStdE:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.posAccD_mm / 1000.0).ToString("f3");
                    labelFix3PosAccD.Text = "PosStdD:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velAccN_mm_s / 1000.0).ToString("f3");
                    labelFix3VelAccN.Text = "VelStdN:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velAccE_mm_s / 1000.0).ToString("f3");
                    labelFix3VelAccE.Text = "VelStdE:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.velAccD_mm_s / 1000.0).ToString("f3");
                    labelFix3VelAccD.Text = "VelStdD:" + val;
                    strFile += "," + val;

                    // DOP values are in tenths, so 15 becomes 1.5.
                    val = (fix3.msg.pdop / 10.0f).ToString("f1");
                    labelFix3PDOP.Text = "PDOP:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.vdop / 10.0f).ToString("f1");
                    labelFix3VDOP.Text = "VDOP:" + val;
                    strFile += "," + val;

                    val = (fix3.msg.hdop / 10.0f).ToString("f1");
                    labelFix3HDOP.Text = "HDOP:" + val;
                    strFile += "," + val;

                    val = fix3.msg.sats_used.ToString();
                    labelFix3SatNum.Text = "SatNum:" + val;
                    strFile += "," + val;

                    val = fix3.msg.fix_type.ToString();
                    labelFix3FixType.Text = "FixType:" + val;
                    strFile += "," + val;


                    if (fix3SW != null)
                    {
                        fix3SW.WriteLine(strFile);
                    }
                }
            }
            // Resets after every attempt, parsed or not, so the next tick fills the buffer from
            // the start.
            ulinkRxBufferIndex = 0;
        }
        /// <summary>
        /// While the port is closed, the port list is refreshed every 20 ticks. While it is open,
        /// upgrade mode takes every tick and nothing is received or shown. Otherwise the tab sync
        /// is retried every 10 ticks until it succeeds, the input is drained and ULink_Handle runs
        /// once. Exceptions are swallowed, so the timer keeps running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (serialPort.IsOpen == false)
            {
                if (++counter1 == 20)
                {
                    counter1 = 0;
                    SerialPortReset();
                }
            }
            else
            {
                try
                {
                    if (this.iapStart)
                    {
                        IAP_Handle();
                    }
                    else
                    {
                        //200MS
                        if (++counter2 == 10)
                        {
                            counter2 = 0;
                            if (tabControlSync == false)
                            {
                                tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);
                            }
                        }
                        while (serialPort.BytesToRead > 0)
                        {
                            // Reads at most BUFFER_SIZE bytes per pass. Each chunk is both added
                            // to the parse buffer and shown.
                            int rxbs = serialPort.BytesToRead;
                            if (rxbs > BUFFER_SIZE)
                            {
                                rxbs = BUFFER_SIZE;
                            }
                            serialPort.Read(rxBuffer, 0, rxbs);

                            Buffer.BlockCopy(rxBuffer, 0, ulinkRxBuffer, ulinkRxBufferIndex, rxbs);
                            ulinkRxBufferIndex += rxbs;

                            PrintRxText(rxBuffer, rxbs);
                        }
                        ULink_Handle();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Also called by the timer until the sync succeeds. The low 3 bits of register 0x97 are
        /// set to the selected tab index plus 1: UART1 is 1, UART2 is 2, DTU is 3, FIX3 is 4 and
        /// the configuration tab is 5. For example, 0x0013 on the configuration tab becomes 0x0010
        /// | 5 = 0x0015.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Port Sync
            if (RLinkRegistersRead(0x0097, 1))
            {
                // The sync counts as done once the read succeeds, before the write below is sent.
                tabControlSync = true;
                int newPort = reg.Reg16Read(0x0097);
                newPort &= ~0x07;
                newPort |= (tabControl1.SelectedIndex + 1);
                reg.Reg16Write(0x0097, (ushort)newPort);
                RLinkRegistersWrite(0x0097, 1);
                // Reads the local mirror just updated, so this is true only on the configuration
                // tab, and there a full parameter read follows.
                if ((reg.Reg16Read(0x0097) & (0x07)) == 0x05)
                {
                    RLinkParamRead();
                }
            }
        }
        private void buttonParamRead_Click(object sender, EventArgs e)
        {
            RLinkParamRead();
        }
        /// <summary>
        /// Sends command 1 for address 2 with a count of 0, and waits 300 ms instead of the 30 ms
        /// the register helpers use. A reply with cmd() 0x04 means success. Both results use the
        /// self-closing message box.
        /// </summary>
        private void buttonParamSave_Click(object sender, EventArgs e)
        {
            RegistersX.Registers.RLink rLink = new RegistersX.Registers.RLink();

            int txn = reg.RLinkPack(txBuffer, 1, (ushort)(0x0002), 0);
            int rxn = Transfer(txBuffer, txn, 300, rxBuffer, 6);

            if (reg.RLinkParse(ref rLink, rxBuffer, rxn))
            {
                if (rLink.cmd() == 0x04)
                {
                    MessageBoxShow("参数保存成功！");
                    return;
                }
            }
            MessageBoxShow("参数保存失败");
        }

        /// <summary>
        /// Rebuilds bits 0-1 of register 3 from the radio buttons. For example, 0x0D with RTK base
        /// selected becomes (0x0D &amp; ~3) | 2 = 0x0E. A switch raises CheckedChanged on more than
        /// one button, and the comparison below makes the repeat compute the same value, so it
        /// writes nothing. The RTK base button has no handler of its own and reaches this code
        /// through the sibling being unchecked.
        /// </summary>
        private void radioButtonDevType_CheckedChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                int type = 0;
                if (radioButtonDevTypeRover.Checked)
                {
                    type = 0;
                }
                else if (radioButtonDevTypeBaseNormal.Checked)
                {
                    type = 1;
                }
                else if (radioButtonDevTypeBaseRTK.Checked)
                {
                    type = 2;
                }
                else
                {
                    type = 3;
                }

                ushort newType = (ushort)((reg.regTable[3] & ~(3)) | type);
                if (newType != reg.regTable[3])
                {
                    reg.regTable[3] = newType;
                    if (RLinkRegistersWrite(0x0003, 1))
                    {
                        // Uses MessageBox.Show directly, so this notice stays until the user
                        // dismisses it.
                        MessageBox.Show("切换成功，断电重启生效！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
            }
        }
        /// <summary>
        /// The register stores the list index, not the rate: choosing "250k" writes 4.
        /// RLinkParamRead reverses this. The lock check keeps the read from echoing the value back
        /// as a write.
        /// </summary>
        private void comboBoxCanBPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                try
                {
                    reg.regTable[4] = (ushort)(comboBoxCanBPS.SelectedIndex);
                    if (RLinkRegistersWrite(0x0004, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        /// <summary>
        /// Same index scheme as the CAN rate, for register 5. For example, "115200" is index 4.
        /// </summary>
        private void comboBoxPort1BPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                try
                {
                    reg.regTable[5] = (ushort)(comboBoxPort1BPS.SelectedIndex);
                    if (RLinkRegistersWrite(0x0005, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        /// <summary>
        /// Same index scheme, for register 6.
        /// </summary>
        private void comboBoxPort2BPS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                try
                {
                    reg.regTable[6] = (ushort)(comboBoxPort2BPS.SelectedIndex);
                    if (RLinkRegistersWrite(0x0006, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        /// <summary>
        /// Maps the list index to Hz, the reverse of the table in RLinkParamRead. With no selection
        /// (-1), register 7 keeps its old value but is still written.
        /// </summary>
        private void comboBoxMsgODR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                try
                {
                    if (comboBoxMsgODR.SelectedIndex == 0)
                    {
                        reg.regTable[7] = 1;
                    }
                    else if (comboBoxMsgODR.SelectedIndex == 1)
                    {
                        reg.regTable[7] = 2;
                    }
                    else if (comboBoxMsgODR.SelectedIndex == 2)
                    {
                        reg.regTable[7] = 5;
                    }
                    else if (comboBoxMsgODR.SelectedIndex == 3)
                    {
                        reg.regTable[7] = 10;
                    }
                    else if (comboBoxMsgODR.SelectedIndex == 4)
                    {
                        reg.regTable[7] = 20;
                    }

                    if (RLinkRegistersWrite(0x0007, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        /// <summary>
        /// Applies on Enter. The text is parsed as a float and stored in tenths of a degree, for
        /// example "12.3" becomes 123. A trailing "°", as shown after a read, is dropped first.
        /// Unlike the combo handlers, this one does not check paramUpdateLock, since
        /// it only reacts to a key press.
        /// </summary>
        private void textBoxHdgOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is Enter. Convert.ToSingle parses with the current culture, and text that
            // cannot be parsed lands in the catch.
            if (e.KeyChar == (char)13)
            {
                try
                {
                    reg.regTable[8] = (ushort)(Convert.ToSingle(textBoxHdgOffset.Text.TrimEnd('°')) * 10.0f);
                    if (RLinkRegistersWrite(0x0008, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }

        /// <summary>
        /// Shared by both enable boxes. Bits 2 and 3 are both rebuilt from the two boxes, so
        /// neither box overwrites the other. For example, 0x01 with only NTRIP checked becomes
        /// 0x05. The other bits of register 3 are kept.
        /// </summary>
        private void checkBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (paramUpdateLock == false)
            {
                ushort enable = (ushort)(reg.regTable[3] & ~(3 << 2));
                if (checkBoxNtripEnable.Checked)
                {
                    enable |= (1 << 2);
                }
                if (checkBoxMqttEnable.Checked)
                {
                    enable |= (1 << 3);
                }
                if (enable != reg.regTable[3])
                {
                    reg.regTable[3] = enable;
                    if (RLinkRegistersWrite(0x03, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
            }
        }
        private void textBoxNtripDomainName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // The 40-byte limit counts bytes in Encoding.Default, while reads decode the
                    // field as ASCII. Clearing all 20 registers first leaves NULs after shorter
                    // text, so a later read ends at the right place. Bytes fill each register low
                    // byte first, so "AB" puts 0x4241 in register 9.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxNtripDomainName.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 9, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 9 << 1, bytes.Length);

                    if (RLinkRegistersWrite(9, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxNtripMountName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same 40-byte field scheme as the domain name, at registers 29-48.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxNtripMountName.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 29, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 29 << 1, bytes.Length);

                    if (RLinkRegistersWrite(29, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxNtripAccountName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same field scheme, at registers 49-68.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxNtripAccountName.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 49, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 49 << 1, bytes.Length);

                    if (RLinkRegistersWrite(49, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxNtripAccountPswd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same field scheme, at registers 69-88.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxNtripAccountPswd.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 69, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 69 << 1, bytes.Length);
                    if (RLinkRegistersWrite(69, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxNtripPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Convert.ToUInt16 throws for text that is not a number or is above 65535, and
                    // the catch then shows "参数错误！".
                    reg.regTable[89] = Convert.ToUInt16(textBoxNtripPort.Text);
                    if (RLinkRegistersWrite(89, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxMqttDomainName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same field scheme, at registers 90-109 for the MQTT domain name.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxMqttDomainName.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 90, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 90 << 1, bytes.Length);
                    if (RLinkRegistersWrite(90, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxMqttAccountName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same field scheme, at registers 110-129.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxMqttAccountName.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 110, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 110 << 1, bytes.Length);
                    if (RLinkRegistersWrite(110, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxMqttAccountPswd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same field scheme, at registers 130-149.
                    byte[] bytes = System.Text.Encoding.Default.GetBytes(textBoxMqttAccountPswd.Text);
                    if (bytes.Length > 40)
                    {
                        MessageBoxShow("参数超出40字节限制");
                        return;
                    }
                    Array.Clear(reg.regTable, 130, 20);
                    Buffer.BlockCopy(bytes, 0, reg.regTable, 130 << 1, bytes.Length);
                    if (RLinkRegistersWrite(130, 20))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }
        private void textBoxMqttPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // Same parsing and limits as the NTRIP port, at register 150.
                    reg.regTable[150] = Convert.ToUInt16(textBoxMqttPort.Text);
                    if (RLinkRegistersWrite(150, 1))
                    {
                        MessageBoxShow("写入成功！");
                    }
                    else
                    {
                        MessageBoxShow("写入失败！");
                    }
                }
                catch
                {
                    MessageBoxShow("参数错误！");
                }
            }
        }

        /// <summary>
        /// Also wired to tabControl1.Click, but the sender check limits it to the three send
        /// buttons. On tabs other than the first three, str stays empty and nothing is sent.
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (sender == button0Send || sender == button1Send || sender == button2Send)
            {
                try
                {
                    string str = "";
                    if (tabControl1.SelectedIndex == 0)
                    {
                        str = richTextBoxTx0.Text;
                    }
                    else if (tabControl1.SelectedIndex == 1)
                    {
                        str = richTextBoxTx1.Text;
                    }
                    else if (tabControl1.SelectedIndex == 2)
                    {
                        str = richTextBoxTx2.Text;
                    }
                    if (str == "")
                    {
                        return;
                    }
                    // A new entry goes to the top of all three histories unless it equals the
                    // current top item. Text containing "AT*DEVSNSET" is never stored. Setting
                    // SelectedIndex raises SelectedIndexChanged, which copies the entry into the
                    // send box of each tab.
                    if (comboBoxTx0.Items.Count == 0 || comboBoxTx0.Items[0].ToString() != str)
                    {
                        if (str.Contains("AT*DEVSNSET") == false)
                        {
                            comboBoxTx0.Items.Insert(0, str);
                            comboBoxTx1.Items.Insert(0, str);
                            comboBoxTx2.Items.Insert(0, str);
                            comboBoxTx0.SelectedIndex = 0;
                            comboBoxTx1.SelectedIndex = 0;
                            comboBoxTx2.SelectedIndex = 0;
                        }
                    }
                    if (radioButtonTxHEX.Checked)
                    {
                        // Spaces are removed, and a trailing odd digit is dropped. For example,
                        // "01 02 3" becomes "01023", whose first 4 characters give bytes 0x01
                        // 0x02. An invalid pair throws before anything is written, and nothing is
                        // sent.
                        str = str.Replace(" ", "");
                        int txLength = (str.Length / 2) * 2;
                        byte[] txBuffer = new byte[txLength / 2];
                        for (int i = 0; i < txLength; i += 2)
                        {
                            txBuffer[i / 2] = Convert.ToByte(str.Substring(i, 2), 16);
                        }
                        serialPort.Write(txBuffer, 0, txBuffer.Length);
                    }
                    else
                    {
                        // The RichTextBox separates lines with "\n", so each line break is sent as
                        // CR LF. Encoding.ASCII turns characters outside ASCII into '?'.
                        str = str.Replace("\n", "\r\n");
                        byte[] txBuffer = Encoding.ASCII.GetBytes(str);
                        serialPort.Write(txBuffer, 0, txBuffer.Length);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The item text is wrapped at the drop-down width minus 8 (442 px), and 6 px are added for
        /// the 3 px inset DrawItem uses on each side.
        /// </summary>
        private void ComboBoxTx0_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx0.Items.Count) return;

            string text = comboBoxTx0.Items[e.Index].ToString();
            Size size = TextRenderer.MeasureText(
                text,
                comboBoxTx0.Font,
                new Size(comboBoxTx0.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak
            );

            e.ItemHeight = size.Height + 6;
        }

        /// <summary>
        /// Draws the text wrapped inside the item bounds, inset by the same 3 px that MeasureItem
        /// added.
        /// </summary>
        private void ComboBoxTx0_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx0.Items.Count) return;

            e.DrawBackground();
            string text = comboBoxTx0.Items[e.Index].ToString();

            TextRenderer.DrawText(
                e.Graphics,
                text,
                comboBoxTx0.Font,
                new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, e.Bounds.Width - 6, e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak
            );

            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Loads the chosen history entry into this tab's send box.
        /// </summary>
        private void comboBoxTx0_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxTx0.Text = comboBoxTx0.SelectedItem.ToString();
        }
        /// <summary>
        /// Resets the font on every change, so pasted text with another font is shown in the fixed
        /// font.
        /// </summary>
        private void richTextBoxTx0_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx0.Font = new Font("Consolas", 10.8F);
        }


        /// <summary>
        /// Same measuring as for comboBoxTx0, applied to the second history list.
        /// </summary>
        private void ComboBoxTx1_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx1.Items.Count) return;

            string text = comboBoxTx1.Items[e.Index].ToString();
            Size size = TextRenderer.MeasureText(
                text,
                comboBoxTx1.Font,
                new Size(comboBoxTx1.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak
            );

            e.ItemHeight = size.Height + 6;
        }

        /// <summary>
        /// Same drawing as for comboBoxTx0.
        /// </summary>
        private void ComboBoxTx1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx1.Items.Count) return;

            e.DrawBackground();
            string text = comboBoxTx1.Items[e.Index].ToString();

            TextRenderer.DrawText(
                e.Graphics,
                text,
                comboBoxTx1.Font,
                new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, e.Bounds.Width - 6, e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak
            );

            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Loads the chosen entry into the UART2 send box.
        /// </summary>
        private void comboBoxTx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxTx1.Text = comboBoxTx1.SelectedItem.ToString();
        }
        private void richTextBoxTx1_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx1.Font = new Font("Consolas", 10.8F);
        }


        /// <summary>
        /// Same measuring as for comboBoxTx0, applied to the third history list.
        /// </summary>
        private void ComboBoxTx2_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx2.Items.Count) return;

            string text = comboBoxTx2.Items[e.Index].ToString();
            Size size = TextRenderer.MeasureText(
                text,
                comboBoxTx2.Font,
                new Size(comboBoxTx2.DropDownWidth - 8, int.MaxValue),
                TextFormatFlags.WordBreak
            );

            e.ItemHeight = size.Height + 6;
        }

        /// <summary>
        /// Same drawing as for comboBoxTx0.
        /// </summary>
        private void ComboBoxTx2_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= comboBoxTx2.Items.Count) return;

            e.DrawBackground();
            string text = comboBoxTx2.Items[e.Index].ToString();

            TextRenderer.DrawText(
                e.Graphics,
                text,
                comboBoxTx2.Font,
                new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 3, e.Bounds.Width - 6, e.Bounds.Height - 6),
                e.ForeColor,
                TextFormatFlags.WordBreak
            );

            e.DrawFocusRectangle();
        }
        /// <summary>
        /// Loads the chosen entry into the DTU send box.
        /// </summary>
        private void comboBoxTx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            richTextBoxTx2.Text = comboBoxTx2.SelectedItem.ToString();
        }
        private void richTextBoxTx2_TextChanged(object sender, EventArgs e)
        {
            richTextBoxTx2.Font = new Font("Consolas", 10.8F);
        }




        /// <summary>
        /// Clears this receive box after the user confirms. The two handlers below do the same for
        /// the other two receive boxes.
        /// </summary>
        private void richTextBoxRx0_DoubleClick(object sender, EventArgs e)
        {
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;//显示OK和Cancel按钮   
            DialogResult drs = MessageBox.Show("是否清除显示", "确认信息", btn);//接收MessageBox.Show()的返回值  
            if (drs == System.Windows.Forms.DialogResult.OK)//用户点击OK按钮  
            {
                this.richTextBoxRx0.Clear();
            }
        }
        private void richTextBoxRx1_DoubleClick(object sender, EventArgs e)
        {
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;//显示OK和Cancel按钮   
            DialogResult drs = MessageBox.Show("是否清除显示", "确认信息", btn);//接收MessageBox.Show()的返回值  
            if (drs == System.Windows.Forms.DialogResult.OK)//用户点击OK按钮  
            {
                this.richTextBoxRx1.Clear();
            }
        }
        private void richTextBoxRx2_DoubleClick(object sender, EventArgs e)
        {
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;//显示OK和Cancel按钮   
            DialogResult drs = MessageBox.Show("是否清除显示", "确认信息", btn);//接收MessageBox.Show()的返回值  
            if (drs == System.Windows.Forms.DialogResult.OK)//用户点击OK按钮  
            {
                this.richTextBoxRx2.Clear();
            }
        }
        /// <summary>
        /// Toggles CSV logging. Turning it off closes the writer, and the buffered rows reach the
        /// file at that point.
        /// </summary>
        private void buttonFix3Save_Click(object sender, EventArgs e)
        {
            if (this.fix3SW != null)
            {
                fix3SW.Close();
                this.fix3SW = null;
                buttonFix3Save.BackColor = Color.Transparent;
            }
            else
            {
                if (!serialPort.IsOpen)
                {
                    MessageBox.Show("请先打开端口");
                    return;
                }

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "CSV 文件 (*.csv)|*.csv|所有文件 (*.*)|*.*";
                openFileDialog.Title = "选择一个 CSV 文件";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string filePath = openFileDialog.FileName;
                        this.textBoxFix3SavePath.Text = filePath;
                        // The chosen file is emptied and then opened for appending, so each
                        // session starts with the header alone. The header columns are in the same
                        // order as the rows built by ULink_Handle.
                        System.IO.File.WriteAllText(filePath, string.Empty);
                        this.fix3SW = new StreamWriter(filePath, true);
                        this.fix3SW.WriteLine("utc(ymd),utc(hms),lon,lat,alt,velN,velE,velD,heading,hdgAcc,posAccN,posAccE,posAccD,velAccN,velAccE,velAccD,pdop,vdop,hdop,sats,type");
                        buttonFix3Save.BackColor = Color.Green;
                    }
                    catch
                    {
                        MessageBox.Show("文件打开失败");
                    }
                }
            }
        }

        /// <summary>
        /// Loads a .bin file and parses the target address from its name. Only when every step
        /// succeeds does it set iapStart, so the next tick hands control to IAP_Handle. The button
        /// stays disabled until IAP_Handle reports success or failure.
        /// </summary>
        private void buttonIAP_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;//不允许多选
            fileDialog.Title = "请选择文件";
            fileDialog.Filter = "二进制文件(*.bin)|*.bin*";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string file = fileDialog.FileName;//返回文件的完整路径     
                string fileName = Path.GetFileName(file);
                try
                {
                    FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read);
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    this.firmwareSize = (int)fileStream.Length;
                    this.firmware = binaryReader.ReadBytes(this.firmwareSize);
                    fileStream.Close();

                    // The address is the text between the first '=' and the next '.', read as hex.
                    // For example, "fw=1000.bin" gives 0x1000 = 4096. A name without '=' makes
                    // Substring throw, and the catch reports "固件错误！".
                    fileName = fileName.Substring(fileName.IndexOf("="));
                    fileName = fileName.Substring(1, fileName.IndexOf(".") - 1);
                    this.firmwareAddress = (int)Convert.ToUInt32(fileName, 16);
                    labelIAP.Text = "升级开始";
                    labelIAP.ForeColor = Color.Black;
                    buttonIAP.Enabled = false;
                    this.iapStart = true;
                }
                catch (Exception)
                {
                    MessageBox.Show("固件错误！");
                }
            }
        }
    }
}
